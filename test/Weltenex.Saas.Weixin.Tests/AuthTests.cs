/*
 * Exercises IWXAuthService's sign-in and signing paths on the one application shared through
 * WeixinFixture. These are the official-account callback signature check, the web OAuth code
 * exchange, the mini-program code exchange and JS-SDK page signing. Codes come from the fixture's
 * HTTP service through GetCodeAsync, so each one is a fresh consent code for a known user.
 * Expected signatures are recomputed locally with Sha1, so the service's output is checked against
 * an independent hash rather than a stored value.
 */
using System;
using System.Security.Cryptography;
using System.Text;
using System.Threading.Tasks;
using Senparc.Weixin.MP.Containers;
using Senparc.Weixin.MP.Entities.Request;
using Weltenex.Saas.Mp;
using Weltenex.Saas.OAuth;
using Xunit;
using static Weltenex.Saas.WeixinFixture;

namespace Weltenex.Saas
{
    /// <summary>
    /// Joining the "Weixin" collection makes the class share WeixinFixture's single application,
    /// and xUnit runs tests of one collection one after another rather than in parallel.
    /// </summary>
    [Collection("Weixin")]
    public class AuthTests
    {
        private readonly WeixinFixture _fixture;
        private readonly IWXAuthService _auth;

        public AuthTests(WeixinFixture fixture)
        {
            _fixture = fixture;
            _auth = fixture.Get<IWXAuthService>();
        }

        /// <summary>
        /// Gives lowercase hex of SHA-1 over the UTF-8 bytes, 40 characters. The case matters
        /// because the later Assert.Equal comparisons are case-sensitive.
        /// </summary>
        private static string Sha1(string text) => Convert.ToHexStringLower(SHA1.HashData(Encoding.UTF8.GetBytes(text)));

        [Fact]
        public async Task WechatMpCheckSignature_TakesOnlyTheAccountsToken()
        {
            // The check expects token, timestamp and nonce to be ordinally sorted and concatenated
            // before hashing. Since the assertion expects true, the first element must equal the
            // token configured for the account.
            var parts = new[] { "weltenex-server-token", "1710000000", "nonce42" };
            Array.Sort(parts, StringComparer.Ordinal);
            var postModel = new PostModel { Signature = Sha1(string.Concat(parts)), Timestamp = "1710000000", Nonce = "nonce42" };
            Assert.True(await _auth.WechatMpCheckSignature(postModel));
            // A different token, concatenated unsorted, must be rejected. This shows the service
            // hashes with its own configured token and not with whatever the request implies.
            postModel.Signature = Sha1("another-token" + "1710000000" + "nonce42");
            Assert.False(await _auth.WechatMpCheckSignature(postModel));
        }

        [Fact]
        public async Task Authorize_GivesTheProfile_OnceACode()
        {
            // A code is single-use: the first exchange returns the follower's profile, and a
            // second exchange of the same code throws with the failure prefix and the error code
            // in brackets.
            var code = await _fixture.GetCodeAsync(MpAppId, Follower);
            var user = await _auth.Authorize(code);
            Assert.Equal(Follower, user.openid);
            Assert.Equal("张三", user.nickname);
            var error = await Assert.ThrowsAsync<Exception>(() => _auth.Authorize(code));
            Assert.StartsWith("授权失败![40029]", error.Message);
        }

        [Fact]
        public async Task WxOpenAuthorize_GivesTheSession_ABadCodeThrows()
        {
            var session = await _auth.WxOpenAuthorize(await _fixture.GetCodeAsync(MiniAppId, MiniUser));
            Assert.Equal(MiniUser, session.openid);
            Assert.False(string.IsNullOrEmpty(session.session_key));
            // A string that was never issued fails with the same prefix and code as a reused one.
            var error = await Assert.ThrowsAsync<Exception>(() => _auth.WxOpenAuthorize("not-a-code"));
            Assert.StartsWith("授权失败![40029]", error.Message);
        }

        [Fact]
        public async Task GetMpJsSignature_SignsThePageWithTheTicket()
        {
            const string page = "http://localhost/shop/index.html?id=7";
            var signature = await _auth.GetMpJsSignatureAsync(page);
            Assert.Equal(MpAppId, signature.AppId);
            // Passing false asks for the cached ticket rather than a fresh one, so it should be
            // the ticket the service signed with; a refreshed ticket would make the expected hash
            // differ.
            var ticket = await JsApiTicketContainer.TryGetJsApiTicketAsync(MpAppId, _fixture.Get<IWxTokenContainer>().GetWxMp().WeixinAppSecret, false);
            // The expected string joins the fields in alphabetical key order with '&' and '='. The
            // page is used whole, including its query, so dropping "?id=7" would change the hash.
            Assert.Equal(Sha1($"jsapi_ticket={ticket}&noncestr={signature.NonceStr}&timestamp={signature.Timestamp}&url={page}"), signature.Signature);
        }
    }
}
