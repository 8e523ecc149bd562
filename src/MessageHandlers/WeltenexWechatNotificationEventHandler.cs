/*
 * Turns a distributed notification event into a WeChat official-account template message for one
 * target user. It resolves the user's binding for the account's AppId, finds the message template
 * for the event's DataType, maps the event into template data and, when the template names a mini
 * program, adds a mini-program jump before sending. Every dependency is resolved lazily through
 * LazyServiceProvider, so that property must be set before HandleEventAsync runs. Each missing
 * binding or template ends the send with a log entry instead of an exception.
 */
using System;
using System.Threading.Tasks;
using Weltenex.Saas.Mp;
using Weltenex.Saas.Share;
using Weltenex.Saas.TemplateMessage;
using Newtonsoft.Json;
using Senparc.Weixin.Entities;
using Senparc.Weixin.MP.AdvancedAPIs.TemplateMessage;
using Volo.Abp.DependencyInjection;
using Volo.Abp.EventBus;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Logging.Abstractions;
using Senparc.Weixin.WxOpen.AdvancedAPIs;
using Senparc.Weixin.WxOpen.Containers;
using Volo.Abp.EventBus.Distributed;

namespace Weltenex.Saas.MessageHandlers
{
    public class WeltenexWechatNotificationEventHandler : IDistributedEventHandler<SendWechatNotificationEto>, ITransientDependency
    {
        public IAbpLazyServiceProvider LazyServiceProvider { get; set; }
        protected IWechatSendMessageService _wechatSendMessageService => LazyServiceProvider.LazyGetRequiredService<IWechatSendMessageService>();
        protected IWxTokenContainer wxTokenContainer => LazyServiceProvider.LazyGetRequiredService<IWxTokenContainer>();

        protected IUserProviderKeyService userProviderKeyService => LazyServiceProvider.LazyGetRequiredService<IUserProviderKeyService>();
        protected IWechatMpMessageTemplate _wechatMpMessageTemplate => LazyServiceProvider.LazyGetRequiredService<IWechatMpMessageTemplate>();
        protected ILoggerFactory LoggerFactory => LazyServiceProvider.LazyGetRequiredService<ILoggerFactory>();
        /// <summary>
        /// The logger category is the runtime type's full name, so a derived handler logs under its
        /// own name.
        /// </summary>
        protected ILogger Logger => LazyServiceProvider.LazyGetService<ILogger>(provider => LoggerFactory?.CreateLogger(GetType().FullName) ?? NullLogger.Instance);

        public async Task HandleEventAsync(SendWechatNotificationEto eventData)
        {
            // Any exception from the send path, such as an unknown mini-program config key, is
            // logged and not rethrown, so the event bus does not see the failure.
            try
            {
                await SendWechatMpMsgAsync(eventData);
            }
            catch (Exception ex)
            {
                Logger.LogError(ex, "发送微信消息失败！");
            }
        }

        /// <summary>
        /// 发送微信公众号消息
        /// </summary>
        /// <param name="eventData"></param>
        public virtual async Task SendWechatMpMsgAsync(SendWechatNotificationEto eventData)
        {
            //接收用户
            var mp = wxTokenContainer.GetWxMp();
            // The binding is looked up by the default official account's AppId plus the target
            // user and tenant; when the null lookup service is registered this is always null and
            // nothing is sent.
            var userWechat = await userProviderKeyService.GetProviderUserKeyAsync(mp.WeixinAppId, eventData.TargetUserId, eventData.TargetTenantId);
            if (userWechat == null)
            {
                Logger.LogWarning($"获取用户与微信AppId绑定失败，用户Id为：{eventData.TargetUserId}", eventData);
                return;
            }

            // Stays null unless the template names a mini program, in which case the message jumps
            // there instead of only to the URL.
            TemplateModel_MiniProgram miniProgram = null;
            // The template is keyed by the event's DataType; a null result means that type has no
            // template and the send stops.
            var msgTemplateCacheItem = await _wechatMpMessageTemplate.GetMpMsgTemplateAsync(eventData.DataType);
            if (msgTemplateCacheItem == null)
            {
                Logger.LogError("数据类型与消息模板匹配失败，数据类型为：" + eventData.DataType, "发送微信消息失败！");
                return;
            }

            var msgData = WechatTemplateMapper.Mapper(eventData.DataType, eventData);

            // LinkMiniProgram is a config key, and GetWxOpen throws when it is not in the
            // settings, which the handler's catch then logs.
            if (!string.IsNullOrWhiteSpace(msgTemplateCacheItem.LinkMiniProgram))
            {
                var wxOpen = wxTokenContainer.GetWxOpen(msgTemplateCacheItem.LinkMiniProgram);
                miniProgram = new TemplateModel_MiniProgram()
                {
                    appid = wxOpen.WxOpenAppId,
                    pagepath = eventData.LinkUrl
                };
            }

            // The binding's AppId is passed along, so when it is non-empty the token is fetched by
            // that AppId and the Default service key goes unused.
            await _wechatSendMessageService.SendTemplateMessageAsync(userWechat.OpenId, msgTemplateCacheItem.TemplateId, eventData.LinkUrl, msgData, WeiXinHelp.Default, userWechat.AppId, miniProgram);
        }
    }
}
