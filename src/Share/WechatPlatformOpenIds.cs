using System;

namespace Weltenex.Saas.Share
{
    /// <summary>
    /// Links a platform user to the OpenId they have under one AppId. The same user has a different
    /// OpenId under each AppId.
    /// </summary>
    public class WechatPlatformOpenIds
    {
        /// <summary>
        /// 用户Id
        /// </summary>
        public virtual Guid UseId { get; set; }
        /// <summary>
        /// 公众号AppId/小程序AppId
        /// </summary>
        public virtual string AppId { get; set; }
        /// <summary>
        /// 公众号OpenId/小程序OpenId
        /// </summary>
        public virtual string OpenId { get; set; }
        /// <summary>
        /// UnionId
        /// </summary>
        public virtual string UnionId { get; set; }
    }
}
