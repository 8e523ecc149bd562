// Stand-in for Senparc.Weixin: the reply of /cgi-bin/token.
namespace Senparc.Weixin.Entities
{
    public class AccessTokenResult : WxJsonResult
    {
        public virtual string access_token { get; set; }
        public virtual int expires_in { get; set; }
    }
}
