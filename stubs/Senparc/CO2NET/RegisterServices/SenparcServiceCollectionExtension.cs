// Stand-in for Senparc.CO2NET: binds SenparcSetting as options.
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;

namespace Senparc.CO2NET.RegisterServices
{
    public static class SenparcServiceCollectionExtension
    {
        /// <summary>
        /// Binds IOptions&lt;SenparcSetting&gt; to the configuration section "SenparcSetting".
        /// </summary>
        public static IServiceCollection AddSenparcGlobalServices(this IServiceCollection services, IConfiguration configuration)
        {
            return services.Configure<SenparcSetting>(configuration.GetSection("SenparcSetting"));
        }
    }
}
