// Stand-in for ABP's exception localization options (Volo.Abp.Localization.ExceptionHandling, not
// served by the registry): maps the namespace of an error code, the part before ':', to the
// localization resource that holds the code's text.
using System;
using System.Collections.Generic;

namespace Volo.Abp.Localization.ExceptionHandling
{
    public class AbpExceptionLocalizationOptions
    {
        public Dictionary<string, Type> ErrorCodeNamespaceMappings { get; } = new Dictionary<string, Type>();

        public void MapCodeNamespace(string errorCodeNamespace, Type type)
        {
            ErrorCodeNamespaceMappings[errorCodeNamespace] = type;
        }
    }
}
