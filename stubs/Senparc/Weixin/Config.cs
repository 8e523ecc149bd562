// Stand-in for Senparc.Weixin: the settings in force and the host of the platform's API.
using Senparc.Weixin.Entities;

namespace Senparc.Weixin
{
    public static class Config
    {
        /// <summary>
        /// The setting that WeixinRegister.UseSenparcWeixin put in force.
        /// </summary>
        public static SenparcWeixinSetting SenparcWeixinSetting { get; set; } = new SenparcWeixinSetting();

        /// <summary>
        /// Where every API call goes; the setting SenparcWeixinSetting:ApiMpHost gives another.
        /// </summary>
        public static string ApiMpHost { get; set; } = "https://api.weixin.qq.com";
    }
}
