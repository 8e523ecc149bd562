// Stand-in for Senparc.Weixin.MP: the access tokens of the registered official accounts and mini-programs.
using System;
using System.Collections.Concurrent;
using System.Threading.Tasks;
using Senparc.Weixin.CommonAPIs;
using Senparc.Weixin.Containers;
using Senparc.Weixin.Entities;

namespace Senparc.Weixin.MP.Containers
{
    public static class AccessTokenContainer
    {
        private static readonly ConcurrentDictionary<string, string> AppSecrets = new ConcurrentDictionary<string, string>();

        public static void Register(string appId, string appSecret)
        {
            AppSecrets[appId] = appSecret;
        }

        /// <summary>
        /// The cached token of a registered AppId, or a new one from /cgi-bin/token, cached until it
        /// expires or the secret changes. Throws for an AppId never registered, and with the platform's errcode and errmsg.
        /// </summary>
        public static async Task<string> GetAccessTokenAsync(string appId)
        {
            if (appId == null || !AppSecrets.TryGetValue(appId, out var appSecret))
            {
                throw new Exception($"AppId [{appId}] is not registered");
            }
            // A token fetched with another secret is not taken: the account's settings have changed.
            var bag = ContainerCache.Get<AccessTokenBag>("AccessToken:" + appId);
            if (bag != null && bag.AppSecret == appSecret)
            {
                return bag.AccessToken;
            }
            var url = $"{Config.ApiMpHost}/cgi-bin/token?grant_type=client_credential&appid={appId}&secret={appSecret}";
            var result = await CommonJsonSend.SendAsync<AccessTokenResult>(null, url, null, CommonJsonSendType.GET);
            if (result.errcode != ReturnCode.请求成功)
            {
                throw new Exception($"[{(int)result.errcode}]{result.errmsg}");
            }
            ContainerCache.Set("AccessToken:" + appId, new AccessTokenBag { AppSecret = appSecret, AccessToken = result.access_token }, TimeSpan.FromSeconds(result.expires_in));
            return result.access_token;
        }
    }
}
