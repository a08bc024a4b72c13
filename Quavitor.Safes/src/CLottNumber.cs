namespace Quavitor.Safes
{
    /// <summary>
    /// 获取 开奖号码
    /// </summary>
    public class CLottNumber
    {
        /// <summary>
        /// 期号
        /// </summary>
        public string Issue { get; set; }
        /// <summary>
        /// 开奖号码
        /// </summary>
        public string Nmuber { get; set; }
        /// <summary>
        /// 是否是合并号
        /// </summary>
        public bool IsMerge { get; set; }
    }
}
