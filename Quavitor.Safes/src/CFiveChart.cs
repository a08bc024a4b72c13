using System;

namespace Quavitor.Safes
{
    /// <summary>
    /// 选择界面的数据打包
    /// </summary>
    public class CFiveChart : ICloneable
    {

        /// <summary>
        /// MemberwiseClone copies the field references only, so the copy shares the same
        /// CLottNumber and CNumbersItem objects with the original; a change made through one shows
        /// in the other.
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
            // The public name LottNumb reads the field _LatestLottNumb; both refer to the same
            // value.
            get { return _LatestLottNumb; }
            set { _LatestLottNumb = value; }
        }

        /// <summary>
        /// A位号码
        /// </summary>
        private CNumbersItem _NumbersA;
        /// <summary>
        /// A位号码
        /// </summary>
        public CNumbersItem NumbersA
        {
            // The five position properties A to E are plain fields with no validation and no
            // change notice, and each may stay null until assigned.
            get { return _NumbersA; }
            set { _NumbersA = value; }
        }
        /// <summary>
        /// B位号码
        /// </summary>
        private CNumbersItem _NumbersB;
        /// <summary>
        /// B位号码
        /// </summary>
        public CNumbersItem NumbersB
        {
            get { return _NumbersB; }
            set { _NumbersB = value; }
        }
        /// <summary>
        /// C位号码
        /// </summary>
        private CNumbersItem _NumbersC;
        /// <summary>
        /// C位号码
        /// </summary>
        public CNumbersItem NumbersC
        {
            get { return _NumbersC; }
            set { _NumbersC = value; }
        }
        /// <summary>
        /// D位号码
        /// </summary>
        private CNumbersItem _NumbersD;
        /// <summary>
        /// D位号码
        /// </summary>
        public CNumbersItem NumbersD
        {
            get { return _NumbersD; }
            set { _NumbersD = value; }
        }
        /// <summary>
        /// E位号码
        /// </summary>
        private CNumbersItem _NumbersE;

        /// <summary>
        /// E位号码
        /// </summary>
        public CNumbersItem NumbersE
        {
            get { return _NumbersE; }
            set { _NumbersE = value; }
        }
        
    }
}
