using Senparc.Weixin.MP.AdvancedAPIs.TemplateMessage;

namespace Weltenex.Saas.Share
{
    /// <summary>
    /// 单据审批模版数据对象
    /// </summary>
    public class BusinessBillApproveTemplateData
    {
        /// <summary>
        /// 审批项目
        /// </summary>
        public TemplateDataItem thing5 { get; set; }

        /// <summary>
        /// 业务类型
        /// </summary>
        public TemplateDataItem thing4 { get; set; }

        /// <summary>
        /// 流程状态
        /// </summary>
        public TemplateDataItem thing13 { get; set; }

        /// <summary>
        /// 更新时间
        /// </summary>       
        public TemplateDataItem time6 { get; set; }
    }
}
