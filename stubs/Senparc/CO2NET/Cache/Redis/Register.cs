// Stand-in for Senparc.CO2NET.Cache.Redis: switches the key-value cache to Redis.
namespace Senparc.CO2NET.Cache.Redis
{
    public static class Register
    {
        private static string _configuration;

        /// <summary>
        /// Sets the Redis connection string that UseKeyValueRedisNow connects to.
        /// </summary>
        public static void SetConfigurationOption(string redisConfigurationString)
        {
            _configuration = redisConfigurationString;
        }

        /// <summary>
        /// Connects to Redis now and makes it the key-value cache.
        /// </summary>
        public static void UseKeyValueRedisNow()
        {
            CacheStrategyFactory.ObjectCacheStrategy = new RedisObjectCacheStrategy(_configuration);
        }
    }
}
