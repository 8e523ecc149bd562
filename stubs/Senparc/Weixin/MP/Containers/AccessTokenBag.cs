// Stand-in for Senparc.Weixin.MP: a cached access token, with the secret that it was fetched with.
namespace Senparc.Weixin.MP.Containers
{
    public class AccessTokenBag
    {
        public virtual string AppSecret { get; set; }
        public virtual string AccessToken { get; set; }
    }
}
