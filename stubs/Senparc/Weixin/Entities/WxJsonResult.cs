// Stand-in for Senparc.Weixin: the errcode and errmsg that every reply of the platform may carry.
namespace Senparc.Weixin.Entities
{
    public class WxJsonResult
    {
        public virtual ReturnCode errcode { get; set; }
        public virtual string errmsg { get; set; }
    }
}
