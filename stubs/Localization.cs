// Stands in for Volo.Abp.Localization: resources read from JSON files of the virtual file system.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.Json;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Localization;
using Microsoft.Extensions.Options;
using Volo.Abp.Modularity;
using Volo.Abp.VirtualFileSystem;

namespace Volo.Abp.Localization
{
    /// <summary>
    /// Names a localization resource.
    /// </summary>
    public class LocalizationResourceNameAttribute : Attribute
    {
        public LocalizationResourceNameAttribute(string name)
        {
        }
    }

    /// <summary>
    /// The localization resources, by their type.
    /// </summary>
    public class AbpLocalizationOptions
    {
        public LocalizationResourceDictionary Resources { get; } = new LocalizationResourceDictionary();
    }

    /// <summary>
    /// Resources by their type.
    /// </summary>
    public class LocalizationResourceDictionary : Dictionary<Type, LocalizationResource>
    {
        public LocalizationResource Add<TResource>(string defaultCulture)
        {
            return this[typeof(TResource)] = new LocalizationResource(defaultCulture);
        }
    }

    /// <summary>
    /// A resource: its default culture, the resources it falls back to and its JSON folders.
    /// </summary>
    public class LocalizationResource
    {
        public LocalizationResource(string defaultCulture)
        {
            DefaultCulture = defaultCulture;
        }

        public string DefaultCulture { get; }

        public List<Type> BaseTypes { get; } = new List<Type>();

        public List<string> VirtualPaths { get; } = new List<string>();

        public LocalizationResource AddBaseTypes(params Type[] types)
        {
            BaseTypes.AddRange(types);
            return this;
        }

        public LocalizationResource AddVirtualJson(string virtualPath)
        {
            VirtualPaths.Add(virtualPath);
            return this;
        }
    }

    /// <summary>
    /// Makes the localizers of the resources in <see cref="AbpLocalizationOptions"/>.
    /// </summary>
    public class JsonStringLocalizerFactory : IStringLocalizerFactory
    {
        private readonly AbpLocalizationOptions _localization;
        private readonly AbpVirtualFileSystemOptions _files;
        private readonly ConcurrentDictionary<Type, JsonElement[]> _json = new();

        public JsonStringLocalizerFactory(IOptions<AbpLocalizationOptions> localization, IOptions<AbpVirtualFileSystemOptions> files)
        {
            _localization = localization.Value;
            _files = files.Value;
        }

        public IStringLocalizer Create(Type resourceSource)
        {
            return new JsonStringLocalizer(this, resourceSource);
        }

        public IStringLocalizer Create(string baseName, string location)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// The text of <paramref name="name"/> for the UI culture, else the default culture, else from each base type.
        /// </summary>
        public string Find(Type resourceType, string name)
        {
            var resource = _localization.Resources[resourceType];
            var files = _json.GetOrAdd(resourceType, _ => (
                from provider in _files.FileSets
                from path in resource.VirtualPaths
                from file in provider.GetDirectoryContents(path)
                select JsonDocument.Parse(file.CreateReadStream(), new JsonDocumentOptions { CommentHandling = JsonCommentHandling.Skip }).RootElement).ToArray());
            foreach (var culture in new[] { CultureInfo.CurrentUICulture.Name, resource.DefaultCulture })
            {
                foreach (var json in files)
                {
                    if (json.GetProperty("culture").GetString() == culture && json.GetProperty("texts").TryGetProperty(name, out var text))
                    {
                        return text.GetString();
                    }
                }
            }
            return resource.BaseTypes.Select(baseType => Find(baseType, name)).FirstOrDefault(text => text != null);
        }
    }

    /// <summary>
    /// The texts of one resource; a key found nowhere comes back as its own name.
    /// </summary>
    public class JsonStringLocalizer : IStringLocalizer
    {
        private readonly JsonStringLocalizerFactory _factory;
        private readonly Type _resourceType;

        public JsonStringLocalizer(JsonStringLocalizerFactory factory, Type resourceType)
        {
            _factory = factory;
            _resourceType = resourceType;
        }

        public LocalizedString this[string name]
        {
            get
            {
                var value = _factory.Find(_resourceType, name);
                return new LocalizedString(name, value ?? name, value == null);
            }
        }

        public LocalizedString this[string name, params object[] arguments]
        {
            get
            {
                var text = this[name];
                return new LocalizedString(name, string.Format(text.Value, arguments), text.ResourceNotFound);
            }
        }

        public IEnumerable<LocalizedString> GetAllStrings(bool includeParentCultures)
        {
            throw new NotSupportedException();
        }
    }

    /// <summary>
    /// Resolves <see cref="IStringLocalizer{T}"/> through the JSON resources.
    /// </summary>
    public class AbpLocalizationModule : AbpModule
    {
        public override void ConfigureServices(ServiceConfigurationContext context)
        {
            context.Services.AddSingleton<IStringLocalizerFactory, JsonStringLocalizerFactory>();
        }
    }
}

namespace Volo.Abp.Localization.ExceptionHandling
{
    /// <summary>
    /// Maps error code namespaces to the resources that hold their texts.
    /// </summary>
    public class AbpExceptionLocalizationOptions
    {
        public Dictionary<string, Type> ErrorCodeNamespaceMappings { get; } = new Dictionary<string, Type>();

        public void MapCodeNamespace(string errorCodeNamespace, Type type)
        {
            ErrorCodeNamespaceMappings[errorCodeNamespace] = type;
        }
    }
}
