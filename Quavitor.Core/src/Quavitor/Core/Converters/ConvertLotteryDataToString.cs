/*
 * Turns a bound list of ints into one display string, each number left-padded to two digits and
 * joined by the converter parameter; converting back returns the value unchanged.
 */
using System;
using System.Data;
using System.Windows.Data;
using System.Linq;
using System.Collections.Generic;

namespace Quavitor.Core.Converters
{
    /// <summary>
    /// 转换获取最新中奖的双色球号码
    /// </summary>
    public class ConvertLotteryDataToString : IValueConverter
    {
        #region IValueConverter 成员
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            List<int> numbers = (List<int>)value;

            string splitstr = parameter.ToString();

            // {3, 12} with parameter "+" gives "03+12"; longer numbers stay unpadded.
            return string.Join(splitstr, numbers.Select(t => t.ToString().PadLeft(2, '0')));
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return value;
        }
        #endregion
    }

}
