/*
 * Drives HSQuizProvider against the native receiver simulation through the HSReceiver entry
 * points. Each test starts from a reset receiver and a provider with the roster 7 Anna and 12 Ben,
 * presses handset keys, and checks the connection, answer, sign-in and quick events that
 * HSReceiverTest records. Connect opens the receiver and numbers and whitelists three cards, one
 * of them (99) not on the roster. The settings-manager tests first number or whitelist a card,
 * close the manager, then open the provider to check that presses are heard.
 */
using System.Collections.Generic;
using Sytazo.Quiz;
using Sytazo.Quiz.HS;
using Xunit;

namespace EasiQuiz.Tests
{
    [Collection("HS receiver")]
    public class HSQuizProviderTests : HSReceiverTest
    {
        [Fact]
        public void Init_OpensReceiver_AndExitClosesIt()
        {
            _provider.Init();
            // Init reports exactly one connection, and it is successful.
            Assert.Equal(new[] { true }, _connections);

            _provider.Exit();

            // After Exit the receiver is closed, so a round cannot start.
            Assert.False(_provider.StartSingleChoice(1));
        }

        [Fact]
        public void Init_WithoutReceiver_ReportsNoConnection()
        {
            // With no receiver present, Init reports one failed connection.
            HSReceiver.SetPresent(false);

            _provider.Init();

            Assert.Equal(new[] { false }, _connections);
        }

        [Fact]
        public void SignIn_ReportsStudent()
        {
            Connect();
            Assert.True(_provider.StartSignIn());

            // Sign-in needs no key, so the press carries a null answer.
            HSReceiver.Press(AnnaCard, null);

            var signIn = Assert.Single(_signIns);
            // The handset's number 7 matches the roster client "7", which gives the name.
            Assert.Equal("7", signIn.Client.Id);
            Assert.Equal("Anna", signIn.Client.UserName);
            Assert.True(_provider.StopSignIn());
        }

        [Fact]
        public void SingleChoice_ReportsAnswerToQuestionOne()
        {
            Connect();
            Assert.True(_provider.StartSingleChoice(1));

            HSReceiver.Press(BenCard, "C");

            var answer = Assert.Single(_answers);
            Assert.Equal("12", answer.Client.Id);
            Assert.Equal("Ben", answer.Client.UserName);
            Assert.Equal(QuizType.Single, answer.AnswerType);
            Assert.Equal("C", answer.Answer);
            // The press used the default zero-based question 0, which is reported as "1".
            Assert.Equal("1", answer.QuestionIndex);
            Assert.True(_provider.StopSingleChoice());
        }

        [Fact]
        public void MultipleChoice_ReportsAllKeys()
        {
            Connect();
            Assert.True(_provider.StartMultipleChoice(1));

            HSReceiver.Press(AnnaCard, "A C D");

            var answer = Assert.Single(_answers);
            Assert.Equal(QuizType.Multiple, answer.AnswerType);
            // Keys pressed as "A C D" are joined without spaces.
            Assert.Equal("ACD", answer.Answer);
        }

        [Fact]
        public void Judge_ReportsTickAsA_AndCrossAsB()
        {
            Connect();
            Assert.True(_provider.StartJudge(1));

            HSReceiver.Press(AnnaCard, "√");
            HSReceiver.Press(BenCard, "×");

            // A tick is reported as A and a cross as B.
            Assert.Equal(new[] { "A", "B" }, _answers.ConvertAll(a => a.Answer));
            Assert.All(_answers, a => Assert.Equal(QuizType.Judge, a.AnswerType));
        }

        [Fact]
        public void Quick_ReportsStudentWhoPressed()
        {
            Connect();
            Assert.True(_provider.StartQuick(1));

            HSReceiver.Press(BenCard, "A");

            Assert.Equal("12", Assert.Single(_quicks).Client.Id);
            // In a quick round the key pressed is ignored: only who pressed is reported, as a
            // quick event.
            Assert.Empty(_answers);
        }

        [Fact]
        public void Assessment_ReportsGradeAsAnswer()
        {
            Connect();
            Assert.True(_provider.StartAssessment());

            HSReceiver.Press(AnnaCard, "9");

            var answer = Assert.Single(_answers);
            Assert.Equal(QuizType.Assessment, answer.AnswerType);
            Assert.Equal("9", answer.Answer);
            // An assessment reports the grade as the answer and uses question index "1".
            Assert.Equal("1", answer.QuestionIndex);
        }

        [Fact]
        public void TestPaper_ReportsBigAndSmallQuestionFromOne()
        {
            Connect();
            var paper = new List<TestPaperAnswerModel>
            {
                new TestPaperAnswerModel(2, QuizType.Single),
                new TestPaperAnswerModel(3, QuizType.Judge)
            };
            Assert.True(_provider.StartTestPaper(paper));

            // Zero-based big 1, small 2 is reported one-based as "2:3"; big question 1 is the
            // second paper entry, a judge, so the tick becomes "A".
            HSReceiver.Press(AnnaCard, "√", 1, 2);

            var answer = Assert.Single(_answers);
            Assert.Equal(QuizType.TestPaper, answer.AnswerType);
            Assert.Equal("2:3", answer.QuestionIndex);
            Assert.Equal("A", answer.Answer);
        }

        [Fact]
        public void AnswerFromStudentNotOnRoster_IsDropped_AndTheRestOfItsCallbackDelivered()
        {
            Connect();
            Assert.True(_provider.StartSingleChoice(1));

            // Holding makes the three presses reach the callback together, so one callback mixes a
            // stranger with roster students.
            HSReceiver.Hold(true);
            HSReceiver.Press(StrangerCard, "A");
            HSReceiver.Press(AnnaCard, "B");
            HSReceiver.Press(BenCard, "C");
            // All three presses are released; card 99 has no roster client and is dropped while
            // Anna's and Ben's still arrive.
            Assert.Equal(3, HSReceiver.Hold(false));

            Assert.Equal(new[] { "7 B", "12 C" }, _answers.ConvertAll(a => a.Client.Id + " " + a.Answer));
        }

        [Fact]
        public void MultiQuestionRound_NumbersQuestionsFromOne()
        {
            Connect();
            Assert.True(_provider.StartSingleChoice(3));

            HSReceiver.Press(AnnaCard, "A", 0, 0);
            // Zero-based small questions 0 and 2 are reported as "1" and "3".
            HSReceiver.Press(AnnaCard, "D", 0, 2);

            Assert.Equal(new[] { "1", "3" }, _answers.ConvertAll(a => a.QuestionIndex));
        }

        [Fact]
        public void StoppedRound_DeliversNothing()
        {
            Connect();
            Assert.True(_provider.StartSingleChoice(1));
            Assert.True(_provider.StopSingleChoice());

            HSReceiver.Press(AnnaCard, "A");

            Assert.Empty(_answers);
        }

        [Fact]
        public void NewRound_EndsTheRunningOne()
        {
            Connect();
            Assert.True(_provider.StartSingleChoice(1));
            // Starting sign-in ends the single-choice round, so Anna's key press counts as a
            // sign-in.
            Assert.True(_provider.StartSignIn());

            HSReceiver.Press(AnnaCard, "A");

            Assert.Single(_signIns);
            Assert.Empty(_answers);
        }

        [Fact]
        public void HandsetNotWhitelisted_IsNotHeard()
        {
            // Only Init, with no Connect, so the card gets a number below but is never
            // whitelisted.
            _provider.Init();
            HSReceiver.SetHandsetNumber(AnnaCard, 7);
            Assert.True(_provider.StartSingleChoice(1));

            HSReceiver.Press(AnnaCard, "A");

            Assert.Empty(_answers);
        }

        [Fact]
        public void Unplugging_WhileOpen_RaisesNoAnswersAfterwards()
        {
            Connect();
            Assert.True(_provider.StartSingleChoice(1));

            HSReceiver.SetPresent(false);
            // Unplugging sends Pulledout; plugging back in does not reopen the receiver, so the
            // press is not heard.
            HSReceiver.SetPresent(true);
            HSReceiver.Press(AnnaCard, "A");

            Assert.Empty(_answers);
        }

        [Fact]
        public void ExitAfterUnplugging_ReleasesNothingTwice_AndAfterReopeningReleasesAgain()
        {
            var log = new List<string>();
            // Collects the provider's log so a release error on Exit would show as an entry ending
            // in "Error".
            _provider.OnLog(log.Add);
            Connect();

            HSReceiver.SetPresent(false);
            _provider.Exit();
            Assert.DoesNotContain(log, l => l.EndsWith("Error"));

            HSReceiver.SetPresent(true);
            _provider.Init();
            _provider.Exit();
            // After reopening, Exit closes the receiver again, so the round cannot start.
            Assert.False(_provider.StartSingleChoice(1));
        }
    }

    [Collection("HS receiver")]
    public class HSQuizSettingManagerTests : HSReceiverTest
    {
        private readonly HSQuizSettingManager _settings = new HSQuizSettingManager();

        [Fact]
        public void ChangeClientId_GivesRegisteringHandsetThatNumber()
        {
            _settings.Start();
            // The next handset to register takes number 12, which is Ben on the provider's roster.
            _settings.ChangeClientId(12);
            HSReceiver.Register("NEW-CARD");
            Assert.True(_settings.StartMatch("NEW-CARD"));
            // The settings manager is closed before the provider opens the receiver.
            _settings.Close();

            _provider.Init();
            Assert.True(_provider.StartSingleChoice(1));
            HSReceiver.Press("NEW-CARD", "B");

            var answer = Assert.Single(_answers);
            Assert.Equal("12", answer.Client.Id);
            Assert.Equal("Ben", answer.Client.UserName);
        }

        [Fact]
        public void StartMatch_WhitelistsCardOnce()
        {
            HSReceiver.SetHandsetNumber(AnnaCard, 7);
            _settings.Start();

            Assert.True(_settings.StartMatch(AnnaCard));
            // A card already whitelisted is refused a second time.
            Assert.False(_settings.StartMatch(AnnaCard));
            _settings.Close();

            _provider.Init();
            Assert.True(_provider.StartSingleChoice(1));
            HSReceiver.Press(AnnaCard, "A");
            Assert.Single(_answers);
        }
    }
}
