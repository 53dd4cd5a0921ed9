using System;
using System.Linq;
using Microsoft.Extensions.DependencyInjection;
using Volo.Abp;
using Volo.Abp.AspNetCore.ExceptionHandling;
using Volo.Abp.ExceptionHandling;
using Volo.Abp.Modularity;

namespace QuaviNia.XTime.Company.Example
{
    /// <summary>
    /// An application's module: the Company module beside ABP's exception converter.
    /// </summary>
    [DependsOn(typeof(CompanyDomainSharedModule), typeof(AbpExceptionHandlingModule))]
    public class CompanyExampleModule : AbpModule
    {
    }

    /// <summary>
    /// Prints each business exception of the module, converted for the name given as the first argument.
    /// </summary>
    public static class Program
    {
        public static void Main(string[] args)
        {
            using var application = AbpApplicationFactory.Create<CompanyExampleModule>();
            application.Initialize();
            var converter = application.ServiceProvider.GetRequiredService<IExceptionToErrorInfoConverter>();
            var name = args.Length > 0 ? args[0] : "";
            var exceptions = typeof(CompanyDomainSharedModule).Assembly.GetTypes()
                .Where(type => type.IsSubclassOf(typeof(BusinessException)))
                .Select(type => (BusinessException)Activator.CreateInstance(type, name))
                .OrderBy(exception => exception.Code);
            foreach (var exception in exceptions)
            {
                var info = converter.Convert(exception);
                Console.WriteLine($"{info.Code} {exception.LogLevel} {info.Message}");
            }
        }
    }
}
