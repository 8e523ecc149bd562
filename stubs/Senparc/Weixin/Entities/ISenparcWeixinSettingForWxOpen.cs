// Stand-in for Senparc.Weixin: a mini-program's settings.
namespace Senparc.Weixin.Entities
{
    public interface ISenparcWeixinSettingForWxOpen
    {
        string WxOpenAppId { get; set; }
        string WxOpenAppSecret { get; set; }
    }
}
