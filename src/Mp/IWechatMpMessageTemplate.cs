/*
 * Looks up a WeChat MP message template by type, returning either its id or the full cached item.
 */
using System.Threading.Tasks;
using Weltenex.Saas.Wechat;

namespace Weltenex.Saas.Mp
{
    public interface IWechatMpMessageTemplate
    {
        Task<string> GetMpMsgTemplateIdAsync(string templateType);

        Task<MsgTemplateCacheItem> GetMpMsgTemplateAsync(string templateType);
    }
}
