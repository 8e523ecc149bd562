// Stand-in for Senparc.Weixin: one configured item, which can hold an official account and a mini-program.
namespace Senparc.Weixin.Entities
{
    public class SenparcWeixinSettingItem : ISenparcWeixinSettingForMP, ISenparcWeixinSettingForWxOpen
    {
        public virtual string WeixinAppId { get; set; }
        public virtual string WeixinAppSecret { get; set; }
        public virtual string Token { get; set; }
        public virtual string WxOpenAppId { get; set; }
        public virtual string WxOpenAppSecret { get; set; }
    }
}
