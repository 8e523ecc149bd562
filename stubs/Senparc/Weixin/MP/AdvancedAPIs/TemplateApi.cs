// Stand-in for Senparc.Weixin.MP: template messages.
using System.Threading.Tasks;
using Senparc.Weixin.CommonAPIs;
using Senparc.Weixin.MP.AdvancedAPIs.TemplateMessage;

namespace Senparc.Weixin.MP.AdvancedAPIs
{
    public static class TemplateApi
    {
        /// <summary>
        /// Sends the template templateId with data to openId; miniProgram, when given, is the page it opens.
        /// </summary>
        public static async Task<SendTemplateMessageResult> SendTemplateMessageAsync(string accessToken, string openId, string templateId, string url, object data, TemplateModel_MiniProgram miniProgram = null, int timeOut = 10000)
        {
            var message = new { touser = openId, template_id = templateId, url, data, miniprogram = miniProgram };
            return await CommonJsonSend.SendAsync<SendTemplateMessageResult>(accessToken, $"{Config.ApiMpHost}/cgi-bin/message/template/send", message, CommonJsonSendType.POST, timeOut);
        }
    }
}
