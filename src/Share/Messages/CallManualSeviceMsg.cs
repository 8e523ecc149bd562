using System;

namespace Weltenex.Saas.Share.Messages
{
    /// <summary>
    /// 呼叫人工服务
    /// </summary>
    public class CallManualSeviceMsg
    {
        /// <summary>
        /// 服务项目
        /// </summary>
        public virtual string ServiceItem { get; set; }
        /// <summary>
        /// 下单时间
        /// </summary>
        public virtual DateTime OrderTime { get; set; }

    }
}
