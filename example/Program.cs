using System;
using System.Threading.Tasks;
using Microsoft.Extensions.DependencyInjection;
using Volo.Abp;
using Weltenex.Saas.OAuth;

namespace Weltenex.Saas.Example
{
    /// <summary>
    /// Hosts SaasWeixinModule, gets the Default account's access token and a temporary QR-code
    /// ticket, prints both and shuts down.
    /// </summary>
    public class Program
    {
        public static async Task<int> Main()
        {
            // appsettings.json is read beside the program, wherever it is started from.
            using var application = await AbpApplicationFactory.CreateAsync<SaasWeixinModule>(options => options.Configuration.BasePath = AppContext.BaseDirectory);
            await application.InitializeAsync();
            try
            {
                var wxAuthService = application.ServiceProvider.GetRequiredService<IWXAuthService>();
                Console.WriteLine($"access token: {await wxAuthService.GetWeiXinTokenAsync()}");
                var qrTicket = await wxAuthService.CreateQrCode(600, "example");
                Console.WriteLine($"QR-code ticket: {qrTicket.ticket} (expire_seconds {qrTicket.expire_seconds}, url {qrTicket.url})");
                return 0;
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine($"failed: {ex.Message}");
                return 1;
            }
            finally
            {
                await application.ShutdownAsync();
            }
        }
    }
}
