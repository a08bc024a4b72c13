using System.Collections.Generic;

namespace Quavitor.Safes.ClassTypes
{
    /// <summary>
    /// 号码拆分的一组
    /// </summary>
    public class CLotterySplitItem
    {
        public string Id { get; set; }
        /// <summary>
        /// 号码个数
        /// </summary>
        public int NumberCount { get; set; }
        /// <summary>
        /// 号码列表
        /// </summary>
        public List<string[]> NumberList { get; set; }
    }
}
