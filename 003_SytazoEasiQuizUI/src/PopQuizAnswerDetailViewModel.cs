using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using Sytazo.Composition;

namespace Sytazo.EasiQuiz.UI
{
    /// <summary>
    /// The students' answers of a pop quiz, serialised as JSON for the answer page's init:
    /// {"total":2,"questions":[{"index":"1","answers":[{"id":"7","name":"Anna","answer":"A"}]}]}.
    /// </summary>
    [DataContract]
    public class PopQuizAnswerDetailViewModel
    {
        private static IQuizServiceManager QuizServiceManager => Container.Current.Get<IQuizServiceManager>();

        /// <summary>
        /// The number of students in the class.
        /// </summary>
        [DataMember(Name = "total")]
        public int TotalNumber { get; set; }

        [DataMember(Name = "questions")]
        public IList<PopQuizQuestionDetail> Questions { get; set; } = new List<PopQuizQuestionDetail>();

        /// <summary>
        /// One question per key, in the mapping's order; a student not in the class is named by
        /// the id.
        /// </summary>
        internal void SetNumberUserAnswerMapping(IDictionary<string, List<AnsweringViewModel.UserAnswer>> numberUserAnswerMapping)
        {
            var clients = QuizServiceManager.Clients;
            TotalNumber = clients.Count;
            Questions = numberUserAnswerMapping.Select(question => new PopQuizQuestionDetail
            {
                Number = question.Key,
                UserAnswers = question.Value.Select(userAnswer => new PopQuizUserAnswer
                {
                    Id = userAnswer.User,
                    Name = clients.FirstOrDefault(client => client.Id == userAnswer.User)?.UserName ?? userAnswer.User,
                    Answer = userAnswer.Answer
                }).ToList()
            }).ToList();
        }
    }

    [DataContract]
    public class PopQuizQuestionDetail
    {
        [DataMember(Name = "index")]
        public string Number { get; set; }

        [DataMember(Name = "answers")]
        public IList<PopQuizUserAnswer> UserAnswers { get; set; }
    }

    [DataContract]
    public class PopQuizUserAnswer
    {
        [DataMember(Name = "id")]
        public string Id { get; set; }

        [DataMember(Name = "name")]
        public string Name { get; set; }

        [DataMember(Name = "answer")]
        public string Answer { get; set; }
    }
}
