using System;

namespace Weltenex.Saas.Share
{
    [Serializable]
    public class MsgTemplateItem
    {
        /// <summary>
        /// Marked Serializable so that instances can be stored as cache values.
        /// </summary>
        public virtual string TemplateId { get; set; }
        public virtual string TemplateType { get; set; }
    }
}
