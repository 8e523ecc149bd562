// Stand-in for Senparc.Weixin.WxOpen: the reply of /sns/jscode2session.
using Senparc.Weixin.Entities;

namespace Senparc.Weixin.WxOpen.AdvancedAPIs.Sns
{
    public class JsCode2JsonResult : WxJsonResult
    {
        public virtual string openid { get; set; }
        public virtual string session_key { get; set; }
        public virtual string unionid { get; set; }
    }
}
