/*
 * A WPF converter for list group headers that handles SPlanListItemGroup, SChoicePlanTestGroup and
 * SChoiceAnalyChartGroup the same way: the binding parameter chooses whether the group's
 * IsOpenGroup flag or its GroupName description is returned. Values of any other type pass through
 * as they are. The converter works in one direction only.
 */
using System;
using System.Windows.Data;
using Quavitor.Safes;
using Quavitor.Safes.EnumTypes;
using Quavitor.Safes.ClassTypes;

namespace Quavitor.Core.Converters {
    public class ConvertListViewChioceItem : System.Windows.Data.IValueConverter {
       
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture) {
            if (value is SPlanListItemGroup) {
                // The parameter must be numeric text for group values, or int.Parse throws. For
                // example, "1" yields IsOpenGroup and "0" yields the GroupName description.
                if (int.Parse(parameter.ToString()) != 0) {
                    SPlanListItemGroup gl = (SPlanListItemGroup)value;
                    return gl.IsOpenGroup;
                }
                return ((SPlanListItemGroup)(value)).GroupName.ToDescription();
            } else if (value is SChoicePlanTestGroup) {
                if (int.Parse(parameter.ToString()) != 0) {
                    return ((SChoicePlanTestGroup)(value)).IsOpenGroup;
                }

                return ((SChoicePlanTestGroup)(value)).GroupName.ToDescription();
            } else if (value is SChoiceAnalyChartGroup) {
                if (int.Parse(parameter.ToString()) != 0) {
                    return ((SChoiceAnalyChartGroup)(value)).IsOpenGroup;
                }

                return ((SChoiceAnalyChartGroup)(value)).GroupName.ToDescription();
            }
            // Anything that is not one of the three group types, including null, is returned
            // unchanged, and the parameter is not read.
            return value;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture) {
            // The converter binds one way, so null goes back to the source.
            return null;
        }

    }
}
