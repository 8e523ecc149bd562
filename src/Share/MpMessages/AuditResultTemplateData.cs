using Senparc.Weixin.MP.AdvancedAPIs.TemplateMessage;

namespace Weltenex.Saas.Share.MpMessages
{
    /// <summary>
    /// 审核结果提醒 模版数据对象
    /// </summary>
    public class AuditResultTemplateData
    {
        /// <summary>
        /// 审核编号
        /// </summary>
        public virtual TemplateDataItem character_string2 { get; set; }

        /// <summary>
        /// 审批流程 名称
        /// </summary>
        public virtual TemplateDataItem thing6 { get; set; }

        /// <summary>
        /// 审核结果
        /// </summary>
        public virtual TemplateDataItem thing5 { get; set; }

        /// <summary>
        /// 审核状态
        /// </summary>
        public virtual TemplateDataItem const3 { get; set; }
    }
}
