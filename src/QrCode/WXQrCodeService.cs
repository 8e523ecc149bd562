using Weltenex.Saas.OAuth;
using Weltenex.Saas.Share;
using Senparc.Weixin.MP.AdvancedAPIs;
using System;
using Senparc.Weixin;
using Senparc.Weixin.Entities;
using System.Threading.Tasks;
using Volo.Abp.DependencyInjection;

namespace Weltenex.Saas.QrCode
{
    /// <summary>
    /// Creates official-account QR-code tickets from a request DTO, taking the token for the given
    /// service key from the auth service and copying the ticket, lifetime and URL into the response
    /// DTO.
    /// </summary>
    public class WXQrCodeService : IWXQrCodeService, ISingletonDependency
    {
        protected readonly IWXAuthService _wXAuthService;

        public WXQrCodeService(IWXAuthService wXAuthService)
        {
            _wXAuthService = wXAuthService;
        }

        /// <summary>
        /// 创建微信二维码
        /// </summary>
        public virtual async Task<WeiXinQrCodeDto> CreateQrCodeTicketAsync(CreateWeiXinQrCodeDto weiXinQr, string serviceKey = WeiXinHelp.Default)
        {
            var token = await _wXAuthService.GetWeiXinTokenAsync(serviceKey);
            // Unlike the CreateQrCode methods of the auth service, nothing here checks the expiry
            // range; the DTO values are passed to Senparc's QrCodeApi as they are.
            var qrCode = await QrCodeApi.CreateAsync(token, weiXinQr.ExpireSeconds, weiXinQr.SceneId, weiXinQr.ActionName, weiXinQr.SceneStr);
            return new WeiXinQrCodeDto
            {
                Ticket = qrCode.ticket,
                Expire_seconds = qrCode.expire_seconds,
                Url = qrCode.url
            };
        }
    }
}
