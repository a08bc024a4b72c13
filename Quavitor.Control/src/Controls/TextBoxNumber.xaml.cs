/*
 * Restricts a text box to numeric entry in two stages: a key filter blocks keys other than digits,
 * arrows, Back, Delete and, when IsDouble is set, the keypad decimal point. On losing focus, the
 * text is stripped to digits, parsed, clamped into MinValue..MaxValue and written back.
 */
using System;
using System.Linq;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows;

namespace Quavitor.Control.Controls
{
    /// <summary>
    /// TextBoxNumber.xaml 的交互逻辑
    /// </summary>
    public partial class TextBoxNumber : TextBox
    {
        /// <summary>
        /// The defaults give a range of 0 to double.MaxValue, so a negative entry is raised to 0
        /// unless MinValue is lowered.
        /// </summary>
        public static DependencyProperty MaxValueProperty = DependencyProperty.Register("MaxValue",
            typeof(double), typeof(TextBoxNumber), new FrameworkPropertyMetadata(double.MaxValue));
        public static DependencyProperty MinValueProperty = DependencyProperty.Register("MinValue",
            typeof(double), typeof(TextBoxNumber), new FrameworkPropertyMetadata(0.0));

        public double MaxValue
        {
            get { return (double)GetValue(MaxValueProperty); }
            set { SetValue(MaxValueProperty, value); }
        }
        public double MinValue
        {
            get { return (double)GetValue(MinValueProperty); }
            set { SetValue(MinValueProperty, value); }
        }

        public TextBoxNumber()
        {
            InitializeComponent();
            this.PreviewKeyDown += userControl_Validate;
            this.LostFocus += userControl_LostFocus;
        }

        private void userControl_Validate(object sender, KeyEventArgs e)
        {
            var key = e.Key;
            // Key.Left through Key.Down covers the four arrow keys. Setting Handled below stops
            // any other key from reaching the text box.
            if ((key >= Key.Left && key <= Key.Down) || (key >= Key.D0 && key <= Key.D9) || (key >= Key.NumPad0 && key <= Key.NumPad9))
                return;
            if (key == Key.Back || key == Key.Delete)
                return;
            if (key == Key.Decimal && this.IsDouble)
                return;
            e.Handled = true;
        }

        /// <summary>
        /// 失去焦点赋值
        /// </summary>
        private void userControl_LostFocus(object sender, RoutedEventArgs e)
        {
            var value = GetDouble(userControl.Text);
            if (value < this.MinValue)
            {
                value = this.MinValue;
            }
            else if (value > this.MaxValue)
            {
                value = this.MaxValue;
            }
            // Whole-number mode truncates toward zero. For example, with MaxValue 7.9, typing 9
            // clamps to 7.9 and then shows 7.
            userControl.Text = this.IsDouble ? value.ToString() : ((int)value).ToString();
        }

        private double GetDouble(string value)
        {
            double result;
            try
            {
                // Integer mode keeps digits and "-", so "-1a2" parses as -12. Decimal mode keeps
                // digits and "." and drops any sign. Text such as "1.2.3" fails TryParse and falls
                // back to MinValue.
                var realValue = FilterValue(value, this.IsDouble ? "." : "-");
                if (string.IsNullOrEmpty(realValue) || !double.TryParse(realValue, out result))
                {
                    result = this.MinValue;
                }
            }
            catch (Exception)
            {
                result = this.MinValue;
            }
            return result;
        }

        /// <summary>
        /// 去掉非数字和保留字符
        /// </summary>
        private string FilterValue(string source, string retainValue = null)
        {
            // Returning null for empty text makes GetDouble fall back to MinValue.
            if (string.IsNullOrEmpty(source))
                return null;
            return string.Concat(source.Where(c => char.IsDigit(c) || (retainValue != null && retainValue.Contains(c))));
        }

        /// <summary>
        /// 是否是浮点数
        /// </summary>
        public bool IsDouble { get; set; }
    }
}
