// Stand-in for Senparc.Weixin.MP: web sign-in with an official account.
using System.Threading.Tasks;
using Senparc.Weixin.CommonAPIs;
using Senparc.Weixin.MP.AdvancedAPIs.OAuth;

namespace Senparc.Weixin.MP.AdvancedAPIs
{
    public static class OAuthApi
    {
        /// <summary>
        /// Exchanges the code of the user's consent for the user's access token and openid.
        /// </summary>
        public static async Task<OAuthAccessTokenResult> GetAccessTokenAsync(string appId, string secret, string code)
        {
            var url = $"{Config.ApiMpHost}/sns/oauth2/access_token?appid={appId}&secret={secret}&code={code}&grant_type=authorization_code";
            return await CommonJsonSend.SendAsync<OAuthAccessTokenResult>(null, url, null, CommonJsonSendType.GET);
        }

        public static async Task<OAuthUserInfo> GetUserInfoAsync(string accessToken, string openId)
        {
            var url = $"{Config.ApiMpHost}/sns/userinfo?access_token={accessToken}&openid={openId}&lang=zh_CN";
            return await CommonJsonSend.SendAsync<OAuthUserInfo>(null, url, null, CommonJsonSendType.GET);
        }
    }
}
