/*
 * Configures the Company shared-domain module on top of ABP validation and DDD shared modules. It
 * embeds this assembly's files into the virtual file system and registers CompanyResource with
 * English as default, validation texts as base, and JSON under /Localization/Company. It then
 * links the Company error-code prefix to that resource.
 */
using Volo.Abp.Localization;
using Volo.Abp.Localization.ExceptionHandling;
using Volo.Abp.Modularity;
using Volo.Abp.Validation;
using Volo.Abp.Validation.Localization;
using Volo.Abp.VirtualFileSystem;
using QuaviNia.XTime.Company.Localization;

namespace QuaviNia.XTime.Company
{
    [DependsOn(
      typeof(AbpValidationModule),
      typeof(Volo.Abp.Domain.AbpDddDomainSharedModule)
    )]
    public class CompanyDomainSharedModule : AbpModule
    {
        public override void ConfigureServices(ServiceConfigurationContext context)
        {
            Configure<AbpVirtualFileSystemOptions>(options =>
            {
                // AddVirtualJson reads from the virtual file system, so these embedded files must
                // be registered for the JSON texts to be found.
                options.FileSets.AddEmbedded<CompanyDomainSharedModule>();
            });

            Configure<AbpLocalizationOptions>(options =>
            {
                options.Resources
                    .Add<CompanyResource>("en")
                    .AddBaseTypes(typeof(AbpValidationResource))
                    .AddVirtualJson("/Localization/Company");

            });

            Configure<AbpExceptionLocalizationOptions>(options =>
            {
                // Codes such as Company:00004 from CompanyErrorCodes get their message text from
                // CompanyResource through this mapping.
                options.MapCodeNamespace("Company", typeof(CompanyResource));
            });
        }
    }
}
