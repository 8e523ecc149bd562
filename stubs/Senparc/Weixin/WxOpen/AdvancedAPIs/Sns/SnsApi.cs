// Stand-in for Senparc.Weixin.WxOpen: mini-program sign-in.
using System.Threading.Tasks;
using Senparc.Weixin.CommonAPIs;

namespace Senparc.Weixin.WxOpen.AdvancedAPIs.Sns
{
    public static class SnsApi
    {
        /// <summary>
        /// Exchanges the code of wx.login for the user's openid and session key.
        /// </summary>
        public static async Task<JsCode2JsonResult> JsCode2JsonAsync(string appId, string secret, string jsCode)
        {
            var url = $"{Config.ApiMpHost}/sns/jscode2session?appid={appId}&secret={secret}&js_code={jsCode}&grant_type=authorization_code";
            return await CommonJsonSend.SendAsync<JsCode2JsonResult>(null, url, null, CommonJsonSendType.GET);
        }
    }
}
