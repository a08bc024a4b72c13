/*
 * A WPF converter between a theme name of the form "chartTheme" plus a one-based number and a
 * zero-based int index.
 */
using System;
using System.Windows.Data;
using Quavitor.Safes;
using System.Text.RegularExpressions;
using Quavitor.Safes.EnumTypes;


namespace Quavitor.Core.Converters {
    public class ConvertchartThemeStrToInt : IValueConverter {
        public ConvertchartThemeStrToInt() {
        }

        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture) {
            // Every occurrence of "chartTheme" is removed, so "chartTheme3" leaves "3", which
            // gives index 2. Text that leaves no int behind throws.
            string type = Regex.Replace(value.ToString(), "chartTheme", "");
            return int.Parse(type) - 1;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture) {
            // Reverses the mapping: index 2 becomes "chartTheme3".
            return string.Format("chartTheme{0}", int.Parse(value.ToString()) + 1);
        }
    }
}
