using System;
using System.Collections;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Localization;
using Microsoft.Extensions.Options;
using Volo.Abp;
using Volo.Abp.Localization.ExceptionHandling;

namespace QuaviNia.XTime.AIStudy.Example
{
    /// <summary>
    /// The host's part: a business exception's message is the text that the resource mapped to its
    /// code's namespace gives for the code, with each {key} of the exception's Data filled in.
    /// </summary>
    public static class ErrorMessage
    {
        public static string Localize(IServiceProvider services, BusinessException exception)
        {
            var mappings = services.GetRequiredService<IOptions<AbpExceptionLocalizationOptions>>().Value
                .ErrorCodeNamespaceMappings;
            var resourceType = mappings[exception.Code.Split(':')[0]];
            var message = services.GetRequiredService<IStringLocalizerFactory>().Create(resourceType)[exception.Code]
                .Value;

            foreach (DictionaryEntry data in exception.Data)
            {
                message = message.Replace("{" + data.Key + "}", data.Value?.ToString());
            }
            return message;
        }
    }
}
