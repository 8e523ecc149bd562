using Senparc.Weixin.MP.AdvancedAPIs.TemplateMessage;

namespace Weltenex.Saas.Share
{
    /// <summary>
    /// 订单通知模版数据对象
    /// </summary>
    public class OrderCompletionTemplateData
    {
        /// <summary>
        /// 下单账号
        /// </summary>
        public virtual TemplateDataItem character_string8 { get; set; }

        /// <summary>
        /// 下单业务类型(单据类型名称)
        /// </summary>
        public virtual TemplateDataItem thing10 { get; set; }

        /// <summary>
        /// 下单商户(租户名称)
        /// </summary>
        public virtual TemplateDataItem thing11 { get; set; }

        /// <summary>
        /// 服务说明(单据内容)
        /// </summary>
        public virtual TemplateDataItem thing16 { get; set; }

        /// <summary>
        /// 更新时间
        /// </summary>
        public virtual TemplateDataItem time18 { get; set; }
    }
}
