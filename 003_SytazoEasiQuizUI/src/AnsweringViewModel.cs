/*
 * Tracks which clients have answered each question of a multi-question quiz and keeps the bindable
 * progress figures in step. The constructor builds one QuestionItem per question, numbered "1" to
 * N, and seeds NumberUserAnswerMapping with an empty list under the same string keys.
 * ReceivedAnswer stores each client's latest answer, then Refresh rewrites every item's counts,
 * rate and not-complete text and recounts the clients who have answered everything. The client
 * list is read from the quiz service manager at each use.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Sytazo.EasiQuiz.UI.Manager;
using Sytazo.EasiNote.Utils;
using Sytazo.Quiz;

namespace Sytazo.EasiQuiz.UI {
    internal class AnsweringViewModel : PropertyChangeNotification {
        private int _completedNumber;

        private int _totalNumber;

        /// <summary>
        /// 题目->答案 映射
        /// </summary>
        public IDictionary<string, List<UserAnswer>> NumberUserAnswerMapping { get; private set; }

        /// <summary>
        /// Resolved from the composition container on every access rather than cached.
        /// </summary>
        private static IQuizServiceManager QuizServiceManager => Composition.Container.Current.Get<IQuizServiceManager>();

        /// <summary>
        /// 题目列表
        /// </summary>
        public ReadOnlyObservableCollection<QuestionItem> Items { get; private set; }

        /// <summary>
        /// Fixed choices of 10, 30 and 60 seconds; Key holds the seconds as text and Value the
        /// display label.
        /// </summary>
        public ObservableCollection<TimeItem> TimeItems { get; set; }

        public int CompletedNumber
        {
            get => _completedNumber;
            set
            {
                _completedNumber = value;
                RaisePropertyChanged(nameof(CompletedNumber));
            }
        }

        public int TotalNumber
        {
            get => _totalNumber;
            set
            {
                _totalNumber = value;
                RaisePropertyChanged(nameof(TotalNumber));
            }
        }

        /// <summary>
        /// 备课本 题目个数
        /// </summary>
        private readonly int _questionsNumber = 1;

        /// <summary>
        /// A questionsNumber of zero or less means the loop in Init never runs, so Items and the
        /// mapping start empty.
        /// </summary>
        public AnsweringViewModel(int questionsNumber)
        {
            _questionsNumber = questionsNumber;
            NumberUserAnswerMapping = new Dictionary<string, List<UserAnswer>>();

            TimeItems = new ObservableCollection<TimeItem>
            {
                new TimeItem {Key = "10",Value = "10秒" } ,
                new TimeItem {Key = "30",Value = "30秒" } ,
                new TimeItem {Key = "60",Value = "60秒" } ,
            };
            Init();
        }

        private void Init()
        {
            var items = new ObservableCollection<QuestionItem>();
            for (int i = 1; i <= _questionsNumber; i++)
            {
                var item = new QuestionItem
                {
                    Number = i.ToString(),
                    NoAnswerNumber = QuizServiceManager.Clients.Count.ToString(),
                    AnsweredNumberRate = 0,
                    NotCompleteMemberString = QuizHelper.GenerateAggregateText(QuizServiceManager.Clients.Select(client => client.Id).ToList())
                };
                items.Add(item);

                var answers = new List<UserAnswer>();
                // Pre-seeding an empty list per question lets Refresh visit every question and
                // makes the key count equal _questionsNumber from the start, which CompletedNumber
                // relies on.
                NumberUserAnswerMapping.Add(i.ToString(), answers);
            }
            Items = new ReadOnlyObservableCollection<QuestionItem>(items);

            TotalNumber = QuizServiceManager.Clients.Count;
        }

        public void ReceivedAnswer(string clientId, string number, string answers)
        {
            // 答案为空 不做任何处理
            if (string.IsNullOrEmpty(answers))
            {
                return;
            }

            // True-or-false answers arrive as digits; every "1" becomes "A" and every "0" becomes
            // "B", so "1" is stored as "A".
            if (QuizStateManager.QuestionType == QuizType.TrueOrFalse)
            {
                answers = answers.Replace("1", "A").Replace("0", "B").Trim();
            }

            if (NumberUserAnswerMapping.ContainsKey(number))
            {
                var userAnswers = NumberUserAnswerMapping[number];
                // Each client keeps one answer per question: resending the same answer returns
                // before Refresh, while a different answer removes the old entry and the new one
                // is appended below.
                for (int i = 0; i < userAnswers.Count; i++)
                {
                    // 答案一致 重复调用 不做处理
                    if (userAnswers[i].User == clientId && userAnswers[i].Answer == answers) { return; }
                    if (userAnswers[i].User == clientId)
                    {
                        // 答案不一致 新答案抹掉旧答案
                        userAnswers.Remove(userAnswers[i]);
                    }
                }
                userAnswers.Add(new UserAnswer { User = clientId, Answer = answers });
            }
            else
            {
                // A number outside 1..N gets its own list; Refresh finds no QuestionItem for it,
                // so it is kept only in the mapping.
                NumberUserAnswerMapping.Add(number, new List<UserAnswer>());
                NumberUserAnswerMapping[number].Add(new UserAnswer { User = clientId, Answer = answers });
            }
            Refresh();
        }

        /// <summary>
        /// 刷新
        /// </summary>
        private void Refresh()
        {
            foreach (var question in NumberUserAnswerMapping)
            {
                var item = Items.FirstOrDefault(questionItem => questionItem.Number == question.Key);
                if (item != null)
                {
                    item.NoAnswerNumber = (QuizServiceManager.Clients.Count - question.Value.Count).ToString();
                    // Percentage of clients who answered; for example 3 answers among 40 clients
                    // gives 3 * 1.0 / 40 * 100 = 7.5. The 1.0 forces floating-point division.
                    item.AnsweredNumberRate = question.Value.Count * 1.0 / QuizServiceManager.Clients.Count * 100;
                    // Ids of clients with no entry in this question's list feed the not-complete
                    // text.
                    var users = QuizServiceManager.Clients
                        .Where(client => !HasAnswered(question.Value, client.Id))
                        .Select(client => client.Id).ToList();
                    item.NotCompleteMemberString = QuizHelper.GenerateAggregateText(users);
                }
            }

            // A client counts as completed only when the mapping holds exactly _questionsNumber
            // questions and every list contains an answer from that client; with 2 questions and
            // an answer to only the first, the client is not counted.
            CompletedNumber = QuizServiceManager.Clients.Count(client => NumberUserAnswerMapping.Keys.Count == _questionsNumber &&
                                                                         NumberUserAnswerMapping.Values.All(userAnswers => HasAnswered(userAnswers, client.Id)));
        }

        private bool HasAnswered(List<UserAnswer> userAnswers, string userId)
        {
            foreach (var userAnswer in userAnswers)
            {
                if (userAnswer.User == userId)
                {
                    return true;
                }
            }
            return false;
        }


        public class UserAnswer
        {
            public string User { set; get; }

            public string Answer { set; get; }
        }
    }

    public class TimeItem
    {
        public string Key { set; get; }

        public string Value { set; get; }
    }
}
