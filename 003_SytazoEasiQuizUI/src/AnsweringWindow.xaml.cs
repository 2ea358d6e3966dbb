/*
 * Code-behind of a round's answering window. The constructor scales the layout to the primary
 * screen's width and keeps the window below the screen until its first render, then moves it to
 * the lower right. Loading starts the quiz mode and routes each received answer into an
 * AnsweringViewModel; unloading stops that mode and drops the handler. When the round stops,
 * ChoiceController ends it and an end_paper event reports the answered share and time used.
 */
using System;
using Sytazo.EasiQuiz.UI.EventReport_;
using Sytazo.EasiUI;
using Sytazo.IO;
using Sytazo.Quiz;
using EasiQuiz.Protocol.Messages;

namespace Sytazo.EasiQuiz.UI
{
    public partial class AnsweringWindow
    {
        private readonly AnsweringViewModel _viewModel;
        private QuizType _currentQuizType;
        private readonly double _scale = 1d;

        private static IQuizServiceManager QuizServiceManager => Sytazo.Composition.Container.Current.Get<IQuizServiceManager>();

        public AnsweringWindow()
        {
            InitializeComponent();
            // Width bands, checked in this order: above 3000 gives 1.5, up to 1100 gives 0.5,
            // below 1500 gives 0.67, up to 1600 gives 0.8, and anything else keeps 1; for example,
            // 1366 gives 0.67 and 1920 gives 1.
            if (System.Windows.SystemParameters.PrimaryScreenWidth > 3000)
            {
                MainScaleTransform.ScaleX = 1.5;
                MainScaleTransform.ScaleY = 1.5;
                _scale = 1.5;
            }
            else if (System.Windows.SystemParameters.PrimaryScreenWidth <= 1100)
            {
                MainScaleTransform.ScaleX = 0.5;
                MainScaleTransform.ScaleY = 0.5;
                _scale = 0.5;
            }
            else if (System.Windows.SystemParameters.PrimaryScreenWidth < 1500)
            {
                MainScaleTransform.ScaleX = 0.67;
                MainScaleTransform.ScaleY = 0.67;
                _scale = 0.67;
            }
            else if (System.Windows.SystemParameters.PrimaryScreenWidth <= 1600)
            {
                MainScaleTransform.ScaleX = 0.8;
                MainScaleTransform.ScaleY = 0.8;
                _scale = 0.8;
            }
            // Starting at the screen's bottom edge keeps the window out of sight until
            // ContentRendered places it.
            Top = System.Windows.SystemParameters.PrimaryScreenHeight;
            ContentRendered += (s, e) =>
            {
                // Example: with scale 0.67 the window's bottom sits about 40 units above the
                // screen's bottom edge, and its right edge sits 112 units in from the screen's
                // right side.
                Top = System.Windows.SystemParameters.PrimaryScreenHeight - Height - 60 * _scale;
                Left = System.Windows.SystemParameters.PrimaryScreenWidth - Width - 112;
            };

            this.Loaded += (s, e)=>
            {
                // The type is kept in a field so that Unloaded stops the same mode that was
                // started here.
                _currentQuizType = Manager.QuizStateManager.QuestionType;
                QuizServiceManager.StartMode(_currentQuizType, ChoiceController.QuestionsNumber);
                QuizServiceManager.OnReceivedAnswer(ReceivedAnswer);
                if (Manager.QuizStateManager.SendImage)
                {
                    Manager.CommandContainer.Send(new SendImageUrl() {ImageUrl = Manager.QuizStateManager.ImageUrl});
                }
            };

            this.Unloaded += (sender, args) =>
            {
                QuizServiceManager.StopMode(_currentQuizType);
                QuizServiceManager.OnReceivedAnswer(null);
            };
            _viewModel = new AnsweringViewModel(ChoiceController.QuestionsNumber);
            DataContext = _viewModel;
        }

       
        private void ReceivedAnswer(ReceivedQuizAnswerEventArgs e)
        {
            _viewModel.ReceivedAnswer(e.Client.Id, e.QuestionIndex, e.Answer);
        }
        private void AnsweringControl_OnAnsweringStoped(object sender, EventArgs e)
        {
            ChoiceController.CompleteAnswer();
            var answeredCount = _viewModel.CompletedNumber;
            var totalCount = _viewModel.TotalNumber;
            var paperFinishNum = string.Format("{0}/{1}", answeredCount, totalCount);
            int paperTime = 0;
            // With no limit the clock counted up, so AnswerTime is the time used; with a limit it
            // counted down, so the time used is the limit minus what is left, e.g. 300 − 45 = 255
            // seconds.
            if (AnsweringControl.OriginAnswerTime == 0)
            {
                paperTime = AnsweringControl.AnswerTime;
            }
            else
            {
                paperTime = AnsweringControl.OriginAnswerTime - AnsweringControl.AnswerTime;
            }
            EventReportServer.Report(new SendEventReportMessage()
            {
                Key = "end_paper",
                PeoProperties = new EventProperties()
                {
                    TopicType = _currentQuizType.ToString(),
                    PaperFinishNum = paperFinishNum,
                    PaperTime = paperTime,
                }
            });
        }

        private void AnsweringWindow_OnLocationChanged(object sender, EventArgs e)
        {
            AnsweringControl.UpdatePopupLocation();
        }
    }
}
