using Senparc.Weixin.MP.AdvancedAPIs.TemplateMessage;

namespace Weltenex.Saas.Share
{
    /// <summary>
    /// 单据审核模版数据对象
    /// </summary>
    public class AuditNotificationTemplateData
    {
        /// <summary>
        ///  审核编号
        /// </summary>
        public virtual TemplateDataItem character_string2 { get; set; }

        /// <summary>
        /// 审核结果
        /// </summary>
        public virtual TemplateDataItem thing3 { get; set; }

        /// <summary>
        /// 审核说明
        /// </summary>
        public virtual TemplateDataItem thing5 { get; set; }
    }
}
