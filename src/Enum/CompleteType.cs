using System.ComponentModel;

namespace QuaviNia.XTime.AIStudy.Enum
{
    /// <summary>
    /// 完成方式
    /// </summary>
    public enum CompleteType
    {
        /// <summary>
        /// 所有问题都完成才算完成
        /// </summary>
        [Description("所有问题都完成才算完成")]
        AllQuestions = 1,

        /// <summary>
        /// 完成任意一个就算完成
        /// </summary>
        [Description("完成任意一个就算完成")]
        CompleteOne = 2
    }
}
