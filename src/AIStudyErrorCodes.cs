/*
 * Holds the codes carried by AIStudy business exceptions. Each code is the module prefix, a colon
 * and a five-digit number, so the first is "AIStudy:00001".
 */
namespace QuaviNia.XTime.AIStudy
{
    public static class AIStudyErrorCodes
    {
        /// <summary>
        /// This prefix must equal the code namespace mapped to AIStudyResource in the module, or
        /// the codes lose their localized messages.
        /// </summary>
        public const string ModuleName = "AIStudy";
        public const string TestShowInUseExistsError = ModuleName + ":00001";
        public const string PasswordCardIsUsedError = ModuleName + ":00002";
        public const string PasswordCardUpdateUsedError = ModuleName + ":00003";
        public const string PasswordCardCantUseError = ModuleName + ":00004";
        public const string PasswordCardNoError = ModuleName + ":00005";
        /// <summary>
        /// Each code must stay unique, because each one selects its own localized message.
        /// </summary>
        public const string PromptTextToAudioThirdPartyAppConfigValueError = ModuleName + ":00006";
        public const string UserTestNotBelongTheUserError = ModuleName + ":00007";
        public const string OnlyCanDeleteSystemTestError = ModuleName + ":00008";
        public const string OnlyCanUpdateSystemTestError = ModuleName + ":00009";
        public const string OnlyCanSelectSystemTestError = ModuleName + ":00010";
        public const string TestNotBelongTheStoreError = ModuleName + ":00011";
    }
}
