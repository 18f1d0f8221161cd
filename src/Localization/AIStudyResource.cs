/*
 * Marker type that names the AIStudy localization resource. It has no members.
 */
using Volo.Abp.Localization;

namespace QuaviNia.XTime.AIStudy.Localization
{
    [LocalizationResourceName("AIStudy")]
    public class AIStudyResource
    {
    }
}
