using System.ComponentModel;

namespace QuaviNia.XTime.AIStudy.Enum
{
    /// <summary>
    /// 子项和问题的展示方式
    /// </summary>
    public enum ItemShowType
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
        Random = 2
    }
}
