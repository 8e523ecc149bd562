// Stand-in for Senparc.Weixin: binds SenparcWeixinSetting as options.
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Senparc.Weixin.Entities;

namespace Senparc.Weixin.RegisterServices
{
    public static class WeixinServiceCollectionExtension
    {
        /// <summary>
        /// Binds IOptions&lt;SenparcWeixinSetting&gt; to the configuration section "SenparcWeixinSetting".
        /// </summary>
        public static IServiceCollection AddSenparcWeixinServices(this IServiceCollection services, IConfiguration configuration)
        {
            return services.Configure<SenparcWeixinSetting>(configuration.GetSection("SenparcWeixinSetting"));
        }
    }
}
