using Senparc.Weixin.MP.AdvancedAPIs.TemplateMessage;

namespace Weltenex.Saas.Share
{
    /// <summary>
    /// 人工客服模版数据对象
    /// </summary>
    public class CallManualSeviceTemplateData
    {
        /// <summary>
        /// 请求时间
        /// </summary>
        public virtual TemplateDataItem time5 { get; set; }

        /// <summary>
        /// 会话主题
        /// </summary>
        public virtual TemplateDataItem thing3 { get; set; }
    }
}
