/*
 * Lets the user pick a member, either by clicking an entry or when an assessment event names a
 * client through the event aggregator. The data context is a SignInViewModel built from the
 * connected clients' ids and names. A pick passes a UserStateViewModel to Selected. The window
 * closes after any click or any of the two aggregator events, and Closed removes both
 * subscriptions.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Media.Animation;
using Sytazo.EasiQuiz.Business;
using Sytazo.EasiQuiz.UI.Manager;
using Sytazo.Quiz;
using Res = EasiQuiz.Protocol.Messages;

namespace Sytazo.EasiQuiz.UI
{
    /// <summary>
    /// SelectMemberWindow.xaml 的交互逻辑
    /// </summary>
    public partial class SelectMemberWindow
    {
        /// <summary>
        /// Set by the caller before the window is shown; if it is null, a pick still closes the
        /// window.
        /// </summary>
        public Action<UserStateViewModel> Selected;

        private static IQuizServiceManager QuizServiceManager
        {
            get
            {
                // The manager is resolved from the container each time this property is read.
                return Sytazo.Composition.Container.Current.Get<IQuizServiceManager>();
            }
        }

        public SelectMemberWindow()
        {
            InitializeComponent();
            DataContext = new SignInViewModel(
                QuizServiceManager.Clients.ToDictionary(c => c.Id, c => c.UserName));
            if (SystemParameters.PrimaryScreenWidth > 3000)
            {
                this.Width = 1200;
            }
            var eventAggregator = Sytazo.Composition.Container.Current.Get<Sytazo.EventAggregator.EventAggregator>();
            EventHandler onAssessmentClient = (s, e) =>
            {
                foreach (var user in Sytazo.Composition.Container.Current.Get<IQuizServiceManager>().Clients)
                {
                    // Ids are compared as text, so any sender whose ToString matches the client id
                    // selects it; for example, a sender of 7 matches Id 7 or "7". A null sender
                    // becomes an empty string.
                    if ("" + user.Id == "" + s)
                    {
                        // Only the user name is carried into the new state object.
                        var userState = new UserStateViewModel
                        {
                            Name = user.UserName
                        };
                        Selected?.Invoke(userState);
                        break;
                    }
                }

                // The window closes whether or not a client matched.
                Close();
            };
            EventHandler onAssessmentClose = (s, e) =>
            {
                Close();
            };
            eventAggregator.Subscribe(AssessController.AssessmentClient, onAssessmentClient);
            eventAggregator.Subscribe(AssessController.AssessmentClose, onAssessmentClose);
            // A closed window stops listening, so it no longer selects or closes.
            Closed += (s, e) =>
            {
                eventAggregator.Unsubscribe(AssessController.AssessmentClient, onAssessmentClient);
                eventAggregator.Unsubscribe(AssessController.AssessmentClose, onAssessmentClose);
            };
        }

        private void RootBorder_OnMouseDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            // A click on a border with no UserStateViewModel selects nothing but still closes the
            // window.
            var state = (sender as Border)?.DataContext as UserStateViewModel;
            if (state != null)
            {
                Selected?.Invoke(state);
            }

            this.Close();
        }
    }
}
