/*
 * Replaces the host's IWechatMpMessageTemplate with a singleton dictionary of templates keyed by
 * data type. Tests register templates in it, and the notification handler looks them up through
 * it.
 */
using System.Collections.Concurrent;
using System.Threading.Tasks;
using Volo.Abp.DependencyInjection;
using Weltenex.Saas.Mp;
using Weltenex.Saas.Wechat;

namespace Weltenex.Saas
{
    /// <summary>
    /// The host's templates, by data type.
    /// </summary>
    [Dependency(ReplaceServices = true)]
    [ExposeServices(typeof(IWechatMpMessageTemplate), typeof(InMemoryWechatMpMessageTemplate))]
    public class InMemoryWechatMpMessageTemplate : IWechatMpMessageTemplate, ISingletonDependency
    {
        /// <summary>
        /// Keys use the default string comparer, so the lookup is ordinal and case-sensitive:
        /// "auditNotificationMsg" would not find "AuditNotificationMsg".
        /// </summary>
        public virtual ConcurrentDictionary<string, MsgTemplateCacheItem> Templates { get; } = new ConcurrentDictionary<string, MsgTemplateCacheItem>();

        public virtual Task<MsgTemplateCacheItem> GetMpMsgTemplateAsync(string templateType)
        {
            return Task.FromResult(Templates.TryGetValue(templateType, out var template) ? template : null);
        }

        public virtual async Task<string> GetMpMsgTemplateIdAsync(string templateType)
        {
            // An unknown type gives a null template and therefore a null id through ?. rather than
            // throwing.
            return (await GetMpMsgTemplateAsync(templateType))?.TemplateId;
        }
    }
}
