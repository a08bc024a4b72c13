/*
 * A WPF converter that shows an EChoiceItemList value as its description, with a display-name
 * prefix from CPubParams that the binding parameter selects.
 */
using System;
using System.Windows.Data;
using Quavitor.Safes;
using Quavitor.Safes.EnumTypes;

namespace Quavitor.Core.Converters {
    public class ConvertToDescription_EPlanNumb : IValueConverter {
        public ConvertToDescription_EPlanNumb() {
        }

        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture) {
            string sEPlanNumb = ((EChoiceItemList)value).ToDescription();
            // The parameter is compared as text: "0" adds pubEtagDisplayName and "1" adds
            // pubStage2DisplayName. Any other value leaves the description without a prefix, and a
            // null parameter throws.
            if (parameter.ToString() == "0") {
                sEPlanNumb = CPubParams.pubEtagDisplayName + sEPlanNumb;

            } else if (parameter.ToString() == "1") {
                sEPlanNumb = CPubParams.pubStage2DisplayName + sEPlanNumb;
            }
            return sEPlanNumb;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture) {
            // The text is returned as is; no prefix is removed and nothing is mapped back to the
            // enum.
            return value;
        }
    }
}
