using System.ComponentModel;

namespace QuaviNia.XTime.AIStudy.Enum
{
    /// <summary>
    /// 题目类型
    /// </summary>
    public enum TestType
    {
        /// <summary>
        /// 系统测试题
        /// </summary>
        [Description("系统测试题")]System = 1,

        /// <summary>
        /// 机构测试题
        /// </summary>
        [Description("机构测试题")]Store = 2
    }
}
