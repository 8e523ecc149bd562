using System;

namespace Weltenex.Saas.Share.Messages
{
    /// <summary>
    /// 订单成交信息
    /// </summary>
    public class OrderCompletionMsg
    {
        /// <summary>
        /// 订单编号
        /// </summary>
        public virtual string OrderNo { get; set; }
        /// <summary>
        /// 商品名称
        /// </summary>
        public virtual string BusinessName { get; set; }
        /// <summary>
        /// 客户
        /// </summary>
        public virtual string OrderCustomers { get; set; }
        /// <summary>
        /// 销售员
        /// </summary>
        public virtual string Salesman { get; set; }
        /// <summary>
        /// 成交时间
        /// </summary>
        public virtual DateTime CompletionTime { get; set; }
    }
}
