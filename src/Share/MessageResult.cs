/*
 * Error code and message returned by a WeChat API call.
 */
namespace Weltenex.Saas.Share
{
    /// <summary>
    /// 微信返回
    /// </summary>
    public class MessageResult
    {
        public int errcode { get; set; }
        public string errmsg { get; set; }
    }
}
