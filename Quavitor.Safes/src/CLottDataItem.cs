using System;
using System.Collections.Generic;

namespace Quavitor.Safes
{
    /// <summary>
    /// 开奖结果
    /// </summary>
    public class CLottDataItem
    {
        /// <summary>
        /// 开奖期号
        /// </summary>
        public string LottIssue { get; set; }
        /// <summary>
        /// 开奖号码
        /// </summary>
        public List<int> LottNumb { get; set; }
        /// <summary>
        /// 开奖时间
        /// </summary>
        public DateTime OpenTime { get; set; }
    }
}
