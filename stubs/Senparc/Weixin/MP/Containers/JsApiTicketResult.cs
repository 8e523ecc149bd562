// Stand-in for Senparc.Weixin.MP: the reply of /cgi-bin/ticket/getticket.
using Senparc.Weixin.Entities;

namespace Senparc.Weixin.MP.Containers
{
    public class JsApiTicketResult : WxJsonResult
    {
        public virtual string ticket { get; set; }
        public virtual int expires_in { get; set; }
    }
}
