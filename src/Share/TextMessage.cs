/*
 * Incoming text message: the common message header plus its text.
 */
using System;

namespace Weltenex.Saas.Share
{
    public class TextMessage : BaseMessage
    {
        /// <summary>
        /// 留言消息文本内容
        /// </summary>
        public String Content;
    }
}
