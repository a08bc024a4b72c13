/*
 * A one-way WPF converter that hands an enum value to LottoAnalysisExtensions.GetValue and returns
 * its result to the binding.
 */
using System;
using System.Windows.Data;
using Quavitor.Safes;
using Quavitor.Safes.EnumTypes;
using LottoAnalysis2;

namespace Quavitor.Core.Converters {
    public class ConvertEnumToTipMessage : System.Windows.Data.IValueConverter {
        public ConvertEnumToTipMessage() {
        }

        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture) {

            // The value must be an Enum, or the cast throws before GetValue is reached.
            return LottoAnalysisExtensions.GetValue((Enum)value);

        }

      

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture) {
            // The value is returned unchanged; no reverse lookup from the result back to the enum
            // is done.
            return value;
        }
    }
}
