using System;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using System.Web;
using Microsoft.Extensions.DependencyInjection;
using Newtonsoft.Json.Linq;
using Volo.Abp;
using Xunit;

namespace Weltenex.Saas
{
    /// <summary>
    /// Starts the application once, as the example does, against the WeChat API stand-in and Redis
    /// that stubs/start.sh starts; the accounts and users are the stand-in's.
    /// </summary>
    public class WeixinFixture : IAsyncLifetime
    {
        public const string MpAppId = "wx5f3a1c0e9b7d2201";
        public const string MiniAppId = "wx9c4b2e7a1d6f3302";
        public const string Follower = "oMp_follower_01";
        public const string Visitor = "oMp_visitor_02";
        public const string MiniUser = "oMini_user_01";

        public virtual IAbpApplicationWithInternalServiceProvider Application { get; private set; }

        public virtual HttpClient StandIn { get; } = new HttpClient(new HttpClientHandler { AllowAutoRedirect = false }) { BaseAddress = new Uri("http://127.0.0.1:5080") };

        public virtual T Get<T>() => Application.ServiceProvider.GetRequiredService<T>();

        public virtual async Task InitializeAsync()
        {
            Application = await AbpApplicationFactory.CreateAsync<SaasWeixinTestModule>(options => options.Configuration.BasePath = AppContext.BaseDirectory);
            await Application.InitializeAsync();
        }

        public virtual async Task DisposeAsync()
        {
            await Application.ShutdownAsync();
            Application.Dispose();
        }

        /// <summary>
        /// A code of the user's consent, from the stand-in's authorize route.
        /// </summary>
        public virtual async Task<string> GetCodeAsync(string appId, string openId)
        {
            using var response = await StandIn.GetAsync($"/connect/oauth2/authorize?appid={appId}&redirect_uri=http://localhost/callback&state=test&openid={openId}");
            return HttpUtility.ParseQueryString(response.Headers.Location.Query)["code"];
        }

        /// <summary>
        /// The messages that the user received whose JSON holds mark.
        /// </summary>
        public virtual async Task<JObject[]> GetMessagesAsync(string openId, string mark)
        {
            var messages = JArray.Parse(await StandIn.GetStringAsync($"/stand-in/messages?openid={openId}"));
            return messages.OfType<JObject>().Where(message => message.ToString().Contains(mark)).ToArray();
        }
    }
}
