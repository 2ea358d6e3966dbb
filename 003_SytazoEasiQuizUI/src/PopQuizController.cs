using System;
using System.Collections.Generic;
using Sytazo.Composition;
using Sytazo.EasiQuiz.UI.Manager;
using Sytazo.Quiz;

namespace Sytazo.EasiQuiz.UI
{
    /// <summary>
    /// The pop quiz: the exam papers (PopQuizWindow), one paper answered by the class in the
    /// interaction window, then its answers.
    /// </summary>
    public static class PopQuizController
    {
        /// <summary>
        /// A paper's questions are answered like multiple-choice questions: one or more letters
        /// each, numbered from 1.
        /// </summary>
        private const QuizType PopQuizType = QuizType.Multiple;

        private static bool _isAnswering;
        private static QuizData _quizData;

        private static IQuizServiceManager QuizServiceManager => Container.Current.Get<IQuizServiceManager>();

        /// <summary>
        /// The paper shown in the interaction window. A new paper brings its right answers and no
        /// answers yet.
        /// </summary>
        internal static QuizData QuizData
        {
            get => _quizData;
            set
            {
                _quizData = value;
                RightAnswers = value.QuestionAnswerItems ?? new List<QuestionAnswerItem>();
                NumberUserAnswerDictionary = new Dictionary<string, List<AnsweringViewModel.UserAnswer>>();
            }
        }

        /// <summary>
        /// The interaction window's answers while the class answers.
        /// </summary>
        internal static AnsweringViewModel AnsweringViewModel { get; set; }

        /// <summary>
        /// 题目->答案 映射 of the last stopped round; empty until the paper's round stops.
        /// </summary>
        internal static IDictionary<string, List<AnsweringViewModel.UserAnswer>> NumberUserAnswerDictionary { get; private set; }

        /// <summary>
        /// The paper's right answers: those of the chosen paper, then those its page sends.
        /// </summary>
        internal static IList<QuestionAnswerItem> RightAnswers { get; private set; }

        /// <summary>
        /// Raised when the answers or the right answers change; cleared when the window closes.
        /// </summary>
        internal static event EventHandler AnswersChanged;

        /// <summary>
        /// Opens the exam papers.
        /// </summary>
        public static void Enter()
        {
            QuizWindowManager.Show<PopQuizWindow>(true, "");
        }

        /// <summary>
        /// Closes the exam papers.
        /// </summary>
        public static void Close()
        {
            QuizWindowManager.Close();
        }

        /// <summary>
        /// Shows the paper in the interaction window, which becomes the current window; a connected
        /// quiz starts answering at once (the window calls StartPopQuiz).
        /// </summary>
        public static void EnterInteraction(QuizData quizData, bool isQuizConnected)
        {
            QuizWindowManager.CurrentWindow?.Close();
            // The latest roster and groups are pushed to the services before the round starts.
            QuizServiceManager.SetupClient(QuizStateManager.NewClients);
            QuizServiceManager.SetupClassGroups(QuizStateManager.NewClassGroupsInfo);
            QuizData = quizData;
            var window = new PopQuizInteractionWindow(quizData, isQuizConnected);
            AnsweringViewModel = window.DataContext as AnsweringViewModel;
            QuizWindowManager.CurrentWindow = window;
        }

        /// <summary>
        /// Starts answering the paper's questions; the window receives the answers.
        /// </summary>
        public static void StartPopQuiz()
        {
            QuizStateManager.QuestionType = PopQuizType;
            QuizServiceManager.StartMode(PopQuizType, QuizData.QuestionCount);
            _isAnswering = true;
        }

        /// <summary>
        /// Stops answering and keeps the answers.
        /// </summary>
        public static void StopPopQuiz()
        {
            _isAnswering = false;
            QuizServiceManager.StopMode(PopQuizType);
            NumberUserAnswerDictionary = AnsweringViewModel.NumberUserAnswerMapping;
            AnswersChanged?.Invoke(null, EventArgs.Empty);
        }

        /// <summary>
        /// The right answers the paper's page sends.
        /// </summary>
        public static void SetQuestionAnswer(QuestionAnswerItems questionAnswerItems)
        {
            RightAnswers = questionAnswerItems.Answers;
            AnswersChanged?.Invoke(null, EventArgs.Empty);
        }

        /// <summary>
        /// The interaction window is closing: a round still running stops.
        /// </summary>
        public static void SetCloseState()
        {
            if (_isAnswering)
            {
                _isAnswering = false;
                QuizServiceManager.StopMode(PopQuizType);
            }
            AnswersChanged = null;
        }
    }
}
