namespace Weltenex.Saas.Share
{
    /// <summary>
    /// 微信Api签名响应类
    /// </summary>
    public class JsApiSignatureDto
    {
        /// <summary>
        /// 微信签名
        /// </summary>
        public virtual string Signature { get; set; }
        /// <summary>
        /// 随机字符串
        /// </summary>
        public virtual string NonceStr { get; set; }
        /// <summary>
        /// 微信公众平台AppID
        /// </summary>
        public virtual string AppId { get; set; }
        /// <summary>
        /// 时间戳
        /// </summary>
        public virtual string Timestamp { get; set; }
    }
}
