/*
 * Shows the exam-paper page where a pop quiz is picked, then hands the chosen quiz to the
 * interaction window. The page calls BeginTest through PopQuizBrowserCallback with JSON that
 * Json.NET maps onto QuizData using the DataMember names. BeginTest closes this window and queues
 * PopQuizController.EnterInteraction at background dispatcher priority. QuestionAnswerItems is the
 * shape in which the interaction page later delivers correct answers.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Automation;
using System.Windows.Controls;
using System.Windows.Input;
using Newtonsoft.Json;
using System.Windows.Threading;

namespace Sytazo.EasiQuiz.UI
{
    /// <summary>
    /// PopQuizWindow.xaml 的交互逻辑
    /// </summary>
    public partial class PopQuizWindow : Window, IPopQuizBrowserHost
    {

        public PopQuizWindow()
        {
            InitializeComponent();
            BrowserControl.SetCallback(new PopQuizBrowserCallback(this));

            // On primary screens narrower than 1100 pixels the root grid is fixed at 1000 wide.
            if (SystemParameters.PrimaryScreenWidth < 1100)
                RootGrid.Width = 1000;

            // Navigation is deferred until the browser control has loaded.
            BrowserControl.Loaded += (sender, e) =>
            {
                BrowserControl.Navigate((WebServiceHosts.PopQuiz ?? "https://notes.example") + "/exampaper");
            };
        }

        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();
            // The close button comes from the window template, so it is looked up here; closing
            // goes through the controller instead of calling Close directly.
            var closeBtn = Template.FindName("CloseButton", this) as Button;
            if (closeBtn != null)
            {
                closeBtn.Click += (sender, e) =>
                {
                    PopQuizController.Close();
                };
            }
        }

        /// <summary>
        /// Overridden with an empty body, so the base handling of boundary feedback is skipped.
        /// </summary>
        protected override void OnManipulationBoundaryFeedback(ManipulationBoundaryFeedbackEventArgs e) { }

        public void BeginTest(string content)
        {
            // 点击开始测验按钮
            var quizData = JsonConvert.DeserializeObject<QuizData>(content);
            // Queued at Background priority, so the interaction starts only after this handler has
            // returned, after the Close and owner activation below.
            Application.Current.Dispatcher.BeginInvoke(DispatcherPriority.Background, new Action(() =>
            {
                PopQuizController.EnterInteraction(quizData, true);
            }));
            // The owner is activated both before and after Close, so it is the active window once
            // this one is gone.
            Owner?.Activate();
            Close();
            Owner?.Activate();
        }
    }

    /// <summary>
    /// "useing_url" feeds DisplayUrl, the page path the interaction window navigates to, and "num"
    /// sizes the answering view model.
    /// </summary>
    [System.Runtime.Serialization.DataContract]
    public class QuizData
    {
        [System.Runtime.Serialization.DataMember(Name = "questions")]
        public IList<QuestionAnswerItem> QuestionAnswerItems { get; set; }

        [System.Runtime.Serialization.DataMember(Name = "num")]
        public int QuestionCount { get; set; }

        [System.Runtime.Serialization.DataMember(Name = "answer_url")]
        public string AnswerUrl { get; set; }

        [System.Runtime.Serialization.DataMember(Name = "useing_url")]
        public string DisplayUrl { get; set; }

        [System.Runtime.Serialization.DataMember(Name = "title")]
        public string Title { get; set; }
    }

    [System.Runtime.Serialization.DataContract]
    public class QuestionAnswerItem
    {
        /// <summary>
        /// The question number arrives as the string field "index".
        /// </summary>
        [System.Runtime.Serialization.DataMember(Name = "index")]
        public string Number { get; set; }

        [System.Runtime.Serialization.DataMember(Name = "answer")]
        public string Answer { get; set; }
    }

    [System.Runtime.Serialization.DataContract]
    public class QuestionAnswerItems
    {
        [System.Runtime.Serialization.DataMember(Name = "answerList")]
        public IList<QuestionAnswerItem> Answers { get; set; }
    }

    /// <summary>
    /// COM-visible so the exam-paper page's script can call BeginTest, which is relayed to the host
    /// window.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(true)]
    public class PopQuizBrowserCallback : BrowserCallback
    {
        private readonly IPopQuizBrowserHost _host;
        public PopQuizBrowserCallback(IPopQuizBrowserHost host)
        {
            this._host = host;
        }

        public void BeginTest(string content)
        {
            _host.BeginTest(content);
        }
    }
}
