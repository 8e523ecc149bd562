/*
 * Fallback binding lookup that returns null for every user, so callers such as the notification
 * handler treat each user as unbound and skip sending.
 */
using Weltenex.Saas.Share;
using System;
using System.Threading.Tasks;
using Volo.Abp.DependencyInjection;

namespace Weltenex.Saas.Mp
{
    /// <summary>
    /// 默认用户微信关联Key实现
    /// </summary>
    public class NullUserProviderKeyService : IUserProviderKeyService, ITransientDependency
    {
        /// <summary>
        /// 获取用户微信关联Key
        /// </summary>
        public async Task<WechatPlatformOpenIds> GetProviderUserKeyAsync(string appid, Guid userId, Guid? tenantId = null)
        {
            return null;
        }
    }
}
