/*
 * Holds a set of on/off flags, text templates and image settings, each exposed as a property whose
 * setter stores the value and then calls NotifyPropertyChanged. That method raises PropertyChanged
 * for the named property and then the parameterless DataChangle event. The constructor writes
 * defaults straight into the backing fields, so building an instance raises no events. Clone makes
 * a shallow copy, so a copy shares its brush objects and event subscriber lists with its source.
 */
using System;
using System.ComponentModel;

namespace Quavitor.Safes
{
    public class SendPlanTestSetUp : INotifyPropertyChanged, ICloneable
    {
        /// <summary>
        /// MemberwiseClone copies every field, including the delegate fields behind both events, so
        /// handlers subscribed on the original also run when the copy's properties change. Both
        /// SolidColorBrush fields in the copy refer to the same brush objects as the original,
        /// while assigning a new brush to one instance leaves the other untouched.
        /// </summary>
        public object Clone()
        {
            return this.MemberwiseClone();
        }

        /// <summary>
        /// Gives listeners one signal for any property assignment, raised after PropertyChanged
        /// with a null sender.
        /// </summary>
        public event EventHandler DataChangle;
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Raises PropertyChanged first, then DataChangle with a null sender and fresh EventArgs,
        /// so DataChangle listeners cannot tell which property changed or on which instance. Each
        /// null check skips an event that has no subscribers. Every setter calls this
        /// unconditionally, so assigning an unchanged value still raises both events.
        /// </summary>
        private void NotifyPropertyChanged(string name)
        {
            if (this.PropertyChanged != null)
                this.PropertyChanged(this, new PropertyChangedEventArgs(name));
            if (DataChangle != null)
                DataChangle(null, new EventArgs());
        }
        /// <summary>
        /// 发送文本
        /// </summary>
        private bool sendText;

        public bool SendText
        {
            get { return sendText; }
            set { sendText = value; NotifyPropertyChanged("SendText"); }
        }
        /// <summary>
        ///发送图片 
        /// </summary>
        private bool sendImg;

        public bool SendImg
        {
            get { return sendImg; }
            set { sendImg = value; NotifyPropertyChanged("SendImg"); }
        }
        private bool isTitleLottery;

        public bool IsTitleLottery
        {
            get { return isTitleLottery; }
            set { isTitleLottery = value; NotifyPropertyChanged("IsTitleLottery"); }
        }
        private bool isLastLottery;

        public bool IsLastLottery
        {
            get { return isLastLottery; }
            set { isLastLottery = value; NotifyPropertyChanged("IsLastLottery"); }
        }


        private bool isWinIndex;

        public bool IsWinIndex
        {
            get { return isWinIndex; }
            set { isWinIndex = value; NotifyPropertyChanged("IsWinIndex"); }
        }

        private bool isWinLottery;

        public bool IsWinLottery
        {
            get { return isWinLottery; }
            set { isWinLottery = value; NotifyPropertyChanged("IsWinLottery"); }
        }

        private bool isAllWinLottery;

        public bool IsAllWinLottery
        {
            get { return isAllWinLottery; }
            set { isAllWinLottery = value; NotifyPropertyChanged("IsAllWinLottery"); }
        }

        private bool betValueIsBottom;

        public bool BetValueIsBottom
        {
            get { return betValueIsBottom; }
            set { betValueIsBottom = value; NotifyPropertyChanged("BetValueIsBottom"); }
        }

        private bool planStartStrIsLeft;

        public bool PlanStartStrIsLeft
        {
            get { return planStartStrIsLeft; }
            set { planStartStrIsLeft = value; NotifyPropertyChanged("PlanStartStrIsLeft"); }
        }

        private bool isWinOrLossMoneySum;

        public bool IsWinOrLossMoneySum
        {
            get { return isWinOrLossMoneySum; }
            set { isWinOrLossMoneySum = value; NotifyPropertyChanged("IsWinOrLossMoneySum"); }
        }


        private string planStartStr;

        public string PlanStartStr
        {
            get { return planStartStr; }
            set { planStartStr = value; NotifyPropertyChanged("PlanStartStr"); }
        }
        private string planRight;

        public string PlanRight
        {
            get { return planRight; }
            set { planRight = value; NotifyPropertyChanged("PlanRight"); }
        }
        private string planError;

        public string PlanError
        {
            get { return planError; }
            set { planError = value; NotifyPropertyChanged("PlanError"); }
        }
        private string planWait;

        public string PlanWait
        {
            get { return planWait; }
            set { planWait = value; NotifyPropertyChanged("PlanWait"); }
        }

        private string planSepar;

        public string PlanSepar
        {
            get { return planSepar; }
            set { planSepar = value; NotifyPropertyChanged("PlanSepar"); }
        }

        private string titleText;

        public string TitleText
        {
            get { return titleText; }
            set { titleText = value; NotifyPropertyChanged("TitleText"); }
        }
        private string lastText;

        public string LastText
        {
            get { return lastText; }
            set { lastText = value; NotifyPropertyChanged("LastText"); }
        }
        private int imgFontSize;

        /// <summary>
        /// The setter does no range check, so zero or negative sizes are stored and announced like
        /// any other value.
        /// </summary>
        public int ImgFontSize
        {
            get { return imgFontSize; }
            set { imgFontSize = value; NotifyPropertyChanged("ImgFontSize"); }
        }
        private int imgWidth;

        public int ImgWidth
        {
            get { return imgWidth; }
            set { imgWidth = value; NotifyPropertyChanged("ImgWidth"); }
        }
        /// <summary>
        /// Clone shares this brush reference with the copy.
        /// </summary>
        private System.Windows.Media.SolidColorBrush imgBackground;

        public System.Windows.Media.SolidColorBrush ImgBackground
        {
            get { return imgBackground; }
            set { imgBackground = value; NotifyPropertyChanged("ImgBackground"); }
        }
        private System.Windows.Media.SolidColorBrush imgForeground;

        public System.Windows.Media.SolidColorBrush ImgForeground
        {
            get { return imgForeground; }
            set { imgForeground = value; NotifyPropertyChanged("ImgForeground"); }
        }
        public SendPlanTestSetUp()
        {
            // Format items {0} and {1} both receive Environment.NewLine and {2} receives "1". The
            // template's closing "{2}{1}" therefore becomes the character 1 followed by a line
            // break.
            this.lastText = string.Format("需要开奖出来才有记录{0}并将记录保存再方案所在的目录{0}如:d:\\方案\\1.yaml{0}将保存至{2}{1}:d:\\方案\\1.yaml.log", Environment.NewLine, Environment.NewLine, "1");


            // Six flags start true: these four plus BetValueIsBottom and IsWinIndex below.
            // SendImg, IsTitleLottery, IsAllWinLottery and PlanStartStrIsLeft keep the bool
            // default of false.
            this.isWinOrLossMoneySum = true;
            this.isLastLottery = true;
            this.sendText = true; ;
            this.isWinLottery = true;

 
            this.planStartStr = "期:";
            // Alpha 255 makes the background fully opaque.
            this.imgBackground = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromArgb(255, 235, 235, 235));
            this.imgFontSize = 12;
            this.imgForeground = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Colors.Red);
            this.planRight = "✅";
            // Stored as a template with a single {0} slot and a trailing CRLF. Unlike LastText, it
            // is not passed through string.Format here.
            this.titleText = "第{0}期\r\n";
            // The image defaults (width 500, font size 12, red foreground) are plain field writes,
            // so no change event fires for them.
            this.imgWidth = 500;
            this.betValueIsBottom = true;
            this.planWait = "...";
            this.planError = "";
            this.planSepar = "";
            this.isWinIndex = true;


        }
    }
}
