using System.Threading.Tasks;
using Senparc.Weixin.MP.AdvancedAPIs.TemplateMessage;
using Weltenex.Saas.Share;

namespace Weltenex.Saas.TemplateMessage
{
    public interface IWechatSendMessageService
    {
        /// <summary>
        /// 发送模板消息
        /// </summary>
        /// <param name="openId"></param>
        /// <param name="templateId"></param>
        /// <param name="url"></param>
        /// <param name="data"></param>
        /// <param name="appId"></param>
        /// <param name="miniProgram"></param>
        /// <param name="serviceKey"></param>
        /// <param name="timeOut"></param>
        /// <returns></returns>
        Task<SendTemplateMessageResult> SendTemplateMessageAsync(string openId, string templateId, string url, object data, string serviceKey = WeiXinHelp.Default, string appId = "", TemplateModel_MiniProgram miniProgram = null, int timeOut = 10000);
    }
}
