/*
 * Each test gets its own application, because xUnit builds a new instance of the class per test:
 * the constructor creates and initializes AIStudyDomainSharedModule, and Dispose shuts it down.
 * The localization tests read texts through IStringLocalizer<AIStudyResource>, which
 * JsonStringLocalizerFactory serves from JSON texts, falling back to base resources.
 * ErrorMessage.Localize is checked against that same localizer.
 */
using System;
using System.Linq;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Localization;
using Microsoft.Extensions.Logging;
using QuaviNia.XTime.AIStudy.Example;
using QuaviNia.XTime.AIStudy.Localization;
using Volo.Abp;
using Volo.Abp.Modularity;
using Volo.Abp.Validation;
using Xunit;

namespace QuaviNia.XTime.AIStudy
{
    public class AIStudyDomainSharedModuleTests : IDisposable
    {
        private readonly IAbpApplicationWithInternalServiceProvider _application;

        public AIStudyDomainSharedModuleTests()
        {
            _application = AbpApplicationFactory.Create<AIStudyDomainSharedModule>();
            _application.Initialize();
        }

        public void Dispose()
        {
            _application.Shutdown();
            _application.Dispose();
        }

        /// <summary>
        /// This is resolved anew on each use, but the factory caches one localizer per resource
        /// type, so repeated reads share the texts already loaded.
        /// </summary>
        private IStringLocalizer<AIStudyResource> Localizer =>
            _application.ServiceProvider.GetRequiredService<IStringLocalizer<AIStudyResource>>();

        [Fact]
        public void Application_starts_with_the_module_and_its_dependencies()
        {
            var modules = _application.ServiceProvider.GetRequiredService<IModuleContainer>().Modules
                .Select(module => module.Type).ToList();

            Assert.Contains(typeof(AIStudyDomainSharedModule), modules);
            // Only AIStudyDomainSharedModule is named at startup, so finding AbpValidationModule
            // shows that modules reached through dependencies are loaded too.
            Assert.Contains(typeof(AbpValidationModule), modules);
        }

        [Fact]
        public void Every_error_code_has_an_english_text()
        {
            // GetFields returns public fields, so every public code except ModuleName is counted;
            // GetValue(null) needs them to be static or const.
            var codes = typeof(AIStudyErrorCodes).GetFields()
                .Where(field => field.Name != nameof(AIStudyErrorCodes.ModuleName))
                .Select(field => (string)field.GetValue(null)).ToList();

            // The count pins the list, so adding a code means raising 11 here and giving the code
            // an English text.
            Assert.Equal(11, codes.Count);
            Assert.All(codes, code => Assert.False(Localizer[code].ResourceNotFound, code));
            Assert.Equal("Only system tests can be deleted.", Localizer[AIStudyErrorCodes.OnlyCanDeleteSystemTestError]);
        }

        [Fact]
        public void Keys_the_resource_lacks_fall_back_to_the_validation_resource()
        {
            // This key is expected to be missing from AIStudyResource, so the lookup walks
            // BaseResourceTypes to the validation text; string.Format then fills {0} with Title.
            var required = Localizer["The {0} field is required.", "Title"];
            var unknown = Localizer["No such key"];

            Assert.False(required.ResourceNotFound);
            Assert.Equal("The Title field is required.", required.Value);
            Assert.True(unknown.ResourceNotFound);
            Assert.Equal("No such key", unknown.Value);
        }

        [Fact]
        public void Each_business_exception_has_its_code_warning_level_and_filled_message()
        {
            // Every BusinessException subclass in the assembly is built and checked, so adding an
            // exception type changes the expected 11.
            var exceptionTypes = typeof(AIStudyDomainSharedModule).Assembly.GetTypes()
                .Where(type => type.IsSubclassOf(typeof(BusinessException))).ToList();

            Assert.Equal(11, exceptionTypes.Count);
            foreach (var type in exceptionTypes)
            {
                var constructor = type.GetConstructors().Single();
                var takesName = constructor.GetParameters().Length == 1;
                // A one-parameter constructor gets the name Card 7; any other constructor is
                // invoked with null arguments, which works only when it takes none.
                var exception = (BusinessException)constructor.Invoke(takesName ? new object[] { "Card 7" } : null);
                var message = ErrorMessage.Localize(_application.ServiceProvider, exception);

                Assert.StartsWith(AIStudyErrorCodes.ModuleName + ":", exception.Code);
                Assert.Equal(LogLevel.Warning, exception.LogLevel);
                // The message must equal the resource text with {name} filled in; Replace changes
                // nothing when the text has no {name}.
                Assert.Equal(Localizer[exception.Code].Value.Replace("{name}", "Card 7"), message);
                Assert.DoesNotContain("{", message);
                // A name must appear in double quotes, and only when the constructor takes one;
                // Exception.Data gives null for an absent name key.
                Assert.Equal(takesName, message.Contains("\"Card 7\""));
                Assert.Equal(takesName ? "Card 7" : null, exception.Data["name"]);
            }
        }
    }
}
