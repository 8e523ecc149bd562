/*
 * Sends template messages for an official account. The token is resolved through the auth service,
 * by AppId when one is given and otherwise by service key, and then passed with the recipient,
 * template ID, link, data and optional mini-program jump to Senparc's TemplateApi. The result of
 * that call is returned to the caller without any check of its error code, so callers must inspect
 * it themselves. timeOut defaults to 10000 milliseconds and goes straight to the API call.
 */
using Weltenex.Saas.OAuth;
using Weltenex.Saas.Share;
using Senparc.Weixin.MP.AdvancedAPIs;
using Senparc.Weixin.MP.AdvancedAPIs.TemplateMessage;
using System;
using System.Threading.Tasks;
using Volo.Abp.DependencyInjection;

namespace Weltenex.Saas.TemplateMessage
{
    public class WechatSendMessageService : IWechatSendMessageService, ISingletonDependency
    {
        protected readonly IWXAuthService _iWXAuthService;

        public WechatSendMessageService(IWXAuthService iWXAuthService)
        {
            _iWXAuthService = iWXAuthService;
        }

        /// <summary>
        /// 发送模版消息
        /// </summary>
        /// <param name="openId">用户OpenId</param>
        /// <param name="templateId">微信模版ID</param>
        /// <param name="url">跳转链接</param>
        /// <param name="data">默认模版消息参数</param>
        /// <param name="serviceKey">配置KEY</param>
        /// <param name="appId">微信AppID</param>
        /// <param name="miniProgram">小程序对象</param>
        /// <param name="timeOut">超时时间，默认10000毫秒</param>
        public virtual async Task<SendTemplateMessageResult> SendTemplateMessageAsync(string openId, string templateId, string url, object data, string serviceKey = WeiXinHelp.Default, string appId = "", TemplateModel_MiniProgram miniProgram = null, int timeOut = 10000)
        {
            var weiXinToken = await _iWXAuthService.GetWeiXinTokenAsync(serviceKey, appId);
            return await TemplateApi.SendTemplateMessageAsync(weiXinToken, openId, templateId, url, data, miniProgram, timeOut);
        }
    }
}
