/*
 * Keeps a current page between MinDataPage and MaxDataPage and shows it in the page text box. The
 * first, last, previous and next buttons, pressing Enter in the page box and leaving the box all
 * go through SetSelectPage into the SelectPage setter. That setter clamps the page, updates the
 * text, raises DataPageChangle and enables or disables the arrow buttons. Setting MaxDataPage does
 * not clamp the current page again, so SelectPage has to be assigned afterwards.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;


namespace Quavitor.Control.Controls
{
    /// <summary>
    /// DataPager.xaml 的交互逻辑
    /// </summary>
    public partial class DataPager : UserControl
    {
        /// <summary>
        /// Raised on every page change that is applied; the sender is the new page number as a
        /// boxed int, not this control.
        /// </summary>
        public event RoutedEventHandler DataPageChangle;

        private int maxDataPage;
        public int MaxDataPage
        {
            get { return maxDataPage; }
            set
            {
                this.maxDataPage = value;
                TB_MaxPage.Text = value.ToString();
            }
        }

        private int minDataPage;
        public int MinDataPage
        {
            get { return minDataPage; }
            set { minDataPage = value; }
        }

        private int selectPage;
        public int SelectPage
        {
            get { return selectPage; }
            set
            {
                // The minimum is applied before the maximum, so the maximum wins when it is below
                // the minimum: with Min 1 and Max 0, a value of 5 becomes 0.
                if (value < MinDataPage)
                {
                    value = MinDataPage;
                }
                if (value > MaxDataPage)
                {
                    value = MaxDataPage;
                }
                selectPage = value;

                TB_SelectPage.Text = value.ToString(); ;

                if (DataPageChangle != null)
                {
                    DataPageChangle(value, new RoutedEventArgs());
                }

                // A page or maximum of zero or less disables the whole control, which is how the
                // constructor leaves it.
                this.IsEnabled = selectPage > 0 && MaxDataPage > 0 ? true : false;


                P_Left.IsEnabled = value > MinDataPage ? true : false;
                P_Right.IsEnabled = value >= MaxDataPage ? false : true;
            }
        }

        private void SetSelectPage(int value)
        {
            // Equal values are skipped, so selecting the page that is already shown does not raise
            // DataPageChangle again.
            if (value != selectPage)
            {
                this.SelectPage = value;
            }
        }


        public DataPager()
        {
            InitializeComponent();
            // Set on the field, so no event is raised and the text box is not updated.
            selectPage = 1;

            if (MaxDataPage <= 0)
            {
                this.IsEnabled = false;
            }
            TB_SelectPage.PreviewKeyDown += new KeyEventHandler(e_PreviewKeyDown);
            TB_SelectPage.LostFocus += new RoutedEventHandler(Handle_TBPageLostFocus);
        }

        private void e_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            Key key = e.Key;
            // Arrows, digits and Backspace go through, Delete is also let through, Return commits
            // the page, and any other key is blocked.
            if (key >= Key.Left && key <= Key.Down || key >= Key.D0 && key <= Key.D9 || key >= Key.NumPad0 && key <= Key.NumPad9 || e.Key == Key.Back)//只能输入数字
            {
            }
            else if (e.Key == Key.Delete)
            {
                return;
            }
            else if (e.Key == Key.Return)
            {
                SetSelectPage(TryToLoadIndexValue(TB_SelectPage.Text));
                e.Handled = true;
            }
            else
            {
                e.Handled = true;
            }
        }

        private void Handle_TBPageLostFocus(object sender, RoutedEventArgs e)
        {
           SetSelectPage(TryToLoadIndexValue(TB_SelectPage.Text));
        }

        private void Button_Click_FirstPage(object sender, RoutedEventArgs e)
        {
            SetSelectPage(MinDataPage);
        }

        private void Button_Click_LastPage(object sender, RoutedEventArgs e)
        {
            SetSelectPage(MaxDataPage);
        }

        private void Button_Click_LeftPage(object sender, RoutedEventArgs e)
        {
            // Starts from the text box rather than selectPage, so text "5" gives 4 before
            // clamping.
            SetSelectPage(TryToLoadIndexValue(TB_SelectPage.Text) - 1);
        }

        private void Button_Click_RightPage(object sender, RoutedEventArgs e)
        {
            SetSelectPage(TryToLoadIndexValue(TB_SelectPage.Text) + 1);
        }

        //过滤非法的页码
        private int TryToLoadIndexValue(string index)
        {
            if (string.IsNullOrEmpty(index))
            {
                return 1;
            }
            // Removes every non-digit, so "12a3" becomes 123; a digit string too large for int
            // fails TryParse and gives 1.
            index = System.Text.RegularExpressions.Regex.Replace(index, @"\D", "");
            if (string.IsNullOrEmpty(index))
            {
                return 1;
            }
            int indexValue;
            if (!int.TryParse(index, out indexValue))
            {
                indexValue = 1;
            }
            return indexValue;
        }
    }
}
