// Stand-in for Senparc.Weixin: the Weixin setting, bound from the configuration section "SenparcWeixinSetting".
namespace Senparc.Weixin.Entities
{
    public class SenparcWeixinSetting
    {
        /// <summary>
        /// The API host, when not the platform's own.
        /// </summary>
        public virtual string ApiMpHost { get; set; }

        public virtual SenparcWeixinSettingItemCollection Items { get; set; } = new SenparcWeixinSettingItemCollection();
    }
}
