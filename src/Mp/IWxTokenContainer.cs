using System.Threading.Tasks;
using Senparc.Weixin.Entities;
using Weltenex.Saas.Share;

namespace Weltenex.Saas.Mp
{
    /// <summary>
    /// Holds the per-account settings and gives out access tokens, keyed by serviceKey or appId.
    /// </summary>
    public interface IWxTokenContainer
    {
        /// <summary>
        /// 返回WxMp的所有的配置 文件
        /// </summary>
        /// <param name="serviceKey"></param>
        /// <returns></returns>
        ISenparcWeixinSettingForMP GetWxMp(string serviceKey = WeiXinHelp.Default);
    
        /// <summary>
        /// 返回WxOpen的所有配置文件
        /// </summary>
        /// <param name="serviceKey"></param>
        /// <returns></returns>
        ISenparcWeixinSettingForWxOpen GetWxOpen(string serviceKey = WeiXinHelp.Default);
    
        /// <summary>
        /// 获取微信公众平台的 Token
        /// </summary>
        /// <param name="serviceKey"></param>
        /// <returns></returns>
        Task<string> GetMpAccessTokenAsync(string serviceKey = WeiXinHelp.Default);
    
        /// <summary>
        /// 获取微信开放平台的 token
        /// </summary>
        /// <param name="serviceKey"></param>
        /// <returns></returns>
        Task<string> GetWxOpenAccessTokenAsync(string serviceKey = WeiXinHelp.Default);
     
        /// <summary>
        /// 获取微信公众平台的token
        /// </summary>
        /// <param name="appId"></param>
        /// <returns></returns>
        Task<string> GetWxAccessTokenAsync(string appId);
    }
}
