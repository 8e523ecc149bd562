/*
 * Wraps WeChat official-account and mini-program calls: server signature checks, OAuth and
 * mini-program login, parametric QR codes, JS-SDK signatures, user info lookup and
 * customer-service text replies. Settings and tokens come from the injected token container by
 * service key, defaulting to the Default entry. Raw HTTP calls are built against Config.ApiMpHost
 * with the token in the query string and sent through CommonJsonSend. Calls that do not take a
 * service key always use the Default account's token.
 */
using Weltenex.Saas.Mp;
using Weltenex.Saas.Share;
using Newtonsoft.Json;
using Senparc.CO2NET.Helpers.Serializers;
using Senparc.Weixin;
using Senparc.Weixin.CommonAPIs;
using Senparc.Weixin.Entities;
using Senparc.Weixin.MP;
using Senparc.Weixin.MP.AdvancedAPIs;
using Senparc.Weixin.MP.AdvancedAPIs.OAuth;
using Senparc.Weixin.MP.Containers;
using Senparc.Weixin.MP.Entities.Request;
using Senparc.Weixin.MP.Helpers;
using Senparc.Weixin.Tencent;
using Senparc.Weixin.WxOpen.AdvancedAPIs.Sns;
using Senparc.Weixin.WxOpen.Containers;
using System;
using System.Threading.Tasks;
using Volo.Abp.DependencyInjection;

namespace Weltenex.Saas.OAuth
{
    public class WXAuthService : IWXAuthService, ISingletonDependency
    {
        public readonly IWxTokenContainer _wxTokenContainer;
        public readonly WXBizMsgCrypt WXBizMsgCrypt;

        public WXAuthService(IWxTokenContainer wxTokenContainer)
        {
            _wxTokenContainer = wxTokenContainer;
        }

        /// <summary>
        /// 验证微信平台的信息
        /// </summary>
        public virtual async Task<bool> WechatMpCheckSignature(PostModel postModel, string serviceKey = WeiXinHelp.Default)
        {
            var wechatMp = _wxTokenContainer.GetWxMp(serviceKey);
            // The check compares the request's signature, timestamp and nonce against the Token
            // configured for that service key.
            return CheckSignature.Check(postModel.Signature, postModel.Timestamp, postModel.Nonce, wechatMp.Token);
        }

        /// <summary>
        /// 微信小程序授权
        /// </summary>
        public virtual async Task<JsCode2JsonResult> WxOpenAuthorize(string code, string serviceKey = WeiXinHelp.Default)
        {
            var wechatOpen = _wxTokenContainer.GetWxOpen(serviceKey);
            try
            {
                // 通过：code 获取 openId
                var jsonResult = await SnsApi.JsCode2JsonAsync(wechatOpen.WxOpenAppId, wechatOpen.WxOpenAppSecret, code);
                SessionContainer.UpdateSession(null, jsonResult.openid, jsonResult.session_key, jsonResult.unionid);
                // A non-success errcode is turned into an exception carrying the code and message,
                // so callers never get a failed result back as a value.
                if (jsonResult.errcode != ReturnCode.请求成功)
                {
                    throw new Exception($"授权失败![{jsonResult.errcode}]{jsonResult.errmsg}");
                }
                return jsonResult;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 微信授权认证 --公众号
        /// </summary>
        public virtual async Task<OAuthUserInfo> Authorize(string code, string serviceKey = WeiXinHelp.Default)
        {
            var wechatMp = _wxTokenContainer.GetWxMp(serviceKey);
            try
            {
                // This is the web OAuth token for one user, not the account's basic access token,
                // and it also carries the user's openid.
                var accessToken = await OAuthApi.GetAccessTokenAsync(wechatMp.WeixinAppId, wechatMp.WeixinAppSecret, code);
                if (accessToken.errcode != ReturnCode.请求成功)
                {
                    throw new Exception($"授权失败![{accessToken.errcode}]{accessToken.errmsg}");
                }
                return await OAuthApi.GetUserInfoAsync(accessToken.access_token, accessToken.openid);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 二维码创建(带指定过期秒数) 场景值仅支持100000参数以内
        /// </summary>
        /// <param name="expireSeconds">过期秒数</param>
        /// <param name="sceneStr">自定义二维码渠道参数</param>
        /// <param name="IsTemporary">是否临时二维码</param>
        public async Task<QrTicket> CreateQrCode(int expireSeconds, string sceneStr, bool IsTemporary = true)
        {
            // Only 1 to 2,592,000 seconds (30 days) are accepted: 3600 passes, while 0 or
            // 2,592,001 throws; the check also applies when IsTemporary is false, and
            // expire_seconds is still sent.
            if (expireSeconds <= 0 || expireSeconds > 60 * 60 * 24 * 30)
            {
                throw new Exception("有效时间不合法");
            }
            string accessToken = await GetWeiXinTokenAsync();
            // The string overload uses the string-scene action names, the SceneType overload the
            // integer-scene ones.
            string actionName = IsTemporary ? "QR_STR_SCENE" : "QR_LIMIT_STR_SCENE";

            // The anonymous object is serialized as the JSON body of the QR-code create request.
            var json = new { expire_seconds = expireSeconds, action_name = actionName, scene = new { scene_str = sceneStr } };
            return await QrCode(json, accessToken);
        }

        /// <summary>
        /// 二维码创建(带指定过期秒数) 场景值参数 30000以上
        /// </summary>
        /// <param name="expireSeconds">过期秒数</param>
        /// <param name="sceneId">二维码场景值</param>
        /// <param name="IsTemporary">是否临时二维码</param>
        public async Task<QrTicket> CreateQrCode(int expireSeconds, SceneType sceneId, bool IsTemporary = true)
        {
            if (expireSeconds <= 0 || expireSeconds > 60 * 60 * 24 * 30)
            {
                throw new Exception("有效时间不合法");
            }
            string accessToken = await GetWeiXinTokenAsync();
            string actionName = IsTemporary ? "QR_SCENE" : "QR_LIMIT_SCENE";

            var json = new { expire_seconds = expireSeconds, action_name = actionName, scene = new { scene_id = sceneId } };
            return await QrCode(json, accessToken);
        }

        /// <summary>
        /// 获取微信验签的参数
        /// </summary>
        public async Task<JsApiSignatureDto> GetMpJsSignatureAsync(string strurl, string serviceKey = WeiXinHelp.Default)
        {
            // The signature is computed over the ticket, nonce, timestamp and URL, so the caller
            // must pass the exact page URL that will run the JS-SDK.
            var timestamp = JSSDKHelper.GetTimestamp();
            var nonceStr = JSSDKHelper.GetNoncestr();
            var wechatMp = _wxTokenContainer.GetWxMp(serviceKey);
            // Passing false asks for a cached ticket instead of forcing a new one.
            var jsapi_ticket = await JsApiTicketContainer.TryGetJsApiTicketAsync(wechatMp.WeixinAppId, wechatMp.WeixinAppSecret, false);
            var signature = JSSDKHelper.GetSignature(jsapi_ticket, nonceStr, timestamp, strurl);
            return new JsApiSignatureDto
            {
                AppId = wechatMp.WeixinAppId,
                Timestamp = timestamp,
                NonceStr = nonceStr,
                Signature = signature
            };
        }

        /// <summary>
        /// 获取微信新token
        /// </summary>
        public async Task<string> GetWeiXinTokenAsync(string serviceKey= WeiXinHelp.Default,string appId="")
        {
            // A non-empty appId takes precedence, and serviceKey is then ignored.
            if(!string.IsNullOrWhiteSpace(appId))
                return await _wxTokenContainer.GetWxAccessTokenAsync(appId);

            return await _wxTokenContainer.GetMpAccessTokenAsync(serviceKey);
        }

        /// <summary>
        /// 获取微信用户基本信息
        /// </summary>
        public async Task<WechatUserInfo> GetWechatInfo(string openId)
        {
            string accessToken = await GetWeiXinTokenAsync();
            // The openid is placed in the query string as given, and lang is fixed to zh_CN.
            string url = $"{Config.ApiMpHost}/cgi-bin/user/info?access_token={accessToken}&openid={openId}&lang=zh_CN";
            
             return await CommonJsonSend.SendAsync<WechatUserInfo>(null, url, null, CommonJsonSendType.GET);
        }
        
        /// <summary>
        /// 客户发信息回调
        /// </summary>
        public async Task<TextMessage> WxCallBack(TextMessage textMessage)
        {
            // The reply goes back to the sender with the same text they sent, as a
            // customer-service text message.
            WxUserMessage wxMessage = new WxUserMessage();
            wxMessage.text = new WxSendMessage_Text();
            wxMessage.touser = textMessage.FromUserName;
            wxMessage.msgtype = "text";
            wxMessage.text.content = textMessage.Content;
            string wxtoken = await GetWeiXinTokenAsync();

            var wxRes = await SendUserMessage(wxMessage, wxtoken);
            // The send result replaces the original text in Content, and the incoming object
            // itself is returned.
            textMessage.Content = JsonConvert.SerializeObject(wxRes);
            return textMessage;
        }

        private async Task<QrTicket> QrCode(object obj, string accessToken)
        {
            string url = $"{Config.ApiMpHost}/cgi-bin/qrcode/create?access_token={accessToken}";
            return await CommonJsonSend.SendAsync<QrTicket>(null, url, obj);
        }

        private async Task<MessageResult> SendUserMessage(object obj, string accessToken)
        {
            string url = $"{Config.ApiMpHost}/cgi-bin/message/custom/send?access_token={accessToken}";
            return await CommonJsonSend.SendAsync<MessageResult>(null, url, obj);
        }
    }
}
