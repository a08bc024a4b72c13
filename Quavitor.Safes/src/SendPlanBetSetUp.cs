/*
 * Holds the user-editable settings for sending plan or bet messages: text or image output, which
 * parts to include, marker and template strings, image size and colours, and send timing. Every
 * public property writes its backing field and then calls PropertyChange, which raises
 * PropertyChanged for data binding and DataChangle for any listener that only needs to know that
 * something changed. The constructor fills the defaults straight into the fields, so no events
 * fire while an instance is built. Clone gives a shallow copy that other code can edit without
 * touching this instance's value-type and string fields.
 */
using Quavitor.Bases;
using System;
using System.ComponentModel;
using System.Windows.Media;

namespace Quavitor.Safes
{
    /// <summary>
    /// Changes to any property notify through two separate events, so a listener can subscribe to
    /// whichever one it needs.
    /// </summary>
    public class SendPlanBetSetUp : INotifyPropertyChanged, ICloneable
    {
        /// <summary>
        /// Backing fields. Writing one of these directly, as the constructor does, sends no change
        /// notification.
        /// </summary>
        private bool _SendText;
        private bool _SendImg;
        private bool _IsTitleLottery;
        private bool _IsLastLottery;
        private bool _IsWinIndex;
        private bool _IsWinIssue;
        private bool _IsWinLottery;
        private bool _IsAllWinLottery;
        private int _PlanConut;
        private string _PlanStartStr;
        private string _PlanRight;
        private string _PlanError;
        private string _PlanWait;
        private string _PlanSepar;
        private string _TitleText;
        private string _LastText;
        private int _ImgFontSize;
        private int _ImgWidth;
        private SolidColorBrush _ImgBackground;
        private SolidColorBrush _ImgForeground;
        private int _SendSpan;
        private int _SendSleep;
        /// <summary>
        /// MemberwiseClone copies each field as it stands. The copy therefore shares the same two
        /// SolidColorBrush objects, and it also copies the delegates behind both events, so the
        /// clone starts out notifying the same subscribers as the original.
        /// </summary>
        public object Clone()
        {
            return this.MemberwiseClone();
        }
        /// <summary>
        /// Raised after every property assignment, with a null sender and empty EventArgs, so
        /// handlers cannot tell which instance or property changed.
        /// </summary>
        public event EventHandler DataChangle;
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Called by every setter with the property's own name. The string must match the property
        /// name exactly, or bindings listening through PropertyChanged will not refresh when it
        /// changes.
        /// </summary>
        private void PropertyChange(string name)
        {
            if (this.PropertyChanged != null)
            {
                PropertyChanged(this   , new PropertyChangedEventArgs(name));
            }
            if (this.DataChangle != null)
            {
                // PropertyChanged is always raised before DataChangle, so bound views are already
                // updated by the time DataChangle handlers run.
                DataChangle(null, new EventArgs());
            }
        }
        /// <summary>
        /// The setters do not compare the old and new values, so assigning the same value again
        /// still raises both events.
        /// </summary>
        public bool SendText
        {
            get { return _SendText; }
            set
            {
                  _SendText =value;
                  this.PropertyChange("SendText");
            }
        }
        public bool SendImg
        {
            get { return _SendImg; }
            set
            {
                _SendImg = value;
                this.PropertyChange("SendImg");
            }
        }
        public bool IsTitleLottery
        {
            get { return _IsTitleLottery; }
            set
            {
                _IsTitleLottery = value;
                this.PropertyChange("IsTitleLottery");
            }
        }
        public bool IsLastLottery
        {
            get { return _IsLastLottery; }
            set
            {
                _IsLastLottery = value;
                this.PropertyChange("IsLastLottery");
            }
        }
        public bool IsWinIndex
        {
            get { return _IsWinIndex; }
            set
            {
                _IsWinIndex = value;
                this.PropertyChange("IsWinIndex");
            }
        }
        public bool IsWinIssue
        {
            get { return _IsWinIssue; }
            set
            {
                _IsWinIssue = value;
                this.PropertyChange("IsWinIssue");
            }
        }
        public bool IsWinLottery
        {
            get { return _IsWinLottery; }
            set
            {
                _IsWinLottery = value;
                this.PropertyChange("IsWinLottery");
            }
        }
        public bool IsAllWinLottery
        {
            get { return _IsAllWinLottery; }
            set
            {
                _IsAllWinLottery = value;
                this.PropertyChange("IsAllWinLottery");
            }
        }
        /// <summary>
        /// The constructor sets this count to 5. The setter accepts any int, including zero or
        /// negative values.
        /// </summary>
        public int PlanConut
        {
            get { return _PlanConut; }
            set
            {
                _PlanConut = value;
                this.PropertyChange("PlanConut");
            }
        }
        public string PlanStartStr
        {
            get { return _PlanStartStr; }
            set
            {
                _PlanStartStr = value;
                this.PropertyChange("PlanStartStr");
            }
        }
        public string PlanRight
        {
            get { return _PlanRight; }
            set
            {
                _PlanRight = value;
                this.PropertyChange("PlanRight");
            }
        }
        public string PlanError
        {
            get { return _PlanError; }
            set
            {
                _PlanError = value;
                this.PropertyChange("PlanError");
            }
        }
        public string PlanWait
        {
            get { return _PlanWait; }
            set
            {
                _PlanWait = value;
                this.PropertyChange("PlanWait");
            }
        }
        public string PlanSepar
        {
            get { return _PlanSepar; }
            set
            {
                _PlanSepar = value;
                this.PropertyChange("PlanSepar");
            }
        }
        public string TitleText
        {
            get { return _TitleText; }
            set
            {
                _TitleText = value;
                this.PropertyChange("TitleText");
            }
        }
        public string LastText
        {
            get { return _LastText; }
            set
            {
                _LastText = value;
                this.PropertyChange("LastText");
            }
        }
        public int ImgFontSize
        {
            get { return _ImgFontSize; }
            set
            {
                _ImgFontSize = value;
                this.PropertyChange("ImgFontSize");
            }
        }
        public int ImgWidth
        {
            get { return _ImgWidth; }
            set
            {
                _ImgWidth = value;
                this.PropertyChange("ImgWidth");
            }
        }
        /// <summary>
        /// Holds a reference to the brush it is given, so changing that brush's Color elsewhere
        /// also changes this setting, and this property raises no event when that happens.
        /// </summary>
        public SolidColorBrush ImgBackground
        {
            get { return _ImgBackground; }
            set
            {
                _ImgBackground = value;
                this.PropertyChange("ImgBackground");
            }
        }
        public SolidColorBrush ImgForeground
        {
            get { return _ImgForeground; }
            set
            {
                _ImgForeground = value;
                this.PropertyChange("ImgForeground");
            }
        }
        public int SendSpan
        {
            get { return _SendSpan; }
            set
            {
                _SendSpan = value;
                this.PropertyChange("SendSpan");
            }
        }
        public int SendSleep
        {
            get { return _SendSleep; }
            set
            {
                _SendSleep = value;
                this.PropertyChange("SendSleep");
            }
        }
        /// <summary>
        /// Any field not set here keeps its default value. SendImg, IsTitleLottery, IsWinIndex and
        /// IsAllWinLottery start false, and _ImgBackground and _ImgForeground are assigned further
        /// down.
        /// </summary>
        public SendPlanBetSetUp()
        {
            this._SendText = true;
            this._IsLastLottery = true;
            this._IsWinIssue = true;
            this._IsWinLottery = true;
            this._PlanStartStr = "公布开始：";
            this._PlanRight = "公布成功√";
            this._PlanError = "公布没成功×";
            this._PlanWait = "等待";
            // Composite format string with four placeholders, where {1} appears three times as a
            // separator. Unlike LastText, it is stored unformatted, so whatever uses it must still
            // supply all four arguments.
            this._TitleText = "期号 : {0}{1}彩种 : {2}{1}内容 : {3}{1}";
            // Formatted once here, so the stored value has no placeholders left. {0} and {1} both
            // receive Environment.NewLine and {2} receives the bracketed literal, giving one fixed
            // string split across three lines.
            this._LastText = string.Format("投飞鸽，{0}彩种 : {1}{0}内容 : {2}",Environment.NewLine, Environment.NewLine, "【在此放（广告），空的话可以在信息跳动设置里设置不出现】");
            this._PlanSepar = "，";
            this._PlanConut = 5;
            this._ImgWidth =500;
            this._ImgFontSize =12;
            // Alpha 255 with red, green and blue all 235 gives an opaque light grey background.
            this._ImgBackground = new SolidColorBrush(Color.FromArgb(255, 235, 235, 235));
            this._ImgForeground = new SolidColorBrush(Colors.Red);
            // SendSpan defaults to 500 and SendSleep defaults to 5. Both setters accept any int
            // value.
            this._SendSpan = 500;
            this._SendSleep = 5;            
            
        }
    }
}
