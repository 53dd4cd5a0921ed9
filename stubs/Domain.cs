// Stands in for Volo.Abp.Ddd.Domain.Shared: its module, which holds nothing here.
using Volo.Abp.Modularity;

namespace Volo.Abp.Domain
{
    /// <summary>
    /// The shared domain module that domain-shared modules depend on.
    /// </summary>
    public class AbpDddDomainSharedModule : AbpModule
    {
    }
}
