/*
 * Proficiency stages ordered from 0 to 4. Each Description attribute holds the Chinese display
 * label.
 */
using System;
using System.ComponentModel;

namespace QuaviNia.XTime.AIStudy.Enum
{
    /// <summary>
    /// 等级
    /// </summary>
    public enum ProficiencyLevel
    {
        [Description("未习得")] Level0 = 0,
        [Description("习得")] Level1 = 1,
        [Description("泛化")] Level2 = 2,
        [Description("精熟")] Level3 = 3,
        [Description("维持")] Level4 = 4,
    }
}
