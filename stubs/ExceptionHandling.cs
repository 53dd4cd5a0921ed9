// Stands in for Volo.Abp.ExceptionHandling: the converter of exceptions to localized error infos.
using System;
using System.Collections;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Localization;
using Microsoft.Extensions.Options;
using Volo.Abp.AspNetCore.ExceptionHandling;
using Volo.Abp.ExceptionHandling;
using Volo.Abp.Localization;
using Volo.Abp.Localization.ExceptionHandling;
using Volo.Abp.Modularity;

namespace Volo.Abp.AspNetCore.ExceptionHandling
{
    /// <summary>
    /// The error sent back for an exception.
    /// </summary>
    public class RemoteServiceErrorInfo
    {
        public string Code { get; set; }

        public string Message { get; set; }
    }

    /// <summary>
    /// Converts an exception to the error sent back for it.
    /// </summary>
    public interface IExceptionToErrorInfoConverter
    {
        RemoteServiceErrorInfo Convert(Exception exception);
    }

    /// <summary>
    /// Localizes an error code whose namespace is mapped, filling each {key} from the exception's data.
    /// </summary>
    public class DefaultExceptionToErrorInfoConverter : IExceptionToErrorInfoConverter
    {
        private readonly AbpExceptionLocalizationOptions _options;
        private readonly IStringLocalizerFactory _localizerFactory;

        public DefaultExceptionToErrorInfoConverter(IOptions<AbpExceptionLocalizationOptions> options, IStringLocalizerFactory localizerFactory)
        {
            _options = options.Value;
            _localizerFactory = localizerFactory;
        }

        public RemoteServiceErrorInfo Convert(Exception exception)
        {
            var code = (exception as IHasErrorCode)?.Code;
            var message = exception.Message;
            var parts = code?.Split(':');
            if (parts?.Length > 1 && _options.ErrorCodeNamespaceMappings.TryGetValue(parts[0], out var resourceType))
            {
                var text = _localizerFactory.Create(resourceType)[code];
                if (!text.ResourceNotFound)
                {
                    message = text.Value;
                    foreach (DictionaryEntry entry in exception.Data)
                    {
                        message = message.Replace("{" + entry.Key + "}", entry.Value?.ToString());
                    }
                }
            }
            return new RemoteServiceErrorInfo { Code = code, Message = message };
        }
    }
}

namespace Volo.Abp.ExceptionHandling
{
    /// <summary>
    /// Registers the exception converter.
    /// </summary>
    [DependsOn(typeof(AbpLocalizationModule))]
    public class AbpExceptionHandlingModule : AbpModule
    {
        public override void ConfigureServices(ServiceConfigurationContext context)
        {
            context.Services.AddTransient<IExceptionToErrorInfoConverter, DefaultExceptionToErrorInfoConverter>();
        }
    }
}
