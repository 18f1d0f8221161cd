/*
 * Marks a user's test as an evaluation (1) or a quiz (2).
 */
using System.ComponentModel;

namespace QuaviNia.XTime.AIStudy.Enum
{
    /// <summary>
    /// 用户题目类型
    /// </summary>
    public enum UserTestType
    {
        [Description("评估题目")]
        Evaluate = 1,

        [Description("测试题目")]
        Quizzes = 2
    }
}
