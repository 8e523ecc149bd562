// Stand-in for Senparc.Weixin.WxOpen: registers a mini-program.
using Senparc.CO2NET.RegisterServices;
using Senparc.Weixin.Entities;
using Senparc.Weixin.MP.Containers;

namespace Senparc.Weixin.WxOpen
{
    public static class Register
    {
        /// <summary>
        /// Registers the WxOpenAppId and WxOpenAppSecret of the item with AccessTokenContainer.
        /// </summary>
        public static RegisterService RegisterWxOpenAccount(RegisterService registerService, ISenparcWeixinSettingForWxOpen wxOpenSetting, string name)
        {
            AccessTokenContainer.Register(wxOpenSetting.WxOpenAppId, wxOpenSetting.WxOpenAppSecret);
            return registerService;
        }
    }
}
