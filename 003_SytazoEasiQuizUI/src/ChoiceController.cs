using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using EasiQuiz.Protocol.Messages;
using Sytazo.Composition;
using Sytazo.EasiQuiz.Business;
using Sytazo.EasiQuiz.UI.Manager;
using Sytazo.IO;
using Sytazo.Quiz;

namespace Sytazo.EasiQuiz.UI
{
    /// <summary>
    /// Leads a choice round: the question-count window, the answering window, the results and the
    /// report.
    /// </summary>
    public static class ChoiceController
    {
        /// <summary>
        /// The round's results and report items, one per question, until the round is reported.
        /// </summary>
        private static AnsweredResultViewModel _answeredResult;
        private static List<QuizReportItem> _reportItems;

        /// <summary>
        /// The test data images that came in during the round.
        /// </summary>
        private static readonly List<string> TestDataImages = new List<string>();

        private static IQuizServiceManager QuizServiceManager => Container.Current.Get<IQuizServiceManager>();

        /// <summary>
        /// 本轮题目个数
        /// </summary>
        public static int QuestionsNumber { get; private set; } = 1;

        /// <summary>
        /// Whether a round, sign-in or assessment was reported in this session (set on
        /// UIMessage.QuizReported).
        /// </summary>
        public static bool IsAnswered { get; set; }

        public static void EnterSingle()
        {
            Enter(QuizType.Single);
        }

        public static void EnterMulti()
        {
            Enter(QuizType.Multiple);
        }

        public static void EnterJudge()
        {
            Enter(QuizType.TrueOrFalse);
        }

        /// <summary>
        /// The board's test paper: answered like a choice round, reported as test data with the
        /// images the students send.
        /// </summary>
        public static void EnterTestData()
        {
            Enter(QuizType.TestPaper);
        }

        private static void Enter(QuizType type)
        {
            QuizStateManager.QuestionType = type;
            var window = QuizWindowManager.Show<QuestionsNumberWindow>();
            window.QuestionSelected += (count, time) =>
            {
                // The window closes itself after raising this.
                QuizWindowManager.CurrentWindow = null;
                ShowAnsweringWindow(count, time, type);
            };
        }

        /// <summary>
        /// Opens the answering window for count questions. time is the limit in minutes as the
        /// question-count window and the phone give it ("0.5", "1" to "10"); "0" or none counts up.
        /// </summary>
        public static void ShowAnsweringWindow(int count, string time, QuizType type)
        {
            QuestionsNumber = count > 0 ? count : 1;
            QuizStateManager.QuestionType = type;
            lock (TestDataImages)
            {
                TestDataImages.Clear();
            }
            if (type == QuizType.TestPaper)
            {
                QuizServiceManager.OnReceivedTestDataImage(ReceivedTestDataImage);
            }

            double minutes;
            double.TryParse(time, NumberStyles.Float, CultureInfo.InvariantCulture, out minutes);
            var window = QuizWindowManager.Show<AnsweringWindow>();
            window.AnsweringControl.OriginAnswerTime = (int)(minutes * 60);
        }

        private static void ReceivedTestDataImage(ReceiveTestDatasImage image)
        {
            lock (TestDataImages)
            {
                TestDataImages.Add(image.Url);
            }
        }

        /// <summary>
        /// Ends the open round: closes the answering window, which stops the round, and shows the
        /// results of each question. Does nothing when no answering window is open, so a second
        /// stop is harmless.
        /// </summary>
        public static void CompleteAnswer()
        {
            var window = QuizWindowManager.CurrentWindow as AnsweringWindow;
            if (window == null)
            {
                return;
            }
            QuizWindowManager.CurrentWindow = null;
            window.Close();
            QuizServiceManager.OnReceivedTestDataImage(null);

            var type = QuizStateManager.QuestionType;
            var pictures = QuestionPictures();

            var mapping = ((AnsweringViewModel)window.DataContext).NumberUserAnswerMapping;
            _answeredResult = new AnsweredResultViewModel();
            _reportItems = new List<QuizReportItem>();
            for (var number = 1; number <= QuestionsNumber; number++)
            {
                var userAnswerMapping = mapping[number.ToString()].ToDictionary(a => a.User, a => a.Answer);
                var result = new QuizResultViewModel { Number = number, InteractionType = type };
                result.SetUserAnswerMapping(userAnswerMapping);
                _answeredResult.Items.Add(result);
                var reportItem = type == QuizType.TestPaper ? new TestDatasReportItem() : new QuizReportItem();
                reportItem.InteractionType = type;
                reportItem.UserAnswerMapping = userAnswerMapping;
                reportItem.PicturePathList = pictures;
                _reportItems.Add(reportItem);
            }

            if (QuestionsNumber == 1)
            {
                QuizWindowManager.Show<ResultDetailWindow>().DataContext = _answeredResult.Items[0];
            }
            else
            {
                QuizWindowManager.Show<QuizResultWindow>().DataContext = _answeredResult;
            }
        }

        /// <summary>
        /// The round's pictures for its report: the board's question picture, whenever the board
        /// gave one, fetched into the temp folder, then the test data images that came in.
        /// </summary>
        internal static List<string> QuestionPictures()
        {
            var pictures = new List<string>();
            if (!string.IsNullOrEmpty(QuizStateManager.ImageUrl))
            {
                var picture = Path.Combine(EQ.Path.TempFolder, Guid.NewGuid() + Path.GetExtension(QuizStateManager.ImageUrl));
                try
                {
                    using (var webClient = new WebClient())
                    {
                        webClient.DownloadFile("http://127.0.0.1:" + QuizStateManager.ImageUrl, picture);
                    }
                    pictures.Add(picture);
                }
                catch (Exception ex)
                {
                    Log.Error("获取题目图片失败", ex);
                }
            }
            lock (TestDataImages)
            {
                pictures.AddRange(TestDataImages);
            }
            return pictures;
        }

        /// <summary>
        /// A result detail window closed: a round of one question ends with it, a round of several
        /// with its results list.
        /// </summary>
        public static void SetResultDetailWindowStatus()
        {
            if (_reportItems != null && _reportItems.Count == 1)
            {
                ReportAnswer();
            }
        }

        /// <summary>
        /// Reports the round once, with the right answers the teacher marked on its results, to the
        /// session's reporters and the class answer service.
        /// </summary>
        internal static void ReportAnswer()
        {
            var reportItems = _reportItems;
            if (reportItems == null)
            {
                return;
            }
            _reportItems = null;

            var quizReporter = Container.Current.Get<IQuizReporter>();
            var easiClassReporter = Container.Current.Get<IEasiClassReporter>();
            for (var i = 0; i < reportItems.Count; i++)
            {
                var reportItem = reportItems[i];
                reportItem.RightAnswer = _answeredResult.Items[i].RightAnswer;
                if (reportItem is TestDatasReportItem testDatas)
                {
                    quizReporter.ReportTestDatasAsync(testDatas);
                }
                else
                {
                    quizReporter.ReportQuizAsync(reportItem);
                }
                easiClassReporter?.ReportStudentsAnswerAsync(reportItem);
            }
            Container.Current.Get<Sytazo.EventAggregator.EventAggregator>().Publish(UIMessage.QuizReported);
        }
    }
}
