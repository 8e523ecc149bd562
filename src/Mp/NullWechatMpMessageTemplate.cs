/*
 * Fallback template lookup that returns null for every template type, both as a cache item and as
 * an ID, so template sends stop at the template check.
 */
using Weltenex.Saas.Share;
using Weltenex.Saas.Wechat;
using System.Threading.Tasks;
using Volo.Abp.DependencyInjection;

namespace Weltenex.Saas.Mp
{
    public class NullWechatMpMessageTemplate : IWechatMpMessageTemplate, ITransientDependency
    {
        public async Task<MsgTemplateCacheItem> GetMpMsgTemplateAsync(string templateType)
        {
            return null;
        }

        public async Task<string> GetMpMsgTemplateIdAsync(string templateType)
        {
            return null;
        }
    }
}
