// Stand-in for Senparc.CO2NET: the cache in process memory, in force until Redis is switched on.
using System;
using System.Collections.Concurrent;

namespace Senparc.CO2NET.Cache
{
    public class LocalObjectCacheStrategy : IBaseObjectCacheStrategy
    {
        protected readonly ConcurrentDictionary<string, (string Value, DateTime? ExpiresAt)> Items = new ConcurrentDictionary<string, (string Value, DateTime? ExpiresAt)>();

        public virtual string Get(string key)
        {
            if (Items.TryGetValue(key, out var item) && (item.ExpiresAt == null || item.ExpiresAt > DateTime.UtcNow))
            {
                return item.Value;
            }
            return null;
        }

        public virtual void Set(string key, string value, TimeSpan? expiry)
        {
            Items[key] = (value, expiry == null ? null : DateTime.UtcNow + expiry);
        }
    }
}
