// Stand-in for Senparc.Weixin.MP: the check of the signature that the platform sends to the server.
using System;
using System.Security.Cryptography;
using System.Text;

namespace Senparc.Weixin.MP
{
    public static class CheckSignature
    {
        /// <summary>
        /// True when signature is the SHA-1 of token, timestamp and nonce, sorted and joined.
        /// </summary>
        public static bool Check(string signature, string timestamp, string nonce, string token)
        {
            var values = new[] { token, timestamp, nonce };
            Array.Sort(values, StringComparer.Ordinal);
            return signature == Convert.ToHexStringLower(SHA1.HashData(Encoding.UTF8.GetBytes(string.Concat(values))));
        }
    }
}
