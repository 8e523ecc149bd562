// Stand-in for Senparc.Weixin.MP: the reply of /sns/oauth2/access_token.
using Senparc.Weixin.Entities;

namespace Senparc.Weixin.MP.AdvancedAPIs.OAuth
{
    public class OAuthAccessTokenResult : WxJsonResult
    {
        public virtual string access_token { get; set; }
        public virtual int expires_in { get; set; }
        public virtual string openid { get; set; }
    }
}
