/*
 * Defines one BusinessException subclass for each AIStudy error code, each passing
 * LogLevel.Warning. ABP resolves the code to a localized message in AIStudyResource through the
 * module's code-namespace mapping. The first five constructors take a name and attach it as the
 * "name" data entry, which the localized text can show through a {name} placeholder. The rest
 * carry no data.
 */
using Microsoft.Extensions.Logging;
using Volo.Abp;

namespace QuaviNia.XTime.AIStudy.Exceptions
{
    public class TestShowInUseErrorException : BusinessException
    {
        public TestShowInUseErrorException(string name)
            : base(AIStudyErrorCodes.TestShowInUseExistsError, logLevel: LogLevel.Warning)
        {
            // The key "name" must match the placeholder in this code's localized text, or the
            // value does not appear in the message.
            this.WithData("name", name);
        }
    }

    /// <summary>
    /// Carries code 00002. Like the other password-card exceptions below, it records the card name
    /// given by the caller.
    /// </summary>
    public class PasswordCardIsUsedErrorException : BusinessException
    {
        public PasswordCardIsUsedErrorException(string name)
            : base(AIStudyErrorCodes.PasswordCardIsUsedError, logLevel: LogLevel.Warning)
        {
            this.WithData("name", name);
        }
    }

    public class PasswordCardUpdateUsedErrorException : BusinessException
    {
        public PasswordCardUpdateUsedErrorException(string name)
            : base(AIStudyErrorCodes.PasswordCardUpdateUsedError, logLevel: LogLevel.Warning)
        {
            this.WithData("name", name);
        }
    }

    public class PasswordCardCantUseErrorException : BusinessException
    {
        public PasswordCardCantUseErrorException(string name)
            : base(AIStudyErrorCodes.PasswordCardCantUseError, logLevel: LogLevel.Warning)
        {
            this.WithData("name", name);
        }
    }

    public class PasswordCardNoErrorException : BusinessException
    {
        public PasswordCardNoErrorException(string name)
            : base(AIStudyErrorCodes.PasswordCardNoError, logLevel: LogLevel.Warning)
        {
            this.WithData("name", name);
        }
    }

    /// <summary>
    /// Takes no arguments, so its message cannot name the configuration value involved.
    /// </summary>
    public class PromptTextToAudioThirdPartyAppConfigValueErrorException : BusinessException
    {
        public PromptTextToAudioThirdPartyAppConfigValueErrorException()
            : base(AIStudyErrorCodes.PromptTextToAudioThirdPartyAppConfigValueError,
                logLevel: LogLevel.Warning)
        {
        }
    }

    public class UserTestNotBelongTheUserErrorException : BusinessException
    {
        public UserTestNotBelongTheUserErrorException()
            : base(AIStudyErrorCodes.UserTestNotBelongTheUserError, logLevel: LogLevel.Warning)
        {
        }
    }

    public class OnlyCanDeleteSystemTestErrorException : BusinessException
    {
        public OnlyCanDeleteSystemTestErrorException()
            : base(AIStudyErrorCodes.OnlyCanDeleteSystemTestError, logLevel: LogLevel.Warning)
        {
        }
    }

    public class OnlyCanUpdateSystemTestErrorException : BusinessException
    {
        public OnlyCanUpdateSystemTestErrorException()
            : base(AIStudyErrorCodes.OnlyCanUpdateSystemTestError, logLevel: LogLevel.Warning)
        {
        }
    }

    public class OnlyCanSelectSystemTestErrorException : BusinessException
    {
        public OnlyCanSelectSystemTestErrorException()
            : base(AIStudyErrorCodes.OnlyCanSelectSystemTestError, logLevel: LogLevel.Warning)
        {
        }
    }

    /// <summary>
    /// Carries code 00011, the last one defined in AIStudyErrorCodes.
    /// </summary>
    public class TestNotBelongTheStoreErrorException : BusinessException
    {
        public TestNotBelongTheStoreErrorException()
            : base(AIStudyErrorCodes.TestNotBelongTheStoreError, logLevel: LogLevel.Warning)
        {
        }
    }
}
