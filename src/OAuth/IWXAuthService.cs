using System.Threading.Tasks;
using Senparc.Weixin.MP.Entities;
using Senparc.Weixin.MP.Entities.Request;
using Senparc.Weixin.MP.AdvancedAPIs.OAuth;
using Weltenex.Saas.Share;
using Senparc.Weixin.WxOpen.AdvancedAPIs.Sns;

namespace Weltenex.Saas.OAuth
{
    /// <summary>
    /// serviceKey chooses which configured account is used; "Default" is used when none is given.
    /// </summary>
    public interface IWXAuthService
    {
        /// <summary>
        /// 微信公众号 检查签名
        /// </summary>
        /// <param name="postModel"></param>
        /// <param name="serviceKey"></param>
        /// <returns></returns>
        Task<bool> WechatMpCheckSignature(PostModel postModel, string serviceKey = WeiXinHelp.Default);

        /// <summary>
        /// Exchanges a mini-program login code for the session result; a code can be exchanged only
        /// once.
        /// </summary>
        Task<JsCode2JsonResult> WxOpenAuthorize(string code, string serviceKey = WeiXinHelp.Default);

        /// <summary>
        /// 微信公众号 用code拿 信息
        /// </summary>
        /// <param name="code"></param>
        /// <param name="serviceKey"></param>
        /// <returns></returns>
        Task<OAuthUserInfo> Authorize(string code, string serviceKey = WeiXinHelp.Default);

        /// <summary>
        /// Builds the JS-SDK signature for the page at strurl; the URL must be the one the page is
        /// loaded from.
        /// </summary>
        Task<JsApiSignatureDto> GetMpJsSignatureAsync(string strurl, string serviceKey = WeiXinHelp.Default);
        /// <summary>
        /// appId defaults to the empty string.
        /// </summary>
        Task<string> GetWeiXinTokenAsync(string serviceKey = WeiXinHelp.Default, string appId = "");
        
        /// <summary>
        /// 创建有时间限制的二维码
        /// </summary>
        /// <param name="expireSeconds"></param>
        /// <param name="sceneStr"></param>
        /// <param name="IsTemporary"></param>
        /// <returns></returns>
        Task<QrTicket> CreateQrCode(int expireSeconds, string sceneStr, bool IsTemporary = true);
        
        /// <summary>
        /// Same as the overload above, but the scene is given as a SceneType value instead of a
        /// string.
        /// </summary>
        Task<QrTicket> CreateQrCode(int expireSeconds, SceneType sceneId, bool IsTemporary = true);
        
        /// <summary>
        /// 微信回调函数
        /// </summary>
        /// <param name="textMessage"></param>
        /// <returns></returns>
        Task<TextMessage> WxCallBack(TextMessage textMessage);

        /// <summary>
        /// Looks up a follower's profile by the openId that belongs to this account.
        /// </summary>
        Task<WechatUserInfo> GetWechatInfo(string openId);

    }
}
