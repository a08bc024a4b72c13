using System;

namespace Quavitor.Safes
{
    /// <summary>
    /// 位置分析
    /// </summary>
    public class CPositionAnaly : ICloneable
    {
        /// <summary>
        /// 位置分析
        /// </summary>
        public CPositionAnaly() { }
        /// <summary>
        /// 开奖号
        /// </summary>
        public CLottNumber LottNumb { get; set; }
        /// <summary>
        /// 位置号
        /// </summary>
        public CNumbersItem PositonNumber { get; set; }
        /// <summary>
        /// 大小边
        /// </summary>
        public CNumbersItem SizeThan { get; set; }
        /// <summary>
        /// 单双边
        /// </summary>
        public CNumbersItem SingleDoubleThan { get; set; }
        /// <summary>
        /// 质合边
        /// </summary>
        public CNumbersItem PrimeNumberThan { get; set; }
        /// <summary>
        /// 123路
        /// </summary>
        public CNumbersItem OneTwoThreeRoad { get; set; }
        /// <summary>
        /// 除以四多路
        /// </summary>
        public CNumbersItem DivisFourMore { get; set; }
        /// <summary>
        /// 除以五多路
        /// </summary>
        public CNumbersItem DivisFiveMore { get; set; }
        /// <summary>
        /// 号码区
        /// </summary>
        public CNumbersItem NumberRange { get; set; }
        /// <summary>
        /// 复制
        /// </summary>
        public Object Clone()
        {
            // MemberwiseClone makes a shallow copy: the clone and the original point to the same
            // CLottNumber object, so changing its Issue, Nmuber or IsMerge through one shows in
            // the other. The same holds for its CNumbersItem properties.
            // Replacing a property on the clone leaves the original unchanged.
            return MemberwiseClone();
        }
    }
}
