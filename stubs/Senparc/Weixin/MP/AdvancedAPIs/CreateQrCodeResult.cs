// Stand-in for Senparc.Weixin.MP: the reply of /cgi-bin/qrcode/create.
using Senparc.Weixin.Entities;

namespace Senparc.Weixin.MP.AdvancedAPIs
{
    public class CreateQrCodeResult : WxJsonResult
    {
        public virtual string ticket { get; set; }
        public virtual int expire_seconds { get; set; }
        public virtual string url { get; set; }
    }
}
