using System;
using Quavitor.Safes.EnumTypes;

namespace Quavitor.Safes
{
    /// <summary>
    /// 奖金设置：BonusEdit 为元模式奖金，角、分模式按十分之一、百分之一计
    /// </summary>
    public class CBonusSetUp : ICloneable
    {
        /// <summary>
        /// 奖金类型
        /// </summary>
        public EPlanTestBonus PlanTestBonusType { get; set; }
        /// <summary>
        /// 奖金（元）
        /// </summary>
        public double BonusEdit { get; set; }
        public double BonusDollar { get { return this.BonusEdit; } }
        /// <summary>
        /// Ten-cent and cent modes pay a tenth and a hundredth of the yuan bonus: BonusEdit 20
        /// gives 2 and 0.2.
        /// </summary>
        public double BonusTenCents { get { return this.BonusEdit / 10; } }
        public double BonusCents { get { return this.BonusEdit / 100; } }

        /// <summary>
        /// Member-wise copy, so changing BonusEdit on the copy leaves the original unchanged.
        /// </summary>
        public object Clone()
        {
            return base.MemberwiseClone();
        }
    }
}
