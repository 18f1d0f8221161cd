// Plain stand-ins, empty modules, for modules that AIStudyDomainSharedModule depends on: ABP's
// Volo.Abp.Ddd.Domain.Shared (not served by the registry) and the larger program's sibling
// domain-shared modules, which are not part of this repository.
using Volo.Abp.Modularity;

namespace Volo.Abp.Domain
{
    public class AbpDddDomainSharedModule : AbpModule
    {
    }
}

namespace QuaviNia.XTime.AI
{
    public class AIDomainSharedModule : AbpModule
    {
    }
}

namespace QuaviNia.XTime.FileSystem
{
    public class FileSystemDomainSharedModule : AbpModule
    {
    }
}

namespace QuaviNia.XTime.UserRelation
{
    public class UserRelationDomainSharedModule : AbpModule
    {
    }
}

namespace QuaviNia.XTime.AICharacter
{
    public class AICharacterDomainSharedModule : AbpModule
    {
    }
}

namespace QuaviNia.XTime.Store
{
    public class StoreDomainSharedModule : AbpModule
    {
    }
}
