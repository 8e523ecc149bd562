// Stand-in for Senparc.CO2NET: holds the key-value cache that is in force.
namespace Senparc.CO2NET.Cache
{
    public static class CacheStrategyFactory
    {
        /// <summary>
        /// Process memory until Senparc.CO2NET.Cache.Redis.Register.UseKeyValueRedisNow() is called.
        /// </summary>
        public static IBaseObjectCacheStrategy ObjectCacheStrategy { get; set; } = new LocalObjectCacheStrategy();
    }
}
