// Stand-in for Senparc.Weixin.MP: registers an official account.
using Senparc.CO2NET.RegisterServices;
using Senparc.Weixin.Entities;
using Senparc.Weixin.MP.Containers;

namespace Senparc.Weixin.MP
{
    public static class Register
    {
        /// <summary>
        /// Registers the WeixinAppId and WeixinAppSecret of the item with AccessTokenContainer.
        /// </summary>
        public static RegisterService RegisterMpAccount(RegisterService registerService, ISenparcWeixinSettingForMP weixinSettingForMP, string name)
        {
            AccessTokenContainer.Register(weixinSettingForMP.WeixinAppId, weixinSettingForMP.WeixinAppSecret);
            return registerService;
        }
    }
}
