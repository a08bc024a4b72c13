using System.ComponentModel;

namespace Quavitor.Safes
{
    /// <summary>
    /// 号码图表的一行：A..K 显示值，Ais..Kis 遗漏或命中标记，Top/Bottom 为连线坐标
    /// </summary>
    public class CNumbersItem : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Nothing is raised while no handler is attached, so rows not yet bound cost nothing
        /// extra.
        /// </summary>
        private void OnPropertyChanged(string name)
        {
            if (this.PropertyChanged != null)
                this.PropertyChanged(this, new PropertyChangedEventArgs(name));
        }

        /// <summary>
        /// A to K raise no PropertyChanged, so bound views only show the values present when the
        /// row is bound.
        /// </summary>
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

        /// <summary>
        /// Only the marker properties notify, so markers can change on a row already shown. Each
        /// setter passes its own property name, and that name must match the property exactly for
        /// the binding to refresh.
        /// </summary>
        private string ais;
        public string Ais { get { return this.ais; } set { this.ais = value; this.OnPropertyChanged("Ais"); } }
        private string bis;
        public string Bis { get { return this.bis; } set { this.bis = value; this.OnPropertyChanged("Bis"); } }
        private string cis;
        public string Cis { get { return this.cis; } set { this.cis = value; this.OnPropertyChanged("Cis"); } }
        private string dis;
        public string Dis { get { return this.dis; } set { this.dis = value; this.OnPropertyChanged("Dis"); } }
        private string eis;
        public string Eis { get { return this.eis; } set { this.eis = value; this.OnPropertyChanged("Eis"); } }
        private string fis;
        public string Fis { get { return this.fis; } set { this.fis = value; this.OnPropertyChanged("Fis"); } }
        private string gis;
        public string Gis { get { return this.gis; } set { this.gis = value; this.OnPropertyChanged("Gis"); } }
        private string his;
        public string His { get { return this.his; } set { this.his = value; this.OnPropertyChanged("His"); } }
        private string iis;
        public string Iis { get { return this.iis; } set { this.iis = value; this.OnPropertyChanged("Iis"); } }
        private string jis;
        public string Jis { get { return this.jis; } set { this.jis = value; this.OnPropertyChanged("Jis"); } }
        private string kis;
        public string Kis { get { return this.kis; } set { this.kis = value; this.OnPropertyChanged("Kis"); } }

        /// <summary>
        /// 显示的号码列
        /// </summary>
        public int DispalyNumb { get; set; }
        /// <summary>
        /// 用户记录行
        /// </summary>
        public bool IsUserUse { get; set; }

        /// <summary>
        /// Coordinates raise no notification either, so set them before the row is bound.
        /// </summary>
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
