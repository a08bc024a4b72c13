/*
 * A TextBox that holds an integer kept between MinValue and MaxValue. Typed keys are limited to
 * digits, arrows, Backspace and Delete. Step handlers add or subtract one within the bounds. The
 * text seen at GotFocus is kept so that losing focus or pressing Return does nothing when the text
 * was not edited. Otherwise, losing focus clamps the text, and Return clamps it and pushes it to
 * the Text binding's source. BoolTrueFalse tells the mouse-up handler whether a step changed the
 * value, so the source is pushed only then.
 */
namespace Quavitor.Control.Controls
{
    using System;
    using System.Text.RegularExpressions;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Data;
    using System.Windows.Input;

    /// <summary>
    /// TextBoxUpDown.xaml 的交互逻辑
    /// </summary>
    public partial class TextBoxUpDown : TextBox
    {
        public static DependencyProperty MaxValueProperty;
        public static DependencyProperty MinValueProperty;

        public int MaxValue
        {
            get { return (int)GetValue(MaxValueProperty); }
            set { SetValue(MaxValueProperty, value); }
        }

        public int MinValue
        {
            get { return (int)GetValue(MinValueProperty); }
            set { SetValue(MinValueProperty, value); }
        }

        private string _content = string.Empty;
        /// <summary>
        /// Null between steps, true once a step changed Text, and false when a step found the value
        /// already at its bound; the mouse-up handler pushes only on true, then resets to null.
        /// </summary>
        private bool? BoolTrueFalse = null;

        static TextBoxUpDown()
        {
            // Defaults are 0 and int.MaxValue; nothing here forces MinValue to be at most
            // MaxValue.
            MinValueProperty = DependencyProperty.Register("MinValue", typeof(int), typeof(TextBoxUpDown), new FrameworkPropertyMetadata(0));
            MaxValueProperty = DependencyProperty.Register("MaxValue", typeof(int), typeof(TextBoxUpDown), new FrameworkPropertyMetadata(int.MaxValue));
        }

        public TextBoxUpDown()
        {
            InitializeComponent();
            this.GotFocus += delegate(object sender, RoutedEventArgs e) 
            {
                _content = this.Text;
            };

            this.PreviewKeyDown += TextBoxUpDown_PreviewKeyDown;

            this.LostFocus += delegate(object sender, RoutedEventArgs e)
            {
                if (this.Text.Equals(_content))
                    return;

                // Clamp only when the control itself lost focus, not when the routed event came
                // from an element inside it.
                if (this == e.OriginalSource)
                {
                    CheckBlank();
                }
            };
        }

        private void btnCalcGame_ClickDown(object sender, RoutedEventArgs e)
        {
            int i = 0;
            if (TryParseNumber(this.Text, out i))
            {
                // Example: MinValue 0 and text "1" gives "0" with the flag true; text "0" leaves
                // the text unchanged.
                if (i > this.MinValue)
                {
                    this.Text = (i - 1).ToString();
                    BoolTrueFalse = true;
                    return;
                }

                // False is set only if no earlier step in this press set true, so a press that
                // changed the value before reaching the bound still pushes on release.
                if (!BoolTrueFalse.HasValue)
                    BoolTrueFalse = false;
            }
            else
            {
                // A failed parse leaves i at MinValue, so empty or non-numeric text becomes
                // MinValue, e.g. "" with MinValue 0 becomes "0".
                this.Text = i.ToString();
            }
        }

        private void btnCalcGame_Click(object sender, RoutedEventArgs e)
        {
            int i = 0;
            if (TryParseNumber(this.Text, out i))
            {
                if (i < this.MaxValue)
                {
                    this.Text = (i + 1).ToString();
                    BoolTrueFalse = true;
                    return;
                }

                if (!BoolTrueFalse.HasValue)
                    BoolTrueFalse = false;
            }
            else
            {
                this.Text = i.ToString();
            }
        }

        private void RepeatButton_PreviewMouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            if (BoolTrueFalse == true)
            {
                BindingExpression singleLineExpression = this.GetBindingExpression(TextBox.TextProperty);
                if (singleLineExpression != null)
                {
                    singleLineExpression.UpdateSource();
                }
            }

            BoolTrueFalse = null;
        }
           
        void TextBoxUpDown_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            // Key.Left through Key.Down spans the four arrow keys; every other key is marked
            // handled and never reaches the text.
            if (((e.Key >= Key.NumPad0) && (e.Key <= Key.NumPad9)) ||
                ((e.Key >= Key.D0) && (e.Key <= Key.D9)) ||
                ((e.Key >= Key.Left) && (e.Key <= Key.Down)) ||
                (e.Key == Key.Back) ||
                (e.Key == Key.Delete))
            {
                e.Handled = false;
            }
            else
            {
                if (e.Key == Key.Return)
                {
                    BindingExpression singleLineExpression = this.GetBindingExpression(TextBox.TextProperty);
                    if (singleLineExpression != null)
                    {
                        // CheckBlank runs before UpdateSource so the source receives the clamped
                        // value, not the typed one.
                        if (!this.Text.Equals(_content))
                        {
                            CheckBlank();
                            singleLineExpression.UpdateSource();
                        }
                    }  
                }

                e.Handled = true;
            }

        }

        private void CheckBlank()
        {
            int i;
            // Example with MinValue 1 and MaxValue 10: "25" becomes "10", "0" becomes "1", and
            // "007" is rewritten as "7".
            if (TryParseNumber(this.Text, out i))
            {
                if (i < this.MinValue)
                {
                    this.Text = MinValue.ToString();
                }
                else if (i > this.MaxValue)
                {
                    this.Text = this.MaxValue.ToString();
                }
                else
                {
                    this.Text = i.ToString();
                }
            }
            else 
            {
                this.Text = i.ToString();
            }
        }

        private bool TryParseNumber(string text, out int num)
        {
            bool flag;
            // Starting num at MinValue means every failing path hands MinValue back to the caller.
            num = this.MinValue;
            try
            {
                if (string.IsNullOrEmpty(text))
                {
                    flag = false;
                }
                else
                {
                    // Keeps only digits and dots, so "-5" parses as 5, while "1.5" or a value
                    // beyond int range makes int.Parse throw, which the catch turns into false.
                    text = Regex.Replace(text, @"[^0-9.]", "");
                    if (string.IsNullOrEmpty(text))
                    {
                        flag = false;
                    }
                    else
                    {
                        num = int.Parse(text);
                        flag = true;
                    }
                }
            }
            catch (Exception)
            {
                flag = false;
            }
            return flag;
        }
    }
}
