/*
 * Resolves named entries of the global Senparc Weixin settings into official-account or
 * mini-program settings and fetches access tokens for them. Each lookup reads the static Items
 * collection on every call and keeps no state of its own, which suits its singleton registration.
 * A key missing from the settings throws, so callers see a configuration error instead of a null.
 * Token methods first resolve the entry by key and then ask Senparc's AccessTokenContainer for the
 * token of that entry's AppId.
 */
using Weltenex.Saas.Share;
using Senparc.Weixin;
using Senparc.Weixin.Entities;
using Senparc.Weixin.MP.Containers;
using System;
using System.Threading.Tasks;
using Volo.Abp.DependencyInjection;

namespace Weltenex.Saas.Mp
{
    public class WxTokenContainer : IWxTokenContainer, ISingletonDependency
    {
        protected SenparcWeixinSettingItemCollection TokenContainer => Senparc.Weixin.Config.SenparcWeixinSetting.Items;

        /// <summary>
        /// 根据配置名称取得公众号应用缓存实体
        /// </summary>
        /// <param name="serviceKey">配置名称</param>
        public virtual ISenparcWeixinSettingForMP GetWxMp(string serviceKey = WeiXinHelp.Default)
        {
            // The same settings item is returned here and by GetWxOpen, once as the
            // official-account view and once as the mini-program view.
            if (TokenContainer.TryGetValue(serviceKey, out var value))
            {
                return value;
            }
            else
            {
                //在serviceKey 配置不存在的时候抛出异常，便于在上层抓取
                throw new Exception($"[{serviceKey}]微信服务不存在!");
            }
        }

        /// <summary>
        /// 根据配置名称取得小程序应用缓存实体
        /// </summary>
        /// <param name="serviceKey">配置名称</param>
        public virtual ISenparcWeixinSettingForWxOpen GetWxOpen(string serviceKey = WeiXinHelp.Default)
        {
            if (TokenContainer.TryGetValue(serviceKey, out var value))
            {
                return value;
            }
            else
            {
                //在serviceKey 配置不存在的时候抛出异常，便于在上层抓取
                throw new Exception($"[{serviceKey}]微信服务不存在!");
            }
        }

        /// <summary>
        /// 根据配置名称取得公众号AccessToken
        /// </summary>
        /// <param name="serviceKey">配置名称</param>
        public virtual async Task<string> GetMpAccessTokenAsync(string serviceKey = WeiXinHelp.Default)
        {
            var wxMp = GetWxMp(serviceKey);
            // The token comes from the container keyed by AppId, so the account must have been
            // registered at startup, which the module does only when WeixinAppId is non-empty.
            return await AccessTokenContainer.GetAccessTokenAsync(wxMp.WeixinAppId);
        }

        /// <summary>
        /// 根据配置名称取得小程序AccessToken
        /// </summary>
        /// <param name="serviceKey">配置名称</param>
        public virtual async Task<string> GetWxOpenAccessTokenAsync(string serviceKey = WeiXinHelp.Default)
        {
            var wxOpen = GetWxOpen(serviceKey);
            return await AccessTokenContainer.GetAccessTokenAsync(wxOpen.WxOpenAppId);
        }
        /// <summary>
        /// 根据appid取得AccessToken
        /// </summary>
        /// <param name="appId"></param>
        public virtual async Task<string> GetWxAccessTokenAsync(string appId)
        {
            // No settings lookup happens here; the AppId goes straight to the token container.
            return await AccessTokenContainer.GetAccessTokenAsync(appId);
        }
    }
}
