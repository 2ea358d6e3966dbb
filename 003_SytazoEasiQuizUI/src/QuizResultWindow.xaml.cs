using System;
using System.Windows;
using System.Windows.Controls;

namespace Sytazo.EasiQuiz.UI
{
    /// <summary>
    /// The results of a round of several questions, over its AnsweredResultViewModel; each
    /// question opens its ResultDetailWindow.
    /// </summary>
    public partial class QuizResultWindow
    {
        public QuizResultWindow()
        {
            InitializeComponent();
        }

        private void ResultButton_OnClick(object sender, RoutedEventArgs e)
        {
            new ResultDetailWindow { DataContext = ((Button)sender).DataContext, Owner = this }.Show();
        }

        /// <summary>
        /// The round ends with this window.
        /// </summary>
        private void QuizResultWindow_OnClosed(object sender, EventArgs e)
        {
            ChoiceController.ReportAnswer();
        }
    }
}
