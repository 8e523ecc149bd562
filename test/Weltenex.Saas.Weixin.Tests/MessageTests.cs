/*
 * Checks the official account's messaging on the shared application: profile lookup for a follower
 * and a non-follower, the text-message callback and template-message sending. Delivery is verified
 * by reading back the messages the fixture's HTTP service recorded for the user. Those messages
 * are filtered by a value unique to the test, a Guid inside the text or URL, so messages left by
 * other tests or earlier runs don't match and Assert.Single holds.
 */
using System;
using System.Threading.Tasks;
using System.Xml.Linq;
using Newtonsoft.Json.Linq;
using Senparc.Weixin;
using Senparc.Weixin.MP.AdvancedAPIs.TemplateMessage;
using Weltenex.Saas.OAuth;
using Weltenex.Saas.Share;
using Weltenex.Saas.TemplateMessage;
using Xunit;
using static Weltenex.Saas.WeixinFixture;

namespace Weltenex.Saas
{
    [Collection("Weixin")]
    public class MessageTests
    {
        private readonly WeixinFixture _fixture;
        private readonly IWXAuthService _auth;

        public MessageTests(WeixinFixture fixture)
        {
            _fixture = fixture;
            _auth = fixture.Get<IWXAuthService>();
        }

        [Fact]
        public async Task GetWechatInfo_FollowerAndVisitor()
        {
            var follower = await _auth.GetWechatInfo(Follower);
            // A follower reports Subscribe 1 with a nickname. A visitor reports Subscribe 0 and no
            // nickname.
            Assert.Equal(1, follower.Subscribe);
            Assert.Equal("张三", follower.Nickname);
            var visitor = await _auth.GetWechatInfo(Visitor);
            Assert.Equal(0, visitor.Subscribe);
            Assert.Null(visitor.Nickname);
        }

        [Fact]
        public async Task WxCallBack_EchoesTheCustomersText()
        {
            // The Guid makes the text unique, so exactly one recorded message can contain it.
            var text = "请问发货了吗 " + Guid.NewGuid();
            var xml = XElement.Parse($"<xml><ToUserName>gh_weltenex</ToUserName><FromUserName>{Follower}</FromUserName><CreateTime>1710000000</CreateTime><MsgType>text</MsgType><Content>{text}</Content></xml>");
            var reply = await _auth.WxCallBack(xml.FromXElement<TextMessage>());
            // The callback's reply content is the JSON result of sending the echo back to the
            // customer, where errcode 0 means success.
            Assert.Equal(0, (int)JObject.Parse(reply.Content)["errcode"]);
            var received = Assert.Single(await _fixture.GetMessagesAsync(Follower, text));
            Assert.Equal(text, (string)received["text"]["content"]);
        }

        [Fact]
        public async Task SendTemplateMessage_ReachesTheUser()
        {
            var url = "http://localhost/orders/" + Guid.NewGuid();
            // The anonymous object's property names become the template's data keys: thing1 is
            // sent with its value and colour, and is read back at
            // received["data"]["thing1"]["value"].
            var result = await _fixture.Get<IWechatSendMessageService>().SendTemplateMessageAsync(Follower, "tpl-order", url, new { thing1 = new TemplateDataItem("订单已完成", "#173177") });
            Assert.Equal(ReturnCode.请求成功, result.errcode);
            // A positive msgid shows the send was accepted and assigned an id.
            Assert.True(result.msgid > 0);
            var received = Assert.Single(await _fixture.GetMessagesAsync(Follower, url));
            Assert.Equal("tpl-order", (string)received["template_id"]);
            Assert.Equal("订单已完成", (string)received["data"]["thing1"]["value"]);
        }
    }
}
