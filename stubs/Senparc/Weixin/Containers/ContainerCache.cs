// Stand-in for Senparc.Weixin: where the containers keep tokens, tickets and sessions.
using System;
using Senparc.CO2NET.Cache;
using Senparc.CO2NET.Helpers.Serializers;

namespace Senparc.Weixin.Containers
{
    public static class ContainerCache
    {
        /// <summary>
        /// Process memory until Senparc.Weixin.Cache.Redis.Register.UseSenparcWeixinCacheRedis is called.
        /// </summary>
        public static IBaseObjectCacheStrategy CacheStrategy { get; set; } = new LocalObjectCacheStrategy();

        public static T Get<T>(string key)
        {
            var json = CacheStrategy.Get("SenparcWeixin:" + key);
            return json == null ? default : SerializerHelper.GetObject<T>(json);
        }

        public static void Set(string key, object value, TimeSpan expiry)
        {
            CacheStrategy.Set("SenparcWeixin:" + key, SerializerHelper.GetJsonString(value), expiry);
        }
    }
}
