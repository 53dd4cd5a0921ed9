/*
 * Checks, through an initialized application, that the Company business exceptions convert to
 * their error codes with texts whose {name} placeholder is filled. It also checks that the Company
 * localizer gives English texts, formats arguments and flags keys it cannot find. Each test builds
 * and initializes its own application before resolving services from it.
 */
using System.Globalization;
using System.Linq;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Localization;
using Microsoft.Extensions.Logging;
using Volo.Abp;
using Volo.Abp.AspNetCore.ExceptionHandling;
using QuaviNia.XTime.Company.Example;
using QuaviNia.XTime.Company.Exceptions;
using QuaviNia.XTime.Company.Localization;
using Xunit;

namespace QuaviNia.XTime.Company.Tests
{
    public class CompanyDomainSharedTests
    {
        [Fact]
        public void EachExceptionConvertsToItsCodeAndEnglishTextWithItsName()
        {
            using var application = AbpApplicationFactory.Create<CompanyExampleModule>();
            application.Initialize();
            var converter = application.ServiceProvider.GetRequiredService<IExceptionToErrorInfoConverter>();
            var cases = new (BusinessException Exception, string Code)[]
            {
                (new ParameterTypeErrorException("N1"), "Company:00001"),
                (new ParameterValueErrorException("N2"), "Company:00002"),
                (new DataNotExistsErrorException("N3"), "Company:00003"),
                (new CodeAlreadyExistsErrorException("N4"), "Company:00004"),
                (new DataAlreadyExistsErrorException("N5"), "Company:00005"),
                (new OrderBuyLimitErrorException("N6"), "Company:00006"),
                (new PermissionExceededErrorException("N7"), "Company:00007"),
                (new PasswordErrorException("N8"), "Company:00008"),
            };
            var infos = cases.Select(item => converter.Convert(item.Exception)).ToList();
            for (var i = 0; i < cases.Length; i++)
            {
                Assert.Equal(cases[i].Code, infos[i].Code);
                // Case i carries the name N(i+1), so index 2 holds N3. The converter replaces each
                // {key} in the text with the matching entry of the exception's Data.
                Assert.Contains("N" + (i + 1), infos[i].Message);
                Assert.DoesNotContain("{name}", infos[i].Message);
                Assert.Equal(LogLevel.Warning, cases[i].Exception.LogLevel);
            }
            // Distinct messages show that no two codes share one text.
            Assert.Equal(cases.Length, infos.Select(info => info.Message).Distinct().Count());
        }

        [Fact]
        public void LocalizerGivesEnglishCompanyTextsAndFallsBackToValidationTexts()
        {
            using var application = AbpApplicationFactory.Create<CompanyExampleModule>();
            application.Initialize();
            // The lookup tries the UI culture before the resource's default culture, so the
            // English assertions depend on that fallback.
            CultureInfo.CurrentUICulture = new CultureInfo("zh-CN");
            var localizer = application.ServiceProvider.GetRequiredService<IStringLocalizer<CompanyResource>>();

            Assert.Equal("Data {name} does not exist.", localizer[CompanyErrorCodes.DataNotExistsError].Value);
            // The indexer looks the key up, then string.Format puts Code into {0}.
            // ResourceNotFound is carried over from the lookup.
            var required = localizer["The {0} field is required.", "Code"];
            Assert.Equal("The Code field is required.", required.Value);
            Assert.False(required.ResourceNotFound);
            // A key found in no resource or base type comes back as its own name, flagged as not
            // found.
            Assert.True(localizer["Company:99999"].ResourceNotFound);
        }
    }
}
