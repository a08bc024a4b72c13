/*
 * A WPF value converter that maps EDataSost values to their int value for a binding and parses the
 * value back into EDataSost.
 */
using System;
using System.Windows.Data;
using Quavitor.Safes;
using Quavitor.Safes.EnumTypes;

namespace Quavitor.Core.Converters {
    public class ConvertEDataSostToInt : IValueConverter {
        public ConvertEDataSostToInt() {
        }

        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture) {
            return (int)(EDataSost)value;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture) {
            // The value's text is parsed as an int, so non-numeric text throws; casting to the
            // enum accepts any int, defined member or not.
            return (EDataSost)(int.Parse(value.ToString()));
        }
    }
}
