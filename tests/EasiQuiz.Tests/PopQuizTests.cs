/*
 * Drives the pop quiz controller's static state against a mocked quiz service that has two
 * clients, 7 and 12, and one loaded question set. The constructor parses the page JSON into
 * QuizData and installs a two-question answering view model. Each test then starts and stops a
 * round, feeds answers through ReceivedAnswer, and reads the detail or overview view models that
 * the windows bind to.
 */
using System.Collections.Generic;
using System.Linq;
using Moq;
using Newtonsoft.Json;
using Sytazo.Composition;
using Sytazo.EasiQuiz.UI;
using Sytazo.Quiz;
using Xunit;

namespace EasiQuiz.Tests
{
    /// <summary>
    /// The pop quiz under its windows: the paper page's JSON, and a round of two questions run as
    /// the interaction window runs it, for a class of Anna (7) and Ben (12).
    /// </summary>
    [Collection("Program state")]
    public class PopQuizTests
    {
        private readonly Mock<IQuizServiceManager> _services = new Mock<IQuizServiceManager>();
        private readonly AnsweringViewModel _answering;

        public PopQuizTests()
        {
            _services.Setup(s => s.Clients).Returns(new List<QuizClient> { new QuizClient("7", "Anna"), new QuizClient("12", "Ben") });
            // Container.Current is process-wide, so the shared collection keeps the program tests,
            // which set their own container, from running alongside these.
            Container.Current = Mock.Of<IContainer>(c => c.Get<IQuizServiceManager>() == _services.Object);
            // As EnterInteraction and the window's constructor do.
            PopQuizController.QuizData = JsonConvert.DeserializeObject<QuizData>(
                "{\"questions\":[{\"index\":\"1\",\"answer\":\"A\"}],\"num\":2,\"answer_url\":\"/answer?id=5\",\"useing_url\":\"/paper?id=5\",\"title\":\"Unit 1\"}");
            // The count 2 agrees with num in the JSON above, and the round is later verified to
            // start with 2 questions.
            _answering = new AnsweringViewModel(2);
            PopQuizController.AnsweringViewModel = _answering;
        }

        [Fact]
        public void PageJson_BecomesQuizDataAndRightAnswers()
        {
            var quizData = PopQuizController.QuizData;
            var rightAnswers = JsonConvert.DeserializeObject<QuestionAnswerItems>("{\"answerList\":[{\"index\":\"2\",\"answer\":\"AC\"}]}");

            // The JSON keys differ from the property names: num maps to QuestionCount, answer_url
            // to AnswerUrl, useing_url to DisplayUrl, and each question's index to Number.
            Assert.Equal(new object[] { 2, "/answer?id=5", "/paper?id=5", "Unit 1", "1", "A" }, new object[]
            {
                quizData.QuestionCount, quizData.AnswerUrl, quizData.DisplayUrl, quizData.Title,
                quizData.QuestionAnswerItems[0].Number, quizData.QuestionAnswerItems[0].Answer
            });
            // The right-answer list comes from the answerList key, with the same index and answer
            // pair per item.
            Assert.Equal("2 AC", rightAnswers.Answers.Select(a => a.Number + " " + a.Answer).Single());
        }

        [Fact]
        public void Round_KeepsTheAnswers_ForTheAnswerDetailPage()
        {
            PopQuizController.StartPopQuiz();
            // Student 7 answers question 1 twice, and only the later A appears in the detail, so a
            // new answer replaces the earlier one.
            _answering.ReceivedAnswer("7", "1", "B");
            _answering.ReceivedAnswer("7", "1", "A");
            _answering.ReceivedAnswer("12", "2", "CA");
            PopQuizController.StopPopQuiz();

            // The round starts in multiple-choice mode for 2 questions and stops in the same mode.
            _services.Verify(s => s.StartMode(QuizType.Multiple, 2));
            _services.Verify(s => s.StopMode(QuizType.Multiple));
            var detail = new PopQuizAnswerDetailViewModel();
            detail.SetNumberUserAnswerMapping(PopQuizController.NumberUserAnswerDictionary);
            // Each answer row carries the student id, the name looked up in the service's client
            // list, and the answer as typed, so CA stays CA.
            Assert.Equal("{\"total\":2,\"questions\":[" +
                         "{\"index\":\"1\",\"answers\":[{\"id\":\"7\",\"name\":\"Anna\",\"answer\":\"A\"}]}," +
                         "{\"index\":\"2\",\"answers\":[{\"id\":\"12\",\"name\":\"Ben\",\"answer\":\"CA\"}]}]}",
                JsonConvert.SerializeObject(detail));
        }

        [Fact]
        public void Overview_FollowsAnswersAndRightAnswers()
        {
            // The overview is created before the round yet still shows its answers, so it reads
            // the controller's state as that state changes.
            var overview = new PopQuizOverviewViewModel();
            PopQuizController.StartPopQuiz();
            _answering.ReceivedAnswer("7", "1", "A");
            _answering.ReceivedAnswer("12", "1", "C");
            _answering.ReceivedAnswer("12", "2", "CA");
            PopQuizController.StopPopQuiz();

            // Question 1 takes its right answer A from QuizData, giving 2 answered, 1 right and
            // 50.0%; question 2 has no right answer yet, so it shows none right and no accuracy.
            Assert.Equal("1:A 2/1/50.0%|2: 1/0/", Rows(overview));
            Assert.Equal("50.0%", overview.Accuracy);

            // Setting right answers replaces the whole set, so question 1 loses A; question 2's
            // A,C accepts the typed CA, and 1 right out of the class of 2 gives 50.0% though only
            // 1 student answered.
            PopQuizController.SetQuestionAnswer(JsonConvert.DeserializeObject<QuestionAnswerItems>("{\"answerList\":[{\"index\":\"2\",\"answer\":\"A,C\"}]}"));
            Assert.Equal("1: 2/0/|2:A,C 1/1/50.0%", Rows(overview));
        }

        [Fact]
        public void Closing_StopsARunningRoundOnly()
        {
            PopQuizController.StartPopQuiz();
            // The second close finds no running round, so StopMode is called only once.
            PopQuizController.SetCloseState();
            PopQuizController.SetCloseState();

            _services.Verify(s => s.StopMode(QuizType.Multiple), Times.Once);
        }

        private static string Rows(PopQuizOverviewViewModel overview)
        {
            // Each item is written as number:right answer answered/right/accuracy, and the rows
            // are joined by |.
            return string.Join("|", overview.Items.Select(i => $"{i.Number}:{i.RightAnswer} {i.AnsweredNumber}/{i.RightNumber}/{i.Accuracy}"));
        }
    }
}
