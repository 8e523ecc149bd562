namespace Weltenex.Saas.Share
{
    /// <summary>
    /// The property names match the user/info JSON keys without case sensitivity. Subscribe is 0
    /// when the user does not follow the account, and then most other fields come back empty.
    /// </summary>
    public class WechatUserInfo
    {
        /// <summary>
        /// 是否关注公众号（0 未关注 1 已经关注）
        /// </summary>
        public virtual int Subscribe { get; set; }
        /// <summary>
        /// 用户的唯一标识
        /// </summary>
        public virtual string Openid { get; set; }
        /// <summary>
        /// 用户微信昵称
        /// </summary>
        public virtual string Nickname { get; set; }
        /// <summary>
        /// 用户微信性别
        /// </summary>
        public virtual int Sex { get; set; }
        /// <summary>
        /// 用户所在国家
        /// </summary>
        public virtual string Country { get; set; }
        /// <summary>
        /// 用户所在省
        /// </summary>
        public virtual string Province { get; set; }
        /// <summary>
        /// 用户所在城市
        /// </summary>
        public virtual string City { get; set; }
        /// <summary>
        /// 语言
        /// </summary>
        public virtual string Language { get; set; }
        /// <summary>
        /// 头像
        /// </summary>
        public virtual string Headimgurl { get; set; }
        /// <summary>
        /// 关注时间
        /// </summary>
        public virtual string Subscribe_time { get; set; }
        /// <summary>
        /// 和开放平台关联的UnionId
        /// </summary>
        public virtual string Unionid { get; set; }
    }
}
