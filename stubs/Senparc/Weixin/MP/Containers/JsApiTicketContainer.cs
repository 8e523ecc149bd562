// Stand-in for Senparc.Weixin.MP: the JS-SDK tickets of the official accounts.
using System;
using System.Threading.Tasks;
using Senparc.Weixin.CommonAPIs;
using Senparc.Weixin.Containers;

namespace Senparc.Weixin.MP.Containers
{
    public static class JsApiTicketContainer
    {
        /// <summary>
        /// The cached jsapi_ticket of appId, or, when there is none or getNewTicket is true, a new
        /// one from /cgi-bin/ticket/getticket, cached until it expires. The account is registered
        /// with AccessTokenContainer on the way.
        /// </summary>
        public static async Task<string> TryGetJsApiTicketAsync(string appId, string appSecret, bool getNewTicket)
        {
            var ticket = getNewTicket ? null : ContainerCache.Get<string>("JsApiTicket:" + appId);
            if (ticket != null)
            {
                return ticket;
            }
            AccessTokenContainer.Register(appId, appSecret);
            var accessToken = await AccessTokenContainer.GetAccessTokenAsync(appId);
            var url = $"{Config.ApiMpHost}/cgi-bin/ticket/getticket?type=jsapi";
            var result = await CommonJsonSend.SendAsync<JsApiTicketResult>(accessToken, url, null, CommonJsonSendType.GET);
            if (result.errcode != ReturnCode.请求成功)
            {
                throw new Exception($"[{(int)result.errcode}]{result.errmsg}");
            }
            ContainerCache.Set("JsApiTicket:" + appId, result.ticket, TimeSpan.FromSeconds(result.expires_in));
            return result.ticket;
        }
    }
}
