using System;
using System.Xml.Serialization;

namespace Weltenex.Saas.Share
{
    /// <summary>
    /// The XML serializer maps these public fields by name, so renaming one stops it from being
    /// filled.
    /// </summary>
    public class BaseMessage
    {
        /// <summary>
        /// 接收方微信号
        /// </summary>
        public String ToUserName;
        /// <summary>
        /// 发送方微信号
        /// </summary>
        public String FromUserName;
        /// <summary>
        /// 消息创建时间
        /// </summary>
        public Int32 CreateTime;
        /// <summary>
        /// 消息类型
        /// </summary>
        public String MsgType;
        /// <summary>
        /// 事件类型用小写，如subscribe
        /// </summary>
        public String Event;
        /// <summary>
        /// 事件KEY值，qrscene_为前缀，后面为二维码的参数值
        /// </summary>
        public String EventKey;

        /// <summary>
        /// 二维码的ticket，可用来换取二维码图片
        /// </summary>
        public String Ticket;
    }
}
