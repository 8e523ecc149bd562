// Stand-in for Senparc.Weixin.WxOpen: one mini-program user's session.
namespace Senparc.Weixin.WxOpen.Containers
{
    public class SessionBag
    {
        public virtual string Key { get; set; }
        public virtual string OpenId { get; set; }
        public virtual string SessionKey { get; set; }
        public virtual string UnionId { get; set; }
    }
}
