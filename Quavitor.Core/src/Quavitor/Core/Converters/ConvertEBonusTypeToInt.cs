/*
 * A WPF value converter that maps EBonusType values to their int value for a binding and parses
 * the value back into EBonusType.
 */
using System;
using System.Windows.Data;
using Quavitor.Safes;
using Quavitor.Safes.EnumTypes;

namespace Quavitor.Core.Converters {
    public class ConvertEBonusTypeToInt : IValueConverter {
        public ConvertEBonusTypeToInt() {
        }

        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture) {
            return (int)(EBonusType)value;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture) {
            // int.Parse reads the value's text, so a number or numeric text both work, and
            // non-numeric text throws; the cast does not check that the int is a defined member.
            return (EBonusType)int.Parse(value.ToString());
        }
    }
}
