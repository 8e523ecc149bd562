// Stand-in for Senparc.Weixin: puts the Weixin setting in force.
using Senparc.CO2NET;
using Senparc.CO2NET.RegisterServices;
using Senparc.Weixin.Entities;

namespace Senparc.Weixin
{
    public static class WeixinRegister
    {
        /// <summary>
        /// Makes senparcWeixinSetting the one in Config, and its ApiMpHost, when given, the API host.
        /// </summary>
        public static RegisterService UseSenparcWeixin(RegisterService registerService, SenparcWeixinSetting senparcWeixinSetting, SenparcSetting senparcSetting)
        {
            Config.SenparcWeixinSetting = senparcWeixinSetting;
            if (!string.IsNullOrWhiteSpace(senparcWeixinSetting.ApiMpHost))
            {
                Config.ApiMpHost = senparcWeixinSetting.ApiMpHost.TrimEnd('/');
            }
            return registerService;
        }
    }
}
