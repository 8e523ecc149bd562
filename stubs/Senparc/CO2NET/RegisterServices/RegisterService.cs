// Stand-in for Senparc.CO2NET: the registration object that the start-up calls are chained on.
namespace Senparc.CO2NET.RegisterServices
{
    /// <summary>
    /// What the start-up registrations are chained on.
    /// </summary>
    public class RegisterService
    {
        /// <summary>
        /// Starts the registration. Nothing in this stand-in reads the global setting from here:
        /// the Redis connection is handed to Senparc.CO2NET.Cache.Redis.Register directly.
        /// </summary>
        public static RegisterService Start(SenparcSetting senparcSetting)
        {
            return new RegisterService();
        }

        /// <summary>
        /// Global registration. This stand-in has no extension cache strategies to scan or add, so
        /// the arguments are accepted and the process-memory cache stays in force until Redis is
        /// switched on.
        /// </summary>
        public virtual RegisterService UseSenparcGlobal(bool autoScanExtensionCacheStrategies, object extensionCacheStrategies)
        {
            return this;
        }
    }
}
