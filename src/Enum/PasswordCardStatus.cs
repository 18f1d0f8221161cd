using System.ComponentModel;

namespace QuaviNia.XTime.AIStudy.Enum
{
    /// <summary>
    ///  卡片状态
    /// </summary>
    public enum PasswordCardStatus
    {
        /// <summary>
        /// 冻结
        /// </summary>
        [Description("冻结")]
        Freeze = 1,

        /// <summary>
        /// 正常
        /// </summary>
        [Description("正常")]
        Normal = 2,

        /// <summary>
        /// 已使用
        /// </summary>
        [Description("已使用")]
        Used = 3,

        /// <summary>
        /// 禁用
        /// </summary>
        [Description("禁用")]
        Disable = 4
    }
}
