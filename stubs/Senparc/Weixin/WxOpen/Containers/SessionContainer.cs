// Stand-in for Senparc.Weixin.WxOpen: the mini-program users' sessions.
using System;
using Senparc.Weixin.Containers;

namespace Senparc.Weixin.WxOpen.Containers
{
    public static class SessionContainer
    {
        // How long a session is kept.
        private static readonly TimeSpan SessionExpiry = TimeSpan.FromDays(2);

        /// <summary>
        /// Stores the session under key, or under a new key when key is null, and returns it.
        /// </summary>
        public static SessionBag UpdateSession(string key, string openId, string sessionKey, string unionId)
        {
            var bag = new SessionBag { Key = key ?? Guid.NewGuid().ToString("N"), OpenId = openId, SessionKey = sessionKey, UnionId = unionId };
            ContainerCache.Set("WxOpenSession:" + bag.Key, bag, SessionExpiry);
            return bag;
        }
    }
}
