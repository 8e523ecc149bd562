// Stand-in for Senparc.CO2NET: the global setting, bound from the configuration section "SenparcSetting".
namespace Senparc.CO2NET
{
    /// <summary>
    /// Global settings shared by every Senparc library.
    /// </summary>
    public class SenparcSetting
    {
        /// <summary>
        /// StackExchange.Redis connection string, e.g. 127.0.0.1:6379.
        /// </summary>
        public virtual string Cache_Redis_Configuration { get; set; }
    }
}
