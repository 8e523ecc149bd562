using Volo.Abp.Modularity;

namespace Weltenex.Saas
{
    /// <summary>
    /// The tests' host: the module, with the host's two stores replaced by the in-memory ones here.
    /// </summary>
    [DependsOn(typeof(SaasWeixinModule))]
    public class SaasWeixinTestModule : AbpModule
    {
    }
}
