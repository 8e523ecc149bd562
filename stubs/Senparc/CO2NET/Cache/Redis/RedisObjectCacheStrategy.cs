// Stand-in for Senparc.CO2NET.Cache.Redis: the key-value cache on Redis, through StackExchange.Redis.
using System;
using StackExchange.Redis;

namespace Senparc.CO2NET.Cache.Redis
{
    public class RedisObjectCacheStrategy : IBaseObjectCacheStrategy
    {
        protected readonly IDatabase Database;

        public RedisObjectCacheStrategy(string configuration)
        {
            Database = ConnectionMultiplexer.Connect(configuration).GetDatabase();
        }

        public virtual string Get(string key)
        {
            return Database.StringGet(key);
        }

        public virtual void Set(string key, string value, TimeSpan? expiry)
        {
            Database.StringSet(key, value, expiry, When.Always);
        }
    }
}
