using System;

namespace Weltenex.Saas.Share
{
    /// <summary>
    /// 微信的客户发送消息
    /// </summary>
    public class WxUserMessage
    {
        /// <summary>
        /// 接收方微信号
        /// </summary>
        public String touser { get; set; }
        /// <summary>
        /// 消息类型
        /// </summary>
        public String msgtype { get; set; }
        /// <summary>
        /// 文本类型
        /// </summary>
        public WxSendMessage_Text text { get; set; }
    }

    /// <summary>
    /// 发送消息Text格式数据结构
    /// </summary>
    public class WxSendMessage_Text
    {
        /// <summary>
        /// 回复的消息内容（换行：在content中能够换行，微信客户端就支持换行显示）
        /// </summary>
        public String content { get; set; }
    }
}
