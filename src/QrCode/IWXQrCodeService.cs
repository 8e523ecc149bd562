/*
 * Creates a WeChat QR code ticket from a request DTO, for the account named by the service key.
 */
using System.Threading.Tasks;
using Weltenex.Saas.Share;

namespace Weltenex.Saas.QrCode
{
    public interface IWXQrCodeService
    {
        Task<WeiXinQrCodeDto> CreateQrCodeTicketAsync(CreateWeiXinQrCodeDto weiXinQr, string serviceKey = WeiXinHelp.Default);
    }
}
