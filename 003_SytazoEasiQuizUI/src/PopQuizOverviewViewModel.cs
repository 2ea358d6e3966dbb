using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Sytazo.Composition;
using Sytazo.EasiNote.Utils;

namespace Sytazo.EasiQuiz.UI
{
    /// <summary>
    /// The pop quiz's results per question: answered, right and accuracy; refreshed from
    /// PopQuizController whenever its answers or right answers change.
    /// </summary>
    public class PopQuizOverviewViewModel : PropertyChangeNotification
    {
        private ReadOnlyCollection<PopQuizOverviewItem> _items;
        private string _accuracy;

        private static IQuizServiceManager QuizServiceManager => Container.Current.Get<IQuizServiceManager>();

        /// <summary>
        /// One row per question of the paper, numbered from 1.
        /// </summary>
        public ReadOnlyCollection<PopQuizOverviewItem> Items
        {
            get => _items;
            private set
            {
                _items = value;
                RaisePropertyChanged(nameof(Items));
            }
        }

        /// <summary>
        /// Right answers of the whole paper out of one per question and student, e.g. "75.0%";
        /// empty while no right answer is known.
        /// </summary>
        public string Accuracy
        {
            get => _accuracy;
            private set
            {
                _accuracy = value;
                RaisePropertyChanged(nameof(Accuracy));
            }
        }

        public PopQuizOverviewViewModel()
        {
            PopQuizController.AnswersChanged += (s, e) => Refresh();
            Refresh();
        }

        private void Refresh()
        {
            var clientCount = QuizServiceManager.Clients.Count;
            var answers = PopQuizController.NumberUserAnswerDictionary;
            var items = new List<PopQuizOverviewItem>();
            for (int i = 1; i <= PopQuizController.QuizData.QuestionCount; i++)
            {
                var number = i.ToString();
                var userAnswers = answers.ContainsKey(number) ? answers[number] : new List<AnsweringViewModel.UserAnswer>();
                var rightAnswer = PopQuizController.RightAnswers.FirstOrDefault(item => item.Number == number)?.Answer;
                var rightNumber = string.IsNullOrEmpty(rightAnswer) ? 0 : userAnswers.Count(answer => IsRight(answer.Answer, rightAnswer));
                items.Add(new PopQuizOverviewItem
                {
                    Number = number,
                    RightAnswer = rightAnswer,
                    AnsweredNumber = userAnswers.Count,
                    RightNumber = rightNumber,
                    Accuracy = string.IsNullOrEmpty(rightAnswer) ? string.Empty : ToPercent(rightNumber, clientCount)
                });
            }
            Items = new ReadOnlyCollection<PopQuizOverviewItem>(items);

            var markedItems = items.Where(item => !string.IsNullOrEmpty(item.RightAnswer)).ToList();
            Accuracy = markedItems.Count == 0 ? string.Empty : ToPercent(markedItems.Sum(item => item.RightNumber), markedItems.Count * clientCount);
        }

        /// <summary>
        /// Right when the answer holds the same option letters as the right answer, in any order:
        /// "CA" and "A,C" are right for "AC".
        /// </summary>
        private static bool IsRight(string answer, string rightAnswer)
        {
            return Options(answer) == Options(rightAnswer);
        }

        private static string Options(string answer)
        {
            return new string(answer.Where(char.IsLetter).Select(char.ToUpperInvariant).OrderBy(c => c).ToArray());
        }

        /// <summary>
        /// No students give "0.0%".
        /// </summary>
        private static string ToPercent(int count, int total)
        {
            return (total == 0 ? 0 : 100.0 * count / total).ToString("0.0") + "%";
        }
    }

    public class PopQuizOverviewItem
    {
        public string Number { get; set; }

        public string RightAnswer { get; set; }

        public int AnsweredNumber { get; set; }

        public int RightNumber { get; set; }

        public string Accuracy { get; set; }
    }
}
