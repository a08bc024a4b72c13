namespace Quavitor.Safes
{
    /// <summary>
    /// 号码图表的一行：A..K 显示值，Ais..Kis 遗漏或命中标记，Top/Bottom 为连线坐标
    /// </summary>
    public class CNumbersItem
    {
        public string A { get; set; }
        public string B { get; set; }
        public string C { get; set; }
        public string D { get; set; }
        public string E { get; set; }
        public string F { get; set; }
        public string G { get; set; }
        public string H { get; set; }
        public string I { get; set; }
        public string J { get; set; }
        public string K { get; set; }

        public string Ais { get; set; }
        public string Bis { get; set; }
        public string Cis { get; set; }
        public string Dis { get; set; }
        public string Eis { get; set; }
        public string Fis { get; set; }
        public string Gis { get; set; }
        public string His { get; set; }
        public string Iis { get; set; }
        public string Jis { get; set; }
        public string Kis { get; set; }

        /// <summary>
        /// 显示的号码列
        /// </summary>
        public int DispalyNumb { get; set; }
        /// <summary>
        /// 用户记录行
        /// </summary>
        public bool IsUserUse { get; set; }

        public double TopX1 { get; set; }
        public double TopX2 { get; set; }
        public double TopY1 { get; set; }
        public double TopY2 { get; set; }
        public double BottomX1 { get; set; }
        public double BottomX2 { get; set; }
        public double BottomY1 { get; set; }
        public double BottomY2 { get; set; }
    }
}
