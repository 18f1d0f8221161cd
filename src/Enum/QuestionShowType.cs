using System.ComponentModel;

namespace QuaviNia.XTime.AIStudy.Enum
{
    /// <summary>
    /// 组内问题的展示方式
    /// </summary>
    public enum QuestionShowType
    {
        /// <summary>
        /// 顺序展示
        /// </summary>
        [Description("顺序展示")]
        Sequence = 1,

        /// <summary>
        /// 随机
        /// </summary>
        [Description("随机")]
        Random = 2,

        /// <summary>
        /// 展示时间
        /// </summary>
        [Description("展示时间")]
        ShowTime = 3
    }
}
