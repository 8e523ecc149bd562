/*
 * Wires the Senparc WeChat libraries into the ABP module lifecycle. ConfigureServices registers
 * the CO2NET and Weixin services from configuration; OnPreApplicationInitialization then reads the
 * bound settings, starts the register service, switches caching to Redis and registers each
 * configured account. The Redis steps come after UseSenparcGlobal, and the account loop after
 * UseSenparcWeixin, so accounts are registered against an initialized register service. Every
 * settings entry with a WeixinAppId becomes an official account and every entry with a WxOpenAppId
 * a mini program, both under the entry's key, which is the service key the rest of the code uses.
 */
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Options;
using Senparc.CO2NET;
using Senparc.CO2NET.Cache;
using Senparc.CO2NET.Cache.Redis;
using Senparc.CO2NET.RegisterServices;
using Senparc.Weixin;
using Senparc.Weixin.Cache.Redis;
using Senparc.Weixin.Entities;
using Senparc.Weixin.MP;
using Senparc.Weixin.RegisterServices;
using Senparc.Weixin.WxOpen;
using Volo.Abp;
using Volo.Abp.Modularity;

namespace Weltenex.Saas
{
    public class SaasWeixinModule : AbpModule
    {
        public override void ConfigureServices(ServiceConfigurationContext context)
        {
            //整个公众平台模块需要的IOC注册全部放在这个方法让Senparc.Weixin.MP这个模块加载的时候自动执行，只需要执行一次，正式环境时该方法也只会执行一次，没有反复执行掉起
            var configuration = context.Services.GetSingletonInstance<IConfiguration>();
            //包括Senparc.CO2NET、Senparc.Weixin.MP在内的各个扩展库都可以通过以下方式使用自己独立的配置信息（如不调用则默认使用Config.SenparcSetting）
            context.Services.AddSenparcGlobalServices(configuration);// Senparc.CO2NET 全局注册（必须）
            context.Services.AddSenparcWeixinServices(configuration);//Senparc.Weixin 注册（必须）

        }

        public override void OnPreApplicationInitialization(ApplicationInitializationContext context)
        {
            // Both settings objects come from options bound during ConfigureServices, so that step
            // must have run first.
            var senparcSetting = context.ServiceProvider.GetService<IOptions<SenparcSetting>>().Value;//读取 Senparc 配置信息
            var senparcWeixinSetting = context.ServiceProvider.GetService<IOptions<SenparcWeixinSetting>>().Value;//读取 Senparc 配置信息
            var registerService = RegisterService
          .Start(senparcSetting)
          .UseSenparcGlobal(false, null); //CO2NET 全局注册

            //使用 Redis 缓存（如果打开，Config.SenparcSetting.Cache_Redis_Configuration 不能为空）
            var redisConfigurationStr = senparcSetting.Cache_Redis_Configuration;
            // The Redis connection string comes from Cache_Redis_Configuration, which must be set
            // since Redis caching is always switched on here.
            Senparc.CO2NET.Cache.Redis.Register.SetConfigurationOption(redisConfigurationStr);
            Senparc.CO2NET.Cache.Redis.Register.UseKeyValueRedisNow();//键值对缓存策略（推荐）

            //微信缓存（必须在 UseSenparcGlobal() 之后进行）
            Senparc.Weixin.Cache.Redis.Register.UseSenparcWeixinCacheRedis(registerService);

            //WeixinRegisterService 注册结束（必须）
            Senparc.Weixin.WeixinRegister.UseSenparcWeixin(registerService, senparcWeixinSetting, senparcSetting);

            // One entry may register both an official account and a mini program when it has both
            // AppIds; an entry with neither is skipped.
            foreach (var item in senparcWeixinSetting.Items)
            {
                if (!string.IsNullOrWhiteSpace(item.Value.WeixinAppId))
                {
                    Senparc.Weixin.MP.Register.RegisterMpAccount(registerService, item.Value, item.Key);//注册公众号（可同时注册多个）
                }
                if (!string.IsNullOrWhiteSpace(item.Value.WxOpenAppId))
                {
                    Senparc.Weixin.WxOpen.Register.RegisterWxOpenAccount(registerService, item.Value, item.Key);//注册小程序（可同时注册多个）
                }
            }
        }
    }
}
