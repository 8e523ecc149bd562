// Stand-in for Senparc.CO2NET: a key-value cache of JSON strings.
using System;

namespace Senparc.CO2NET.Cache
{
    public interface IBaseObjectCacheStrategy
    {
        /// <summary>
        /// The value stored under key, or null when there is none or it has expired.
        /// </summary>
        string Get(string key);

        /// <summary>
        /// Stores value under key until expiry has passed (null: no expiry).
        /// </summary>
        void Set(string key, string value, TimeSpan? expiry);
    }
}
