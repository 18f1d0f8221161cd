/*
 * Sets up the AIStudy module's shared domain layer within ABP. It declares the modules it depends
 * on, embeds this assembly's files in the virtual file system, registers the AIStudy localization
 * resource and maps error codes with the AIStudy prefix to that resource.
 */
using Volo.Abp.Domain;
using Volo.Abp.Localization;
using Volo.Abp.Localization.ExceptionHandling;
using Volo.Abp.Modularity;
using Volo.Abp.Validation;
using Volo.Abp.Validation.Localization;
using Volo.Abp.VirtualFileSystem;
using QuaviNia.XTime.AI;
using QuaviNia.XTime.AICharacter;
using QuaviNia.XTime.AIStudy.Localization;
using QuaviNia.XTime.FileSystem;
using QuaviNia.XTime.Store;
using QuaviNia.XTime.UserRelation;

namespace QuaviNia.XTime.AIStudy
{
    /// <summary>
    /// ABP starts each listed module before this one, so their options and resources exist when
    /// ConfigureServices runs.
    /// </summary>
    [DependsOn(
        typeof(AbpValidationModule),
        typeof(AbpDddDomainSharedModule),
        typeof(AIDomainSharedModule),
        typeof(FileSystemDomainSharedModule),
        typeof(UserRelationDomainSharedModule),
        typeof(AICharacterDomainSharedModule),
        typeof(StoreDomainSharedModule)
    )]
    public class AIStudyDomainSharedModule : AbpModule
    {
        public override void ConfigureServices(ServiceConfigurationContext context)
        {
            Configure<AbpVirtualFileSystemOptions>(options =>
            {
                options.FileSets.AddEmbedded<AIStudyDomainSharedModule>();
            });

            Configure<AbpLocalizationOptions>(options =>
            {
                // The resource's default culture is English and it inherits the validation texts.
                // Its JSON translations come from the /Localization/AIStudy path, which is served
                // from the embedded files registered above.
                options.Resources
                    .Add<AIStudyResource>("en")
                    .AddBaseTypes(typeof(AbpValidationResource))
                    .AddVirtualJson("/Localization/AIStudy");
            });

            Configure<AbpExceptionLocalizationOptions>(options =>
            {
                // A business exception whose code begins "AIStudy:" takes its message from
                // AIStudyResource, keyed by the full code.
                options.MapCodeNamespace("AIStudy", typeof(AIStudyResource));
            });
        }
    }
}
