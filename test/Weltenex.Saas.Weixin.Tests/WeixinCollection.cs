using Xunit;

namespace Weltenex.Saas
{
    /// <summary>
    /// The tests share one application, since the Senparc settings and containers are static.
    /// </summary>
    [CollectionDefinition("Weixin")]
    public class WeixinCollection : ICollectionFixture<WeixinFixture>
    {
    }
}
