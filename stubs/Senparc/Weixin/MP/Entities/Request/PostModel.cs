// Stand-in for Senparc.Weixin.MP: the query of a request from the platform to the server.
namespace Senparc.Weixin.MP.Entities.Request
{
    public class PostModel
    {
        public virtual string Signature { get; set; }
        public virtual string Timestamp { get; set; }
        public virtual string Nonce { get; set; }
    }
}
