// Stand-in for Senparc.Weixin: named by WXAuthService and never used, so it is left empty.
namespace Senparc.Weixin.Tencent
{
    public class WXBizMsgCrypt
    {
    }
}
