namespace Weltenex.Saas.Share.Messages
{
    /// <summary>
    /// 审核通知
    /// </summary>
    public class AuditNotificationMsg
    {
        /// <summary>
        /// 单据号
        /// </summary>
        public virtual string BillNo { get; set; }
        /// <summary>
        /// 单据名称
        /// </summary>
        public virtual string BillName { get; set; }
        /// <summary>
        /// 制单人
        /// </summary>
        public virtual string Salesman { get; set; }
    }
}
