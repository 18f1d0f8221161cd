using System.ComponentModel;

namespace QuaviNia.XTime.AIStudy.Enum
{
    /// <summary>
    /// 有效期类型
    /// </summary>
    public enum ValidityPeriodType
    {
        /// <summary>
        /// 年
        /// </summary>
        [Description("年")]
        Year = 1,

        /// <summary>
        /// 月
        /// </summary>
        [Description("月")]
        Month = 2,

        /// <summary>
        /// 日
        /// </summary>
        [Description("日")]
        Day = 3,

        /// <summary>
        /// 周
        /// </summary>
        [Description("周")]
        Week = 4
    }
}
