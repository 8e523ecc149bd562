/*
 * Replaces the host's IUserProviderKeyService with a singleton that tests fill directly, so the
 * module reads openid bindings from memory instead of the host's store.
 */
using System;
using System.Collections.Concurrent;
using System.Threading.Tasks;
using Volo.Abp.DependencyInjection;
using Weltenex.Saas.Mp;
using Weltenex.Saas.Share;

namespace Weltenex.Saas
{
    /// <summary>
    /// The host's user → openid bindings, by AppId and user.
    /// </summary>
    [Dependency(ReplaceServices = true)]
    [ExposeServices(typeof(IUserProviderKeyService), typeof(InMemoryUserProviderKeyService))]
    public class InMemoryUserProviderKeyService : IUserProviderKeyService, ISingletonDependency
    {
        /// <summary>
        /// The key is the (AppId, UserId) pair only. Because the lookup ignores tenantId, a binding
        /// answers for every tenant.
        /// </summary>
        public virtual ConcurrentDictionary<(string AppId, Guid UserId), WechatPlatformOpenIds> Bindings { get; } = new ConcurrentDictionary<(string AppId, Guid UserId), WechatPlatformOpenIds>();

        public virtual Task<WechatPlatformOpenIds> GetProviderUserKeyAsync(string appid, Guid userId, Guid? tenantId = null)
        {
            // An unbound pair yields null rather than an exception. The notification tests rely on
            // this for a user with no binding.
            return Task.FromResult(Bindings.TryGetValue((appid, userId), out var binding) ? binding : null);
        }
    }
}
