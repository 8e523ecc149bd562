// Stand-in for Senparc.Weixin: how CommonJsonSend sends.
namespace Senparc.Weixin.CommonAPIs
{
    public enum CommonJsonSendType
    {
        GET,
        POST
    }
}
