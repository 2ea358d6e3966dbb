/*
 * Shortens display text: null becomes an empty string, up to six characters pass through
 * unchanged, and longer text keeps the first two and last three characters around "...".
 */
using System;
using System.Globalization;
using System.Windows.Data;

namespace Sytazo.EasiQuiz.UI
{
    public class StringFormatConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value == null)
            {
                return string.Empty;
            }

            var valueString = value.ToString();
            if (valueString.Length <= 6)
            {
                return valueString;
            }
            else
            {
                // For example, "abcdefgh" becomes "ab...fgh".
                return valueString.Substring(0,2) + "..." + valueString.Substring(valueString.Length - 3,3);
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
