/*
 * Template lookup result: the WeChat template ID, its type, and an optional mini-program settings
 * key for the jump.
 */
using System;

namespace Weltenex.Saas.Wechat
{
    [Serializable]
    public class MsgTemplateCacheItem
    {
        public virtual string TemplateId { get; set; }
        public virtual string TemplateType { get; set; }
        /// <summary>
        /// 消息跳转的小程序配置名称（为空时不跳转小程序）
        /// </summary>
        public virtual string LinkMiniProgram { get; set; }
    }
}
