/*
 * Creates temporary and permanent QR-code tickets through IWXAuthService, from both text scenes
 * and SceneType scenes, and one more through IWXQrCodeService. It checks each ticket's reported
 * expiry and that every ticket is non-empty and unique. A second test checks that out-of-range
 * expiries are rejected with the service's message.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Senparc.Weixin.MP;
using Weltenex.Saas.OAuth;
using Weltenex.Saas.QrCode;
using Weltenex.Saas.Share;
using Xunit;

namespace Weltenex.Saas
{
    [Collection("Weixin")]
    public class QrCodeTests
    {
        private readonly IWXAuthService _auth;
        private readonly IWXQrCodeService _qrCodeService;

        public QrCodeTests(WeixinFixture fixture)
        {
            _auth = fixture.Get<IWXAuthService>();
            _qrCodeService = fixture.Get<IWXQrCodeService>();
        }

        [Fact]
        public async Task CreateQrCode_TemporaryAndPermanent_TextAndSceneType()
        {
            // Each call is paired with the expire_seconds it should report. Permanent codes, with
            // false as the third argument, report 0 whatever expiry was passed.
            var created = new[]
            {
                (await _auth.CreateQrCode(600, "bind:42"), 600),
                (await _auth.CreateQrCode(900, SceneType.Login), 900),
                (await _auth.CreateQrCode(600, "bind:42", false), 0),
                (await _auth.CreateQrCode(600, SceneType.Bind, false), 0),
            };
            foreach (var (ticket, expireSeconds) in created)
            {
                Assert.Equal(expireSeconds, ticket.expire_seconds);
            }
            var fromService = await _qrCodeService.CreateQrCodeTicketAsync(new CreateWeiXinQrCodeDto { ExpireSeconds = 300, SceneId = 7, ActionName = QrCode_ActionName.QR_SCENE });
            Assert.Equal(300, fromService.Expire_seconds);
            var tickets = created.Select(c => c.Item1.ticket).Append(fromService.Ticket).ToArray();
            Assert.All(tickets, ticket => Assert.False(string.IsNullOrEmpty(ticket)));
            // Equal counts mean no two calls returned the same ticket, even the temporary and
            // permanent codes made from the same "bind:42" text.
            Assert.Equal(tickets.Length, tickets.Distinct().Count());
        }

        [Fact]
        public async Task CreateQrCode_ExpiryOfZeroOrOverThirtyDaysThrows()
        {
            // An expiry of zero is rejected with an exact message.
            Assert.Equal("有效时间不合法", (await Assert.ThrowsAsync<Exception>(() => _auth.CreateQrCode(0, "bind:42"))).Message);
            // Thirty days is 2,592,000 seconds, so 2,592,001 is rejected even for a permanent
            // code, which reports no expiry at all.
            Assert.Equal("有效时间不合法", (await Assert.ThrowsAsync<Exception>(() => _auth.CreateQrCode(60 * 60 * 24 * 30 + 1, SceneType.Bind, false))).Message);
        }
    }
}
