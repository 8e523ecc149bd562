/*
 * Holds the values for a WeChat template message sent through Senparc's template message API, with
 * one TemplateDataItem per template field.
 */
namespace Weltenex.Saas.Share
{
    using Senparc.Weixin.MP.AdvancedAPIs.TemplateMessage;

    public class AuditResultTemplateData
    {
        public virtual TemplateDataItem character_string2 { get; set; }

        public virtual TemplateDataItem thing6 { get; set; }

        public virtual TemplateDataItem thing5 { get; set; }
        public virtual TemplateDataItem const3 { get; set; }
    }
}
