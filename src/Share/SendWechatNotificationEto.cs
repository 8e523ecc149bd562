using Weltenex.Saas.UserNotifications;

namespace Weltenex.Saas.Share
{
    /// <summary>
    /// 发送微信消息
    /// </summary>
    public class SendWechatNotificationEto: SendDefaultNotificationEto
    {

    }
}
