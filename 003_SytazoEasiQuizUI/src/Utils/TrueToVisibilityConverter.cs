/*
 * Provides two one-way WPF converters that combine a bool binding with the global question type.
 * True, or false during a Timer question, gives Visible or a top margin of 50. Other false values
 * and non-bool values give Collapsed or a zero top margin. ConvertBack always throws.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;
using Sytazo.EasiQuiz.UI.Manager;
using Sytazo.Quiz;

namespace Sytazo.EasiQuiz.UI.Utils
{
    public class TrueToVisibilityConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // A null or non-Boolean value is Collapsed, even during a Timer question.
            if (value is Boolean)
            {
                if ((Boolean)value)
                {
                    return Visibility.Visible;
                }
                else if (QuizStateManager.QuestionType == QuizType.Timer)
                {
                    return Visibility.Visible;
                }
            }

            return Visibility.Collapsed;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }


    public class BoolToMarginConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value is Boolean)
            {
                // Thickness is left, top, right, bottom, so only the top margin changes: 50 here
                // against 0 below.
                if ((Boolean)value || QuizStateManager.QuestionType == QuizType.Timer)
                {
                    return new Thickness(20, 50, 20, 0);
                }
            }

            return new Thickness(20, 0, 20, 0);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
