using System;

namespace Weltenex.Saas.Share.Messages
{
    /// <summary>
    /// 业务单据审批
    /// </summary>
    public class BusinessBillApproveMsg
    {
        /// <summary>
        /// 发布人
        /// </summary>
        public virtual string Publisher { get; set; }
        /// <summary>
        /// 任务名称
        /// </summary>
        public virtual string TaskName { get; set; }
        /// <summary>
        /// 业务部门
        /// </summary>
        public virtual string BusinessDepartment { get; set; }
        /// <summary>
        /// 发布时间
        /// </summary>
        public virtual DateTime PublishTime { get; set; }
    }
}
