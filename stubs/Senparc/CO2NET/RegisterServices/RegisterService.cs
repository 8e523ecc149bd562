// Stand-in for Senparc.CO2NET: the registration object that the start-up calls are chained on.
namespace Senparc.CO2NET.RegisterServices
{
    /// <summary>
    /// Carries the global setting through the start-up registrations.
    /// </summary>
    public class RegisterService
    {
        public virtual SenparcSetting SenparcSetting { get; }

        protected RegisterService(SenparcSetting senparcSetting)
        {
            SenparcSetting = senparcSetting;
        }

        /// <summary>
        /// Starts the registration with the given global setting.
        /// </summary>
        public static RegisterService Start(SenparcSetting senparcSetting)
        {
            return new RegisterService(senparcSetting);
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
