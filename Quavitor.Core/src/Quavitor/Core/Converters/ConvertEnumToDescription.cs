/*
 * A one-way WPF converter that turns any enum value into display text through the ToDescription
 * extension.
 */
using System;
using System.Windows.Data;
using Quavitor.Safes;
using Quavitor.Safes.EnumTypes;

namespace Quavitor.Core.Converters {
    public class ConvertEnumToDescription : System.Windows.Data.IValueConverter {
        public ConvertEnumToDescription() {
        }

        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture) {
            // The value must be an Enum, or the cast throws.
            return ((Enum)value).ToDescription();
        }

       

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture) {
            // The value is returned unchanged, so edited text is not mapped back to an enum.
            return value;
        }
    }
}
