// Stand-in for Senparc.Weixin.MP: the parts of a JS-SDK signature.
using System;
using System.Security.Cryptography;
using System.Text;

namespace Senparc.Weixin.MP.Helpers
{
    public static class JSSDKHelper
    {
        /// <summary>
        /// Now, in Unix seconds.
        /// </summary>
        public static string GetTimestamp()
        {
            return DateTimeOffset.UtcNow.ToUnixTimeSeconds().ToString();
        }

        public static string GetNoncestr()
        {
            return Guid.NewGuid().ToString("N");
        }

        /// <summary>
        /// The SHA-1 of jsapi_ticket=…&amp;noncestr=…&amp;timestamp=…&amp;url=…
        /// </summary>
        public static string GetSignature(string ticket, string noncestr, string timestamp, string url)
        {
            var text = $"jsapi_ticket={ticket}&noncestr={noncestr}&timestamp={timestamp}&url={url}";
            return Convert.ToHexStringLower(SHA1.HashData(Encoding.UTF8.GetBytes(text)));
        }
    }
}
