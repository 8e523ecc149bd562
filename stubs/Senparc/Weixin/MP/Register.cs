// Stand-in for Senparc.Weixin.MP: registers an official account.
using Senparc.CO2NET.RegisterServices;
using Senparc.Weixin.Entities;
using Senparc.Weixin.MP.Containers;

namespace Senparc.Weixin.MP
{
    public static class Register
    {
        /// <summary>
        /// Registers the WeixinAppId and WeixinAppSecret of the item under name with AccessTokenContainer.
        /// </summary>
        public static RegisterService RegisterMpAccount(RegisterService registerService, SenparcWeixinSetting weixinSetting, string name)
        {
            var item = weixinSetting.Items[name];
            AccessTokenContainer.Register(item.WeixinAppId, item.WeixinAppSecret);
            return registerService;
        }
    }
}
