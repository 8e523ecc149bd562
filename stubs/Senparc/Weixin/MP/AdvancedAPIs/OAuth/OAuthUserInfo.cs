// Stand-in for Senparc.Weixin.MP: the reply of /sns/userinfo.
using Senparc.Weixin.Entities;

namespace Senparc.Weixin.MP.AdvancedAPIs.OAuth
{
    /// <summary>
    /// Has no privilege array, unlike Senparc.Weixin.MP's OAuthUserInfo, so a reply's privilege
    /// list is dropped.
    /// </summary>
    public class OAuthUserInfo : WxJsonResult
    {
        public virtual string openid { get; set; }
        public virtual string nickname { get; set; }
        public virtual int sex { get; set; }
        public virtual string province { get; set; }
        public virtual string city { get; set; }
        public virtual string country { get; set; }
        public virtual string headimgurl { get; set; }
        public virtual string unionid { get; set; }
    }
}
