/*
 * Runs sign-in mode for as long as the window is loaded. Loaded registers ReceivedSignIn and
 * starts the mode. Each sign-in marks the client in the view model and records its id in a report
 * item. Unloaded passes null to the sign-in registration. Closing stops the mode, hands the report
 * item to the local reporter and publishes QuizReported.
 */
using System;
using System.Linq;
using System.Windows;
using Sytazo;
using Sytazo.EasiQuiz.Business;
using Sytazo.EasiQuiz.UI.EventReport_;
using Sytazo.EasiQuiz.UI.Manager;
using Sytazo.EasiQuiz.UI.Utils;
using Sytazo.Quiz;
using Sytazo.Windows.Localization;

namespace Sytazo.EasiQuiz.UI
{
    /// <summary>
    /// SignInWindow.xaml 的交互逻辑
    /// </summary>
    public partial class SignInWindow
    {
        private static IQuizServiceManager QuizServiceManager
        {
            get { return Sytazo.Composition.Container.Current.Get<IQuizServiceManager>(); }
        }

        private readonly SignInViewModel _signInViewModel;

        /// <summary>
        /// Collects the id of each signed-in client with an empty answer, and is reported when the
        /// window closes.
        /// </summary>
        private readonly QuizReportItem _reportItem = new QuizReportItem { InteractionType = QuizType.SignIn };

        public SignInWindow()
        {
            InitializeComponent();
            this.Loaded += (s, e) =>
            {
                // The handler is set before StartMode, so sign-ins that arrive as soon as the mode
                // starts already have a receiver.
                QuizServiceManager.OnReceivedSignIn(ReceivedSignIn);
                QuizServiceManager.StartMode(QuizType.SignIn);
            };
            this.Unloaded += (s, e) =>
            {
                QuizServiceManager.OnReceivedSignIn(null);
            };
            _signInViewModel = new SignInViewModel(
                QuizServiceManager.Clients.ToDictionary(c => c.Id, c => c.UserName));
            DataContext = _signInViewModel;
            if (SystemParameters.PrimaryScreenWidth > 3000)
            {
                this.Width = 1200;
            }
        }

        private void ReceivedSignIn(ReceivedSignInEventArgs e)
        {
            _signInViewModel.Sign(e.Client.Id);
            var userName = e.Client.UserName;
            var id = e.Client.Id;
            // A client with a null UserName is marked in the view model but left out of the
            // report. A repeat sign-in adds no second entry.
            if (userName != null && !_reportItem.UserAnswerMapping.Keys.Contains(id))
            {
                _reportItem.UserAnswerMapping.Add(id, string.Empty);
            }
        }

        private void StopButton_OnClick(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        private void SignInWindow_OnClosing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // The report is handed over before QuizReported is published, so the item is with the
            // reporter before subscribers are told.
            SignController.SetCloseState();
            QuizServiceManager.StopMode(QuizType.SignIn);
            Sytazo.Composition.Container.Current.Get<ILocalQuizReporter>().ReportSignIn(_reportItem);
            Sytazo.Composition.Container.Current.Get<Sytazo.EventAggregator.EventAggregator>().Publish(UIMessage.QuizReported);
        }
    }
}
