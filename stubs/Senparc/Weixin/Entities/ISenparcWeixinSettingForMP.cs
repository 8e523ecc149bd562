// Stand-in for Senparc.Weixin: an official account's settings.
namespace Senparc.Weixin.Entities
{
    public interface ISenparcWeixinSettingForMP
    {
        string WeixinAppId { get; set; }
        string WeixinAppSecret { get; set; }
        /// <summary>
        /// The Token that the server's signature is made with.
        /// </summary>
        string Token { get; set; }
    }
}
