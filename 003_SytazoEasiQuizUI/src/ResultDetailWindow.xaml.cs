/*
 * Shows result details, scaled to the primary screen width, with a Single/Group toggle that swaps
 * two mutually exclusive grids. The extension button merges answer flags from the options on
 * display into the full option list, then displays the full list. Closing the window notifies
 * ChoiceController, and checking the not-answered button logs an event tagged with the current
 * question type.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Animation;
using Sytazo.EasiQuiz.UI.EventReport_;
using Sytazo.EasiQuiz.UI.Manager;
using Sytazo.EasiQuiz.UI.Utils;
using EasiQuiz.Protocol.Messages;

namespace Sytazo.EasiQuiz.UI
{
    /// <summary>
    /// ResultDetailWindow.xaml 的交互逻辑
    /// </summary>
    public partial class ResultDetailWindow
    {
        public ResultDetailWindow()
        {
            InitializeComponent();
            // The branches are tested in order, so the first match wins. For example, 3840 gives
            // 1.5, 1024 gives 0.5, 1366 gives 0.67 and 1600 gives 0.8. Widths from 1601 to 3000
            // keep the XAML scale.
            if (SystemParameters.PrimaryScreenWidth > 3000)
            {
                MainScaleTransform.ScaleX = 1.5;
                MainScaleTransform.ScaleY = 1.5;
            }
            else if (SystemParameters.PrimaryScreenWidth <= 1100)
            {
                MainScaleTransform.ScaleX = 0.5;
                MainScaleTransform.ScaleY = 0.5;
            }
            else if (SystemParameters.PrimaryScreenWidth < 1500)
            {
                MainScaleTransform.ScaleX = 0.67;
                MainScaleTransform.ScaleY = 0.67;
            }
            else if (SystemParameters.PrimaryScreenWidth <= 1600)
            {
                MainScaleTransform.ScaleX = 0.8;
                MainScaleTransform.ScaleY = 0.8;
            }

            // Setting IsChecked raises Checked, not Click, so Single_OnClick does not run here;
            // the first grid visibility comes from the XAML.
            Single.IsChecked = true;
        }

        private void RightMemberButton_OnChecked(object sender, RoutedEventArgs e)
        {
        }

        private void NotAnsweredMemberButton_OnChecked(object sender, RoutedEventArgs e)
        {
            // The event is reported only while the button is checked, and the question type is
            // sent as its enum name.
            if (NotAnsweredMemberButton.IsChecked == true)
            {
                EventReportServer.Report(new SendEventReportMessage()
                {
                    Key = "click_notpaper_ico",
                    PeoProperties = new EventProperties()
                    {
                        TopicType = QuizStateManager.QuestionType.ToString()
                    }
                });
            }
        }

        private void ExtensionButton_OnClick(object sender, RoutedEventArgs e)
        {
            // The click is ignored unless the clicked button's DataContext is a ResultViewModel.
            var viewModel = (sender as Button)?.DataContext as ResultViewModel;
            if (viewModel == null)
            {
                return;
            }

            // IsAnswer is copied from each option on display to the first option in
            // AllAnswerOptions with the same Option value. An option with no match is skipped. For
            // example, if the displayed B is the answer, B in the full list is marked too.
            foreach (var answerOption in viewModel.AnswerOptions)
            {
                var option = viewModel.AllAnswerOptions.FirstOrDefault(item => item.Option == answerOption.Option);
                if (option != null)
                {
                    option.IsAnswer = answerOption.IsAnswer;
                }
            }

            // A new read-only wrapper over the full ObservableCollection makes every option
            // visible, and later changes to AllAnswerOptions show through it.
            viewModel.AnswerOptions = new ReadOnlyObservableCollection<AnswerOption>(viewModel.AllAnswerOptions);
        }

        private void ResultDetailWindow_OnClosed(object sender, EventArgs e)
        {
            // Tells ChoiceController that this window has closed.
            ChoiceController.SetResultDetailWindowStatus();
        }

        private void Single_OnClick(object sender, RoutedEventArgs e)
        {
            // Exactly one of the two grids is visible after each click.
            SingleGrid.Visibility = Visibility.Visible;
            GroupGrid.Visibility = Visibility.Collapsed;
        }

        private void Group_OnClick(object sender, RoutedEventArgs e)
        {
            SingleGrid.Visibility = Visibility.Collapsed;
            GroupGrid.Visibility = Visibility.Visible;
        }
    }
}
