using System;
using System.Globalization;
using System.Linq;
using System.Windows.Data;

namespace Sytazo.EasiQuiz.UI
{
    /// <summary>
    ///     柱状图: one bar per chart item of the ResultViewModel it is given, as high as its
    ///     YValue against AxisYMaximum and as wide as DataPointWidth percent of the chart.
    /// </summary>
    public partial class HistogramControl
    {
        public HistogramControl()
        {
            InitializeComponent();
        }
    }

    /// <summary>
    ///     Gives the part's share of a length: part / whole * (length - the pixels in the
    ///     parameter); 0 while a value is not there yet or the whole is 0 or less.
    /// </summary>
    public class ProportionConverter : IMultiValueConverter
    {
        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            if (values.Any(value => !(value is IConvertible)))
            {
                return 0d;
            }

            var part = System.Convert.ToDouble(values[0], CultureInfo.InvariantCulture);
            var whole = System.Convert.ToDouble(values[1], CultureInfo.InvariantCulture);
            var length = System.Convert.ToDouble(values[2], CultureInfo.InvariantCulture)
                         - System.Convert.ToDouble(parameter ?? 0, CultureInfo.InvariantCulture);
            return whole > 0 && length > 0 ? part / whole * length : 0d;
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
