// Stand-in for Senparc.Weixin.MP: the reply of /cgi-bin/message/template/send.
using Senparc.Weixin.Entities;

namespace Senparc.Weixin.MP.AdvancedAPIs.TemplateMessage
{
    public class SendTemplateMessageResult : WxJsonResult
    {
        public virtual long msgid { get; set; }
    }
}
