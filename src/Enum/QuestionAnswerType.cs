using System.ComponentModel;

namespace QuaviNia.XTime.AIStudy.Enum
{
    /// <summary>
    /// 问题的答案类型
    /// </summary>
    public enum QuestionAnswerType
    {
        /// <summary>
        /// 所有正确答案数量匹配一致且次序一致
        /// </summary>
        [Description("次序一致")]
        ConsistentOrder = 1,

        /// <summary>
        /// 次序无关只要正确答案数量符合,且全部填充完即可
        /// </summary>
        [Description("次序无关")]
        NoConsistent = 2,

        /// <summary>
        /// 相同数量,段数数量相等和数量相等即可
        /// </summary>
        [Description("数量相同")]
        SameQuantity = 3
    }
}
