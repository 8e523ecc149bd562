namespace Weltenex.Saas.Share
{
    /// <summary>
    /// Expire_seconds stays at 0 for permanent codes.
    /// </summary>
    public class WeiXinQrCodeDto
    {
        /// <summary>
        /// 获取的二维码ticket，后续可用于获取二维码图片
        /// </summary>
        public virtual string Ticket { get; set; }
        /// <summary>
        /// 该二维码有效时间，以秒为单位
        /// </summary>
        public virtual int Expire_seconds { get; set; }
        /// <summary>
        /// 二维码图片解析后的地址，开发者可根据该地址自行生成需要的二维码图片
        /// </summary>
        public virtual string Url { get; set; }
    }
}
