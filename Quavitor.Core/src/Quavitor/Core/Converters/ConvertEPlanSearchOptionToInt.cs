/*
 * A WPF value converter that maps EPlanSearchOption values to their int value for a binding and
 * parses the value back into EPlanSearchOption.
 */
using System;
using System.Windows.Data;
using Quavitor.Safes;
using Quavitor.Safes.EnumTypes;

namespace Quavitor.Core.Converters {
    public class ConvertEPlanSearchOptionToInt : IValueConverter {
        public ConvertEPlanSearchOptionToInt() {
        }

        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture) {
            return (int)(EPlanSearchOption)value;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture) {
            // The value's text goes through int.Parse, which throws on non-numeric text; the enum
            // cast keeps any parsed int, even one with no matching member.
            return (EPlanSearchOption)int.Parse(value.ToString());
        }
    }
}
