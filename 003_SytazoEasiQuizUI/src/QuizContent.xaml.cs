/*
 * Code-behind for the quiz toolbar panel. Each button either starts a quiz mode through a static
 * controller or opens a window through QuizWindowManager. The view model comes from the shared
 * container. Two event-aggregator subscriptions let other parts of the application re-enable
 * reporting and ask the panel to close its host popup. The panel never closes the popup itself: it
 * raises CloseOwnerPopup and leaves the closing to whoever subscribed.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using Sytazo.Composition;
using Sytazo.EasiNote.Extensbility.Toolbox;
using Sytazo.EasiQuiz.UI;
using Sytazo.EasiQuiz.UI.Controls;
using Sytazo.EventAggregator;

namespace Sytazo.EasiQuiz.UI
{
    /// <summary>
    /// Interaction logic for QuizContent.xaml
    /// </summary>
    public partial class QuizContent : UserControl
    {
        public QuizContent()
        {
            InitializeComponent();
            DataContext = Container.Current.Get<QuizContentViewModel>();
            // Once a round is reported, the report button is enabled again and the choice
            // controller is marked answered.
            Container.Current.Get<EventAggregator.EventAggregator>().Subscribe(UIMessage.QuizReported, (s, args) =>
            {
                ReportButton.IsEnabled = true;
                ChoiceController.IsAnswered = true;
            });
            Container.Current.Get<EventAggregator.EventAggregator>().Subscribe(UIMessage.CloseQuizPopup, (s, args) =>
            {
                CloseNotMovedOwnerPopup();
            });
        }

        private void SingleChoiseButton_OnClick(object sender, RoutedEventArgs e)
        {
            ChoiceController.EnterSingle();
        }

        private void QuickButton_OnClick(object sender, RoutedEventArgs e)
        {
            QuickController.Enter();
        }

        private void RandomButton_OnClick(object sender, RoutedEventArgs e)
        {
            // Closes the owner popup first, as the report, class, multi-choice and judge buttons
            // also do. Single choice, quick, sign-in, assessment and pop quiz leave it open.
            this.CloseNotMovedOwnerPopup();
            QuizWindowManager.Show<RandomWindow>(false, "");
        }

        private void SignInButton_OnClick(object sender, RoutedEventArgs e)
        {
            SignController.Enter();
        }

        private void ReportButton_OnClick(object sender, RoutedEventArgs e)
        {
            this.CloseNotMovedOwnerPopup();
            QuizWindowManager.Show<ReportWindow>(false, "");
        }

        public void CloseNotMovedOwnerPopup()
        {
            // Always passes false; what the flag means is left to the subscriber.
            CloseOwnerPopup?.Invoke(false);
        }

        public event Action<bool> CloseOwnerPopup;

        private void AssessmentButton_OnClick(object sender, RoutedEventArgs e)
        {
            AssessController.Enter();
        }

        private void CurrentClassButton_Click(object sender, RoutedEventArgs e)
        {
            CloseNotMovedOwnerPopup();
            QuizWindowManager.Show<ClassSelector>(true, "");
        }

        private void MultiChoiseButton_OnClick(object sender, RoutedEventArgs e)
        {
            CloseNotMovedOwnerPopup();
            ChoiceController.EnterMulti();
        }

        private void JudgeButton_OnClick(object sender, RoutedEventArgs e)
        {
            CloseNotMovedOwnerPopup();
            ChoiceController.EnterJudge();
        }

        private void PopQuizButton_OnClick(object sender, RoutedEventArgs e)
        {
            PopQuizController.Enter();
        }
    }
}
