using System;

namespace Weltenex.Saas.UserNotifications
{
    /// <summary>
    /// 发送给用户的通知
    /// </summary>
    public class SendDefaultNotificationEto
    {
        /// <summary>
        /// 接收用户Id
        /// </summary>
        public virtual Guid TargetUserId { get; set; }
        /// <summary>
        /// 接收用户的租户Id
        /// </summary>
        public virtual Guid? TargetTenantId { get; set; }
        /// <summary>
        /// 数据类型，即消息类名，如OrderCompletionMsg
        /// </summary>
        public virtual string DataType { get; set; }
        /// <summary>
        /// 消息数据（JSON）
        /// </summary>
        public virtual string NotificationData { get; set; }
        /// <summary>
        /// 跳转链接
        /// </summary>
        public virtual string LinkUrl { get; set; }
    }
}
