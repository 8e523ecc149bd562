/*
 * Drives WeltenexWechatNotificationEventHandler directly with SendWechatNotificationEto events,
 * without the distributed event bus, and checks which template message the bound follower
 * receives, if any. Each test binds a fresh user id to the follower in
 * InMemoryUserProviderKeyService and may register a template for the data type in
 * InMemoryWechatMpMessageTemplate. Both stores are singletons, so entries persist across tests.
 * HandleAsync tags every event with a unique link URL and returns only the messages containing it,
 * so an empty result means nothing was sent for that event.
 */
using System;
using System.Threading.Tasks;
using Newtonsoft.Json.Linq;
using Volo.Abp.DependencyInjection;
using Weltenex.Saas.MessageHandlers;
using Weltenex.Saas.Share;
using Weltenex.Saas.Wechat;
using Xunit;
using static Weltenex.Saas.WeixinFixture;

namespace Weltenex.Saas
{
    [Collection("Weixin")]
    public class NotificationHandlerTests
    {
        /// <summary>
        /// Shared by the theory and the facts: BillNo maps to character_string2 and Salesman to
        /// thing5 in the audit template.
        /// </summary>
        private const string AuditData = "{\"BillNo\":\"AU-7\",\"BillName\":\"采购单\",\"Salesman\":\"赵六\"}";
        private readonly WeixinFixture _fixture;
        /// <summary>
        /// xUnit creates a new class instance per test, so every test gets its own user id, and
        /// bindings from earlier tests never match it.
        /// </summary>
        private readonly Guid _boundUserId = Guid.NewGuid();

        public NotificationHandlerTests(WeixinFixture fixture)
        {
            _fixture = fixture;
            fixture.Get<InMemoryUserProviderKeyService>().Bindings[(MpAppId, _boundUserId)] = new WechatPlatformOpenIds { UseId = _boundUserId, AppId = MpAppId, OpenId = Follower };
        }

        /// <summary>
        /// Handles one event for userId, with template as the data type's template (none when null),
        /// and returns the messages that the bound follower received for it.
        /// </summary>
        private async Task<JObject[]> HandleAsync(string dataType, string notificationData, Guid userId, MsgTemplateCacheItem template)
        {
            // A null template leaves the store untouched. The "NoTemplateMsg" case therefore holds
            // only while no test registers that type.
            if (template != null)
            {
                _fixture.Get<InMemoryWechatMpMessageTemplate>().Templates[dataType] = template;
            }
            var handler = _fixture.Get<WeltenexWechatNotificationEventHandler>();
            // The host's container sets this by property injection.
            handler.LazyServiceProvider = _fixture.Get<IAbpLazyServiceProvider>();
            // The Guid in the link makes the later filter match only messages produced by this one
            // event.
            var linkUrl = "pages/notice/index?id=" + Guid.NewGuid();
            await handler.HandleEventAsync(new SendWechatNotificationEto { TargetUserId = userId, DataType = dataType, NotificationData = notificationData, LinkUrl = linkUrl });
            return await _fixture.GetMessagesAsync(Follower, linkUrl);
        }

        [Theory]
        [InlineData("OrderCompletionMsg", "{\"OrderNo\":\"SO-1001\",\"BusinessName\":\"年度服务\",\"OrderCustomers\":\"杭州云栖\",\"Salesman\":\"王五\",\"CompletionTime\":\"2024-03-05T14:07:09\"}", "character_string8", "SO-1001", "time18", "2024年03月05日 14:07:09")]
        [InlineData("CallManualSeviceMsg", "{\"ServiceItem\":\"售后咨询\",\"OrderTime\":\"2024-03-05T14:07:09\"}", "thing3", "售后咨询", "time5", "2024年03月05日 14:07:09")]
        [InlineData("AuditNotificationMsg", AuditData, "character_string2", "AU-7", "thing5", "赵六")]
        [InlineData("BusinessBillApproveMsg", "{\"Publisher\":\"钱七\",\"TaskName\":\"拓展任务\",\"BusinessDepartment\":\"华东事业部\",\"PublishTime\":\"2024-03-05T14:07:09\"}", "thing13", "华东事业部", "time6", "2024年03月05日 14:07:09")]
        public async Task HandleEvent_SendsTheMappedTemplateToTheBoundUser(string dataType, string notificationData, string field, string value, string otherField, string otherValue)
        {
            // The template id is derived from the type: for example, AuditNotificationMsg
            // registers and expects "tpl-AuditNotificationMsg". Each row also names two data
            // fields and their expected values, with ISO date-times expected in formatted form,
            // precise to the second.
            var received = Assert.Single(await HandleAsync(dataType, notificationData, _boundUserId, new MsgTemplateCacheItem { TemplateId = "tpl-" + dataType, TemplateType = dataType }));
            Assert.Equal("tpl-" + dataType, (string)received["template_id"]);
            Assert.Equal(value, (string)received["data"][field]["value"]);
            Assert.Equal(otherValue, (string)received["data"][otherField]["value"]);
            // These templates set no LinkMiniProgram, so the message must carry no miniprogram
            // block.
            Assert.Null(received["miniprogram"]);
        }

        [Fact]
        public async Task HandleEvent_LinksTheTemplatesMiniProgram()
        {
            // LinkMiniProgram "Default" names the configured mini-program. The message's
            // miniprogram appid is expected to be MiniAppId, with the link URL as both url and
            // pagepath.
            var template = new MsgTemplateCacheItem { TemplateId = "tpl-audit", TemplateType = "AuditNotificationMsg", LinkMiniProgram = "Default" };
            var received = Assert.Single(await HandleAsync("AuditNotificationMsg", AuditData, _boundUserId, template));
            Assert.Equal(MiniAppId, (string)received["miniprogram"]["appid"]);
            Assert.Equal((string)received["url"], (string)received["miniprogram"]["pagepath"]);
        }

        [Fact]
        public async Task HandleEvent_SendsNothingWithoutBindingTemplateOrMapping()
        {
            // The template has an id but no TemplateType, and it is reused below for two of the
            // three cases.
            var template = new MsgTemplateCacheItem { TemplateId = "tpl-rule" };
            // A random user id has no binding, so nothing is sent even though a template exists.
            Assert.Empty(await HandleAsync("AuditNotificationMsg", AuditData, Guid.NewGuid(), template));
            // The type has no template, so nothing is sent.
            Assert.Empty(await HandleAsync("NoTemplateMsg", AuditData, _boundUserId, null));
            // A template is registered, but the handler has no field mapping for "UnmappedMsg", so
            // nothing is sent.
            Assert.Empty(await HandleAsync("UnmappedMsg", AuditData, _boundUserId, template));
        }
    }
}
