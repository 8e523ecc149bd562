// Stand-in for Senparc.Weixin.Cache.Redis: puts the containers' cache on Redis.
using Senparc.CO2NET.Cache;
using Senparc.CO2NET.RegisterServices;
using Senparc.Weixin.Containers;

namespace Senparc.Weixin.Cache.Redis
{
    public static class Register
    {
        /// <summary>
        /// Makes the containers keep their entries in the key-value cache, which
        /// Senparc.CO2NET.Cache.Redis.Register.UseKeyValueRedisNow has put on Redis.
        /// </summary>
        public static RegisterService UseSenparcWeixinCacheRedis(RegisterService registerService)
        {
            ContainerCache.CacheStrategy = CacheStrategyFactory.ObjectCacheStrategy;
            return registerService;
        }
    }
}
