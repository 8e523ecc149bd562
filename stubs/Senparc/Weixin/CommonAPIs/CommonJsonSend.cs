// Stand-in for Senparc.Weixin: one JSON call to the platform's API.
using System.Net.Http;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Senparc.CO2NET.Helpers.Serializers;

namespace Senparc.Weixin.CommonAPIs
{
    public static class CommonJsonSend
    {
        private static readonly HttpClient HttpClient = new HttpClient();

        /// <summary>
        /// POSTs data as JSON to url (or GETs url) and reads the reply as T; a failure comes back as
        /// the reply's errcode and errmsg. A non-null accessToken is added to the query.
        /// </summary>
        public static async Task<T> SendAsync<T>(string accessToken, string url, object data, CommonJsonSendType sendType = CommonJsonSendType.POST, int timeOut = 10000)
        {
            if (accessToken != null)
            {
                url += (url.Contains('?') ? "&" : "?") + "access_token=" + accessToken;
            }
            using var cancellation = new CancellationTokenSource(timeOut);
            using var response = sendType == CommonJsonSendType.GET
                ? await HttpClient.GetAsync(url, cancellation.Token)
                : await HttpClient.PostAsync(url, new StringContent(SerializerHelper.GetJsonString(data), Encoding.UTF8, "application/json"), cancellation.Token);
            return SerializerHelper.GetObject<T>(await response.Content.ReadAsStringAsync(cancellation.Token));
        }
    }
}
