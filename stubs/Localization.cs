// Stand-in for ABP's localization (Volo.Abp.Localization, not served by the registry): resources
// registered in AbpLocalizationOptions are read from JSON files of the virtual file system and
// served through Microsoft.Extensions.Localization's IStringLocalizerFactory.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.Json;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.DependencyInjection.Extensions;
using Microsoft.Extensions.Localization;
using Microsoft.Extensions.Options;
using Volo.Abp.Modularity;
using Volo.Abp.VirtualFileSystem;

namespace Volo.Abp.Localization
{
    [AttributeUsage(AttributeTargets.Class)]
    public class LocalizationResourceNameAttribute : Attribute
    {
        public LocalizationResourceNameAttribute(string name)
        {
            Name = name;
        }

        public string Name { get; }
    }

    public class AbpLocalizationOptions
    {
        public LocalizationResourceDictionary Resources { get; } = new LocalizationResourceDictionary();
    }

    public class LocalizationResourceDictionary : Dictionary<Type, LocalizationResource>
    {
        public LocalizationResource Add<TResource>(string defaultCultureName)
        {
            var resource = new LocalizationResource(defaultCultureName);
            Add(typeof(TResource), resource);
            return resource;
        }
    }

    public class LocalizationResource
    {
        public LocalizationResource(string defaultCultureName)
        {
            DefaultCultureName = defaultCultureName;
        }

        public string DefaultCultureName { get; }

        /// <summary>
        /// Resources searched, in order, for a key that this resource lacks.
        /// </summary>
        public List<Type> BaseResourceTypes { get; } = new List<Type>();

        /// <summary>
        /// Folder of the virtual file system that holds one {culture}.json file per culture.
        /// </summary>
        public string VirtualJsonPath { get; private set; }

        public LocalizationResource AddBaseTypes(params Type[] types)
        {
            BaseResourceTypes.AddRange(types);
            return this;
        }

        public LocalizationResource AddVirtualJson(string virtualPath)
        {
            VirtualJsonPath = virtualPath;
            return this;
        }
    }

    public class AbpLocalizationModule : AbpModule
    {
        public override void ConfigureServices(ServiceConfigurationContext context)
        {
            context.Services.AddLocalization();
            context.Services.Replace(ServiceDescriptor.Singleton<IStringLocalizerFactory, JsonStringLocalizerFactory>());
        }
    }

    public class JsonStringLocalizerFactory : IStringLocalizerFactory
    {
        private readonly AbpLocalizationOptions _localizationOptions;
        private readonly VirtualFileSetList _fileSets;
        private readonly ConcurrentDictionary<Type, IStringLocalizer> _localizers =
            new ConcurrentDictionary<Type, IStringLocalizer>();

        public JsonStringLocalizerFactory(
            IOptions<AbpLocalizationOptions> localizationOptions,
            IOptions<AbpVirtualFileSystemOptions> fileSystemOptions)
        {
            _localizationOptions = localizationOptions.Value;
            _fileSets = fileSystemOptions.Value.FileSets;
        }

        public IStringLocalizer Create(Type resourceSource)
        {
            // A type that was never registered in AbpLocalizationOptions throws
            // KeyNotFoundException in this stub, whereas ABP's factory hands such a type to the
            // inner Microsoft factory.
            return _localizers.GetOrAdd(resourceSource,
                type => new JsonStringLocalizer(_localizationOptions.Resources[type], this, _fileSets));
        }

        public IStringLocalizer Create(string baseName, string location)
        {
            // This stub throws for lookups by name and location, whereas ABP's factory passes them
            // on to the inner Microsoft factory.
            throw new NotSupportedException("Localization resources are looked up by their type.");
        }
    }

    public class JsonStringLocalizer : IStringLocalizer
    {
        private readonly LocalizationResource _resource;
        private readonly IStringLocalizerFactory _factory;
        private readonly VirtualFileSetList _fileSets;
        private readonly ConcurrentDictionary<string, Dictionary<string, string>> _textsByCulture =
            new ConcurrentDictionary<string, Dictionary<string, string>>();

        public JsonStringLocalizer(LocalizationResource resource, IStringLocalizerFactory factory,
            VirtualFileSetList fileSets)
        {
            _resource = resource;
            _factory = factory;
            _fileSets = fileSets;
        }

        /// <summary>
        /// The current UI culture's text, else the default culture's, else that of the first base
        /// resource that has the key; a key found nowhere comes back as itself with ResourceNotFound.
        /// </summary>
        public LocalizedString this[string name]
        {
            get
            {
                foreach (var culture in Cultures())
                {
                    if (Texts(culture).TryGetValue(name, out var value))
                        return new LocalizedString(name, value);
                }

                foreach (var baseType in _resource.BaseResourceTypes)
                {
                    var text = _factory.Create(baseType)[name];
                    if (!text.ResourceNotFound)
                        return text;
                }

                return new LocalizedString(name, name, resourceNotFound: true);
            }
        }

        public LocalizedString this[string name, params object[] arguments]
        {
            get
            {
                var text = this[name];
                return new LocalizedString(name, string.Format(CultureInfo.CurrentCulture, text.Value, arguments),
                    text.ResourceNotFound);
            }
        }

        public IEnumerable<LocalizedString> GetAllStrings(bool includeParentCultures)
        {
            return Cultures().SelectMany(culture => Texts(culture).Keys).Distinct().Select(name => this[name]);
        }

        private string[] Cultures()
        {
            // Only the exact UI culture and the default culture are tried here; unlike ABP, a
            // regional culture such as en-US does not fall back to its language, en.
            return new[] { CultureInfo.CurrentUICulture.Name, _resource.DefaultCultureName };
        }

        private Dictionary<string, string> Texts(string culture)
        {
            return _textsByCulture.GetOrAdd(culture, ReadTexts);
        }

        // Reads a file of the form {"culture":"en","texts":{"key":"text",...}}.
        private Dictionary<string, string> ReadTexts(string culture)
        {
            var texts = new Dictionary<string, string>();
            if (_resource.VirtualJsonPath == null)
                return texts;

            var file = _fileSets.GetFileInfo($"{_resource.VirtualJsonPath}/{culture}.json");
            if (!file.Exists)
                return texts;

            using var stream = file.CreateReadStream();
            using var json = JsonDocument.Parse(stream);
            foreach (var text in json.RootElement.GetProperty("texts").EnumerateObject())
            {
                texts[text.Name] = text.Value.GetString();
            }
            return texts;
        }
    }
}
