// Stands in for Volo.Abp.Validation: its module and its localization resource.
using Volo.Abp.Localization;
using Volo.Abp.Modularity;
using Volo.Abp.Validation.Localization;
using Volo.Abp.VirtualFileSystem;

namespace Volo.Abp.Validation
{
    /// <summary>
    /// Registers the validation texts embedded under /Localization/Validation.
    /// </summary>
    [DependsOn(typeof(AbpLocalizationModule))]
    public class AbpValidationModule : AbpModule
    {
        public override void ConfigureServices(ServiceConfigurationContext context)
        {
            Configure<AbpVirtualFileSystemOptions>(options => options.FileSets.AddEmbedded<AbpValidationModule>());
            Configure<AbpLocalizationOptions>(options =>
                options.Resources.Add<AbpValidationResource>("en").AddVirtualJson("/Localization/Validation"));
        }
    }
}

namespace Volo.Abp.Validation.Localization
{
    /// <summary>
    /// The validation texts.
    /// </summary>
    [LocalizationResourceName("AbpValidation")]
    public class AbpValidationResource
    {
    }
}
