using Senparc.Weixin.MP;

namespace Weltenex.Saas.Share
{
    /// <summary>
    /// 创建微信二维码请求类
    /// </summary>
    public class CreateWeiXinQrCodeDto
    {
        /// <summary>
        /// 该二维码有效时间，以秒为单位
        /// </summary>
        public virtual int ExpireSeconds { get; set; }
        /// <summary>
        /// 场景值ID，临时二维码时为32位非0整型，永久二维码时最大值为100000（目前参数只支持1--100000）
        /// </summary>
        public virtual int SceneId { get; set; }
        /// <summary>
        /// 二维码的类型
        /// </summary>
        public virtual QrCode_ActionName ActionName { get; set; }
        /// <summary>
        ///  场景值ID（字符串形式的ID），字符串类型，长度限制为1到64
        /// </summary>
        public virtual string SceneStr { get; set; }
    }
}
