/*
 * A multi-value converter that ignores its inputs and culture and always returns
 * Visibility.Collapsed, so any element bound through it stays hidden and takes no layout space;
 * ConvertBack throws.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using Sytazo.Data;
using Sytazo.EasiQuiz.Business;

namespace Sytazo.EasiQuiz.UI
{
    public class StageSubjectToVisibilityConverter : IMultiValueConverter
    {
        #region Implementation of IMultiValueConverter

        public object Convert(object[] values, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return Visibility.Collapsed;
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotImplementedException();
        }

        #endregion
    }
}
