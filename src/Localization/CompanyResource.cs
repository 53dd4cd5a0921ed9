/*
 * Empty marker type naming the Company localization resource that the module registers.
 */
using Volo.Abp.Localization;

namespace QuaviNia.XTime.Company.Localization
{
    [LocalizationResourceName("Company")]
    public class CompanyResource
    {
    }
}
