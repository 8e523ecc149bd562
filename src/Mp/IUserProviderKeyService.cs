using System;
using System.Threading.Tasks;
using Weltenex.Saas.Share;

namespace Weltenex.Saas.Mp
{
    /// <summary>
    /// Maps a platform user to the WeChat ids that user has under a given app.
    /// </summary>
    public interface IUserProviderKeyService {

        /// <summary>
        /// 获取用户对应的 平台级的关键Id
        /// </summary>
        /// <param name="appid"></param>
        /// <param name="userId"></param>
        /// <param name="tenantId"></param>
        /// <returns></returns>
        Task<WechatPlatformOpenIds> GetProviderUserKeyAsync(string appid , Guid userId , Guid? tenantId = null);
        
    }
}
