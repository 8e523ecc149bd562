/*
 * Checks token lookup in IWxTokenContainer and IWXAuthService. Startup registered the official
 * account and the mini-program from configuration, tokens are found by key or by AppId, and
 * unknown keys and AppIds throw. A token is shown to be valid by calling the user-info route of
 * the fixture's HTTP service with it, not by comparing strings.
 */
using System;
using System.Threading.Tasks;
using Newtonsoft.Json.Linq;
using Weltenex.Saas.Mp;
using Weltenex.Saas.OAuth;
using Weltenex.Saas.Share;
using Xunit;
using static Weltenex.Saas.WeixinFixture;

namespace Weltenex.Saas
{
    [Collection("Weixin")]
    public class TokenTests
    {
        private readonly WeixinFixture _fixture;

        public TokenTests(WeixinFixture fixture)
        {
            _fixture = fixture;
        }

        [Fact]
        public async Task Start_RegistersTheAccountsThatHaveAnAppId()
        {
            var container = _fixture.Get<IWxTokenContainer>();
            // Each token is paired with a user of its own account, so a token that works only for
            // the other account would fail.
            foreach (var (token, openId) in new[] { (await container.GetMpAccessTokenAsync(), Follower), (await container.GetWxOpenAccessTokenAsync(), MiniUser) })
            {
                var info = JObject.Parse(await _fixture.StandIn.GetStringAsync($"/cgi-bin/user/info?access_token={token}&openid={openId}"));
                // A valid token and openid yield a response with no errcode field.
                Assert.Null(info["errcode"]);
            }
            // The MiniOnly item has no WeixinAppId, so no official account was registered for it.
            await Assert.ThrowsAnyAsync<Exception>(() => container.GetMpAccessTokenAsync("MiniOnly"));
        }

        [Fact]
        public async Task GetWeiXinToken_ByKey_OrByAppIdFirst()
        {
            var auth = _fixture.Get<IWXAuthService>();
            var container = _fixture.Get<IWxTokenContainer>();
            // With no arguments, the default official account's token is returned.
            var mpToken = await auth.GetWeiXinTokenAsync();
            Assert.Equal(await container.GetMpAccessTokenAsync(), mpToken);
            // Given the key "Default" and MiniAppId, the AppId selects the mini-program, so the
            // token differs from the official account's token under the same key.
            var miniToken = await auth.GetWeiXinTokenAsync(WeiXinHelp.Default, MiniAppId);
            Assert.Equal(await container.GetWxOpenAccessTokenAsync(), miniToken);
            Assert.NotEqual(mpToken, miniToken);
            var error = await Assert.ThrowsAsync<Exception>(() => auth.GetWeiXinTokenAsync("Nowhere"));
            // The exact message puts the unknown key in brackets.
            Assert.Equal("[Nowhere]微信服务不存在!", error.Message);
        }

        [Fact]
        public async Task Rules_UnknownKeysAndAppIdsThrow_AndATokenIsReused()
        {
            var container = _fixture.Get<IWxTokenContainer>();
            Assert.Equal("[Nowhere]微信服务不存在!", Assert.Throws<Exception>(() => container.GetWxMp("Nowhere")).Message);
            Assert.Equal("[Nowhere]微信服务不存在!", Assert.Throws<Exception>(() => container.GetWxOpen("Nowhere")).Message);
            // An AppId that no account registered throws.
            await Assert.ThrowsAsync<Exception>(() => container.GetWxAccessTokenAsync("wx0000000000000000"));
            // Two calls give the same token, showing the cached token is reused rather than
            // fetched anew.
            Assert.Equal(await container.GetMpAccessTokenAsync(), await container.GetMpAccessTokenAsync());
        }
    }
}
