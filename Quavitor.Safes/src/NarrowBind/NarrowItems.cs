using System.Collections.Generic;

namespace Quavitor.Safes.NarrowBind
{
    /// <summary>
    /// 二维范围条件：确认标识与可选值列表
    /// </summary>
    public class NarrowItem2D
    {
        /// <summary>
        /// ValueList is not created here and stays null until a caller assigns it. The same holds
        /// for the other item classes.
        /// </summary>
        public bool IsSure { get; set; }
        public List<NarrowValue2D> ValueList { get; set; }
    }

    /// <summary>
    /// 三维范围条件
    /// </summary>
    public class NarrowItem3D
    {
        public bool IsSure { get; set; }
        public List<NarrowValue3D> ValueList { get; set; }
    }

    /// <summary>
    /// 四维范围条件
    /// </summary>
    public class NarrowItem4D
    {
        public bool IsSure { get; set; }
        public List<NarrowValue4D> ValueList { get; set; }
    }

    /// <summary>
    /// 五维范围条件
    /// </summary>
    public class NarrowItem5D
    {
        public bool IsSure { get; set; }
        public List<NarrowValue5D> ValueList { get; set; }
    }

    /// <summary>
    /// 平面数字匹配项
    /// </summary>
    public class NumberMatcItem
    {
        public bool IsRepeat { get; set; }
        public string Numbers { get; set; }
        public List<NarrowNumMatcItem> ValueList { get; set; }
    }

    /// <summary>
    /// 矩阵（资源）号码项：NarrowType 为每注号码个数，ConnectPositions 为相连位置组合
    /// </summary>
    public class NarrowResourceNumItem
    {
        public bool IsSure { get; set; }
        /// <summary>
        /// Per the class summary, this is the count of numbers in one bet, such as 3 for
        /// three-number bets.
        /// </summary>
        public int NarrowType { get; set; }
        public List<string[]> NarrowValue { get; set; }
        public List<int[]> ConnectPositions { get; set; }
        public List<NarrowNumMatcItem> ValueList { get; set; }
    }

    /// <summary>
    /// 范围结果
    /// </summary>
    public class NarrowResults
    {
        /// <summary>
        /// 容错下限与上限（两者次序不论）
        /// </summary>
        public int ErrorIndexA { get; set; }
        /// <summary>
        /// Either order is accepted, so read the smaller of A and B as the lower bound.
        /// </summary>
        public int ErrorIndexB { get; set; }
        public List<string[]> NarrowResultList { get; set; }
        /// <summary>
        /// Stored apart from NarrowResultList.Count, and nothing in this class keeps the two in
        /// step.
        /// </summary>
        public int NarrowResultListLength { get; set; }

        public NarrowResults()
        {
            // The matchers clear and refill this list in place.
            NarrowResultList = new List<string[]>();
        }
    }
}
