/*
 * Hosts a pop quiz in a window that slides in and out through storyboards. In connected mode it
 * registers for incoming answers while loaded, collects them in an AnsweringViewModel and loads
 * the answering page; otherwise it loads a page that shows the answers. Navigation waits until the
 * first show animation completes. Page script reaches GetRightAnswersFromWeb through
 * PopQuizInteractionBrowserCallback, which hands the correct answers to PopQuizController.
 * _isShowing and _isHideCompleted gate the animations, so a new show cannot start until a running
 * hide has finished.
 */
using System;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media.Animation;
using Sytazo.Composition;
using Sytazo.Quiz;
using Sytazo.Windows;
using Sytazo.Windows.Localization;
using Sytazo.Windows.Notifications;
using Newtonsoft.Json;


namespace Sytazo.EasiQuiz.UI
{
    /// <summary>
    /// PopQuizInteractionWindow.xaml 的交互逻辑
    /// </summary>
    public partial class PopQuizInteractionWindow : IPopQuizBrowser
    {
        // ReSharper disable once InconsistentNaming
        public static readonly DependencyProperty IsQuizConnectedProperty =
            DependencyProperty.Register(nameof(IsQuizConnected), typeof(bool), typeof(PopQuizInteractionWindow),
                new PropertyMetadata(false));

        /// <summary>
        /// Resolved from the container on every access rather than cached in a field.
        /// </summary>
        private static IQuizServiceManager QuizServiceManager => Container.Current.Get<IQuizServiceManager>();

        public string CardId { get; }

        public string CardTitle { get; }

        public bool IsQuizConnected
        {
            get
            {
                return (bool)GetValue(IsQuizConnectedProperty);
            }
            set
            {
                SetValue(IsQuizConnectedProperty, value);
            }
        }

        /// <summary>
        /// Starts true so the first show is allowed; it becomes false when a hide starts and true
        /// again only when the hide storyboard completes.
        /// </summary>
        private bool _isHideCompleted = true;
        private bool _isShowing;
        private readonly AnsweringViewModel _viewModel;
        private readonly QuizData _quizData;
        private bool _isDetailLoaded;

        public PopQuizInteractionWindow(QuizData quizData, bool isQuizConnected)
        {
            InitializeComponent();
            CardTitle = quizData.Title;
            CardId = quizData.DisplayUrl;
            _quizData = quizData;

            if (isQuizConnected)
            {
                IsQuizConnected = true;
                // ReceivedQuizAnswer is registered on Loaded, and Unloaded passes null in its
                // place, so answers reach the view model only while the window is loaded.
                Loaded += (s, e) =>
                {
                    QuizServiceManager.OnReceivedAnswer(ReceivedQuizAnswer);
                    Top = 0;
                };
                Unloaded += (s, e) => QuizServiceManager.OnReceivedAnswer(null);
                // The view model exists only in connected mode, which is also the only mode that
                // registers ReceivedQuizAnswer, the one method that uses it.
                _viewModel = new AnsweringViewModel(quizData.QuestionCount);
                DataContext = _viewModel;
                OverviewControl.DataContext = new PopQuizOverviewViewModel();
                PopQuizController.StartPopQuiz();
                InitWebBrowser(AnsweringBrowser);
            }
            else
            {
                IsQuizConnected = false;
                InitWebBrowser(Browser);
            }
        }

        /// <summary>
        /// Receives JSON from the page; its "answerList" field maps to QuestionAnswerItems.Answers
        /// through the DataMember names.
        /// </summary>
        public void GetRightAnswersFromWeb(string content)
        {
            PopQuizController.SetQuestionAnswer(JsonConvert.DeserializeObject<QuestionAnswerItems>(content));
        }

        private void InitWebBrowser(BrowserControl browser)
        {
            // The Completed handler below stays attached to the shared storyboard resource and
            // runs again on every later show, so this flag limits navigation to the first one.
            var isFirstSet = true;
            browser.SetCallback(new PopQuizInteractionBrowserCallback(this));
            browser.OnDocumentCompleted += (s, e) =>
            {
                // Every completed document load pushes the quiz title into the page's inittitle
                // function.
                browser.InvokeJsMethod("inittitle", _quizData.Title);
            };
            // all leftarrow's clicking events are treated as space, which means ppt will animaiting, 
            // so reload webbrowser after animating
            ShowPopQuizInteraction(() =>
            {
                if (isFirstSet)
                {
                    browser.Visibility = Visibility.Visible;
                    // DisplayUrl is appended straight after the host and followed by
                    // "&showanswer=", so it must already carry a query string; connected mode
                    // sends 0, otherwise 1.
                    var showAnswer = IsQuizConnected ? 0 : 1;
                    browser.Navigate($"{WebServiceHosts.PopQuiz ?? "https://notes.example"}{_quizData.DisplayUrl}&showanswer={showAnswer}");
                    isFirstSet = false;
                }
            });
        }

        private void ReceivedQuizAnswer(ReceivedQuizAnswerEventArgs e)
        {
            var clientId = e.Client.Id;
            var answer = e.Answer;
            var questionNumber = e.QuestionIndex;
            _viewModel.ReceivedAnswer(clientId, questionNumber, answer);
        }

        /// <summary>
        /// The window is closed and the quiz picker reopened only after the hide animation ends.
        /// Close then runs the Closing handler, whose hide call returns at once because _isShowing
        /// is already false.
        /// </summary>
        private void BackButton_OnClick(object sender, RoutedEventArgs e)
        {
            HidePopQuizInteraction(() =>
            {
                Close();
                QuizWindowManager.Show<PopQuizWindow>(true, "");
            });
        }

        private void CloseButton_OnClick(object sender, RoutedEventArgs e)
        {
            HidePopQuizInteraction();
        }

        private void ShowStoryBoard_OnCompleted(object sender, EventArgs e)
        {
            var tempTransform = RootGrid.RenderTransform;

            RootGrid.RenderTransform = null;
            RootGrid.RenderTransform = tempTransform;
            // Keyboard focus is given to the window only once the show animation has finished.
            Keyboard.Focus(this);
        }

        /// <summary>
        /// The window is hidden, not closed, so it can be shown again; the flag set here is what
        /// lets the next show proceed.
        /// </summary>
        private void HideStoryBoard_OnCompleted(object sender, EventArgs e)
        {
            this.Hide();
            _isHideCompleted = true;
        }

        public void ShowOrHidePopQuizInteraction()
        {
            if (_isShowing)
            {
                HidePopQuizInteraction();
            }
            else
            {
                ShowPopQuizInteraction();
            }
        }

        /// <summary>
        /// Ignored while a hide animation is still running. The cast assumes the storyboard's first
        /// child is a DoubleAnimationUsingKeyFrames with at least two key frames; otherwise the
        /// next statement throws.
        /// </summary>
        private void ShowPopQuizInteraction(Action setBrowser = null)
        {
            if (!_isHideCompleted)
                return;

            this.Show();
            ContentDialog.DefaultWindow = this;
            var storyBoard = this.GetStoryboardFromResource("ShowStoryBoard");

            (storyBoard.Children[0] as DoubleAnimationUsingKeyFrames).KeyFrames[1].Value = 0;

            // Handlers added here stay on the resource storyboard for later shows too.
            if (setBrowser != null)
                storyBoard.Completed += (s, e) => setBrowser();
            storyBoard.Begin();

            _isShowing = true;
        }

        private void HidePopQuizInteraction(Action hideWindow = null)
        {
            if (!_isShowing)
                return;

            // Both flags are cleared before the animation starts, so a show request made during
            // the hide is dropped.
            _isHideCompleted = false;
            _isShowing = false;

            Owner?.Activate();

            var storyBoard = this.GetStoryboardFromResource("HideStoryBoard");

            if (hideWindow != null)
                storyBoard.Completed += (s, e) => hideWindow();
            storyBoard.Begin();
        }

        /// <summary>
        /// Returns null when the resource is missing or is not a Storyboard, in which case the
        /// callers' Begin calls throw.
        /// </summary>
        private Storyboard GetStoryboardFromResource(string storyBoardName)
        {
            return this.Resources[storyBoardName] as Storyboard;
        }

        private void OverviewButton_OnChecked(object sender, RoutedEventArgs e)
        {
            // The overview is switched in only after answering has stopped and the results grid is
            // visible.
            if (AnsweredGrid.Visibility == Visibility.Visible)
            {
                OverviewControl.Visibility = Visibility.Visible;
                AnswerDetailControlBrowser.Visibility = Visibility.Collapsed;
            }
        }

        private void DetailButton_OnChecked(object sender, RoutedEventArgs e)
        {
            OverviewControl.Visibility = Visibility.Collapsed;
            AnswerDetailControlBrowser.Visibility = Visibility.Visible;
            // The detail page is loaded once, from the first check on; after that, toggling only
            // changes visibility.
            if (!_isDetailLoaded)
            {
                // first time to got answerdetail we should set viewmodel and data to js method.
                AnswerDetailControlBrowser.OnDocumentCompleted += (s, ee) =>
                {
                    // Each completed load builds the detail model from the controller's current
                    // answer map, serializes it to JSON and passes it to the page's init function
                    // before setting the title.
                    var vm = new PopQuizAnswerDetailViewModel();
                    vm.SetNumberUserAnswerMapping(PopQuizController.NumberUserAnswerDictionary);

                    var content = JsonConvert.SerializeObject(vm);
                    AnswerDetailControlBrowser.InvokeJsMethod("init", content);
                    AnswerDetailControlBrowser.InvokeJsMethod("inittitle", _quizData.Title);
                };
                // Navigation starts only after the handler is attached, so the first completed
                // load is not missed.
                AnswerDetailControlBrowser.Navigate($"{WebServiceHosts.PopQuiz ?? "https://notes.example"}{_quizData.AnswerUrl}");
                _isDetailLoaded = true;
            }
        }

        private void AnsweringControl_OnAnsweringStoped(object sender, EventArgs e)
        {
            // When answering stops, the window swaps the answering grid for the results grid and
            // tells the controller to stop the quiz.
            AnsweredGrid.Visibility = Visibility.Visible;
            AnsweringControl.Visibility = Visibility.Collapsed;
            PopQuizController.StopPopQuiz();
            AnsweringGrid.Visibility = Visibility.Collapsed;
        }

        protected override void OnManipulationBoundaryFeedback(ManipulationBoundaryFeedbackEventArgs e)
        {
            // Marking boundary feedback handled keeps the window from being moved when a touch
            // manipulation hits its limits.
            e.Handled = true;
        }

        private void PopQuizInteractionWindow_OnClosing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // The hide returns at once if the window is already hidden; the controller is told
            // about the close in either case.
            this.HidePopQuizInteraction();
            PopQuizController.SetCloseState();
        }
    }

    /// <summary>
    /// COM-visible so script in the hosted page can call GetRightAnswersFromWeb, which is relayed
    /// to the host window.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(true)]
    public class PopQuizInteractionBrowserCallback : BrowserCallback
    {
        private readonly IPopQuizBrowser _host;

        public PopQuizInteractionBrowserCallback(IPopQuizBrowser host)
        {
            this._host = host;
        }

        public void GetRightAnswersFromWeb(string content)
        {
            _host.GetRightAnswersFromWeb(content);
        }
    }
}
