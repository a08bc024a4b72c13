using System;

namespace Quavitor.Safes
{
    /// <summary>
    /// 选择界面的数据打包
    /// </summary>
    public class CAllSee : ICloneable
    {
        /// <summary>
        /// MemberwiseClone makes a shallow copy: the draw and every trait item are shared
        /// references, not duplicated.
        /// </summary>
        public object Clone()
        {
            return this.MemberwiseClone();
        }
        /// <summary>
        /// 最近开奖号码
        /// </summary>
        private CLottNumber _LatestLottNumb;
        /// <summary>
        /// 最近开奖号码
        /// </summary>
        public CLottNumber LottNumb
        {
            // The public name LottNumb reads the field _LatestLottNumb.
            get { return _LatestLottNumb; }
            set { _LatestLottNumb = value; }
        }

        /// <summary>
        /// 号码的哈希值
        /// </summary>
        private CNumbersItem _LottNumbHash;
        /// <summary>
        /// 号码的哈希值
        /// </summary>
        public CNumbersItem LottNumbHash
        {
            // Each trait below is held as a CNumbersItem and starts out null until the caller sets
            // it.
            get { return _LottNumbHash; }
            set { _LottNumbHash = value; }
        }
        /// <summary>
        /// 振幅
        /// </summary>
        private CNumbersItem _Spacing;
        /// <summary>
        /// 振幅
        /// </summary>
        public CNumbersItem Spacing
        {
            get { return _Spacing; }
            set { _Spacing = value; }
        }
        /// <summary>
        /// 大小
        /// </summary>
        private CNumbersItem _SizeThan;
        /// <summary>
        /// 大小
        /// </summary>
        public CNumbersItem SizeThan
        {
            get { return _SizeThan; }
            set { _SizeThan = value; }
        }
        /// <summary>
        /// 单双
        /// </summary>
        private CNumbersItem _SingleDoubleThan;
        /// <summary>
        /// 单双
        /// </summary>
        public CNumbersItem SingleDoubleThan
        {
            get { return _SingleDoubleThan; }
            set { _SingleDoubleThan = value; }
        }

        /// <summary>
        /// 质合
        /// </summary>
        private CNumbersItem _PrimeNumberThan;
        /// <summary>
        /// 质合
        /// </summary>
        public CNumbersItem PrimeNumberThan
        {
            get { return _PrimeNumberThan; }
            set { _PrimeNumberThan = value; }
        }

        /// <summary>
        /// 和值
        /// </summary>
        private CNumbersItem _SumTial;
        /// <summary>
        /// 和值
        /// </summary>
        public CNumbersItem SumTial
        {
            // Like the other traits, this value is stored as given and never computed from
            // LottNumb inside this class.
            get { return _SumTial; }
            set { _SumTial = value; }
        }
    }
}
