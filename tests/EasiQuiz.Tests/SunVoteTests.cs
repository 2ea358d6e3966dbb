/*
 * Tests drive the SunVote quiz provider and setting manager against a simulated base. The
 * simulated base's state is static, so the collection attribute keeps these tests from running in
 * parallel, and each test resets it in the constructor and again in Dispose. Connect registers
 * handlers that collect sign-ins, answers and quick events into lists, sets a two-keypad roster,
 * and waits for the base to come online. Each test then starts a round, sends key presses through
 * Simulator.Press with a keypad id and keys, stops the round, and checks the collected events.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using SunVote;
using Sytazo.Quiz;
using Sytazo.Quiz.SunVote;
using Xunit;

namespace EasiQuiz.Tests
{
    /// <summary>
    /// The SunVote provider and setting manager against the simulated base, which all tests share.
    /// </summary>
    [Collection("SunVote base")]
    public class SunVoteTests : IDisposable
    {
        /// <summary>
        /// Bounds every wait for the base or the matching thread, and is also the upper limit
        /// accepted for a quick round's elapsed time.
        /// </summary>
        private static readonly TimeSpan Timeout = TimeSpan.FromSeconds(5);

        private readonly SunVoteQuizProvider _provider = new SunVoteQuizProvider();
        /// <summary>
        /// Filled only by the handlers Connect registers; tests read these lists after stopping a
        /// round or after the presses.
        /// </summary>
        private readonly List<ReceivedSignInEventArgs> _signIns = new List<ReceivedSignInEventArgs>();
        private readonly List<ReceivedQuizAnswerEventArgs> _answers = new List<ReceivedQuizAnswerEventArgs>();
        private readonly List<ReceivedQuickEventArgs> _quicks = new List<ReceivedQuickEventArgs>();

        public SunVoteTests()
        {
            // Reset comes first so the base id set next is not cleared, and nothing from an
            // earlier test carries over.
            Simulator.Reset();
            // Not 1, so that only the id the base reports opens it.
            Simulator.BaseId = 7;
        }

        public void Dispose()
        {
            // The provider exits before the simulator is reset, so it is shut down while the base
            // state it used still exists.
            _provider.Exit();
            Simulator.Reset();
        }

        /// <summary>
        /// Roster 1 (Ann) and 2 (Bob); returns after the reopen with the base's real id.
        /// </summary>
        private void Connect()
        {
            // Counts online reports; a connected value of false releases nothing, so only real
            // connections satisfy the waits below.
            var online = new SemaphoreSlim(0);
            _provider.OnBusinessConnection(connected =>
            {
                if (connected)
                {
                    online.Release();
                }
            });
            _provider.OnReceivedSignIn(_signIns.Add);
            _provider.OnReceivedAnswer(_answers.Add);
            _provider.OnReceivedQuick(_quicks.Add);
            _provider.SetupClient(new List<QuizClient> { new QuizClient("1", "Ann"), new QuizClient("2", "Bob") });

            _provider.Init();

            // Online with id 0 at once, then again after the reopen with the real id.
            Assert.True(online.Wait(Timeout));
            // Each Wait takes one release, so this second Wait succeeds only after a second online
            // report, the reopen with id 7.
            Assert.True(online.Wait(Timeout));
        }

        private void AssertAnswer(string clientName, string answer, QuizType type)
        {
            // Assert.Single fails on zero or several answers, so a stray answer from an invalid
            // press also fails the test.
            var received = Assert.Single(_answers);
            Assert.Equal(clientName, received.Client.UserName);
            Assert.Equal(answer, received.Answer);
            Assert.Equal(type, received.AnswerType);
        }

        [Fact]
        public void SignInReportsTheKeypad()
        {
            Connect();
            Assert.True(_provider.StartSignIn());

            Simulator.Press(2, "A");

            Assert.True(_provider.StopSignIn());
            var signIn = Assert.Single(_signIns);
            Assert.Equal("2", signIn.Client.Id);
            Assert.Equal("Bob", signIn.Client.UserName);
        }

        [Fact]
        public void SingleChoiceTakesOneOfSixLetters()
        {
            Connect();
            Assert.True(_provider.StartSingleChoice(1));

            // The expected result is a single answer of F, so the two-letter press must leave no
            // answer of its own.
            Simulator.Press(1, "AB");
            Simulator.Press(1, "F");

            Assert.True(_provider.StopSingleChoice());
            AssertAnswer("Ann", "F", QuizType.Single);
        }

        [Fact]
        public void MultipleChoiceTakesSeveralLetters()
        {
            Connect();
            Assert.True(_provider.StartMultipleChoice(1));

            // Keys pressed as DA are expected back as AD.
            Simulator.Press(2, "DA");

            Assert.True(_provider.StopMultipleChoice());
            AssertAnswer("Bob", "AD", QuizType.Multiple);
        }

        [Fact]
        public void JudgeOffersTwoOptions()
        {
            Connect();
            Assert.True(_provider.StartJudge(1));

            // C lies outside the two judge options; only B is expected.
            Simulator.Press(1, "C");
            Simulator.Press(1, "B");

            Assert.True(_provider.StopJudge());
            AssertAnswer("Ann", "B", QuizType.Single);
        }

        [Fact]
        public void AssessmentRatesFromOneToTen()
        {
            Connect();
            Assert.True(_provider.StartAssessment());

            Simulator.Press(2, "A");
            // A is pressed first, yet only the rating 10 is expected.
            Simulator.Press(2, "10");

            Assert.True(_provider.StopAssessment());
            AssertAnswer("Bob", "10", QuizType.Single);
        }

        [Fact]
        public void QuickReportsTheElapsedTime()
        {
            Connect();
            Assert.True(_provider.StartQuick(1));

            // The sleep makes 50 ms the lowest elapsed time the assertion below accepts.
            Thread.Sleep(50);
            Simulator.Press(1, "A");

            Assert.True(_provider.StopQuick());
            var quick = Assert.Single(_quicks);
            Assert.Equal("Ann", quick.Client.UserName);
            Assert.InRange(quick.Milliseconds, 50, Timeout.TotalMilliseconds);
        }

        [Fact]
        public void SettingManagerReportsTheChangedKeypadId()
        {
            var manager = new SunVoteQuizSettingManager();
            var changed = new List<int>();
            manager.OnClientIdChanged += changed.Add;

            // Start reopens with the id the base's configuration gives and starts matching on a
            // thread of its own.
            manager.Start();
            // Changing the id before matching starts would test nothing; SpinUntil returns false
            // after Timeout, and the assertion then fails.
            Assert.True(SpinWait.SpinUntil(() => Simulator.IsMatching, Timeout));
            manager.ChangeClientId(12);
            manager.Close();

            Assert.Equal(new[] { 12 }, changed);
        }

        [Fact]
        public void KeypadOffTheRosterIsDropped()
        {
            Connect();
            _provider.StartSignIn();

            // Keypad 9 is not on the roster, so only keypad 1's sign-in is expected.
            Simulator.Press(9, "A");
            Simulator.Press(1, "A");

            Assert.Equal(new[] { "1" }, _signIns.Select(s => s.Client.Id));
        }

        [Fact]
        public void StoppedRoundDeliversNothing()
        {
            Connect();
            _provider.StartSingleChoice(1);
            Simulator.Press(1, "A");
            _provider.StopSingleChoice();

            // This press comes after the stop, so Ann's answer must remain the only one.
            Simulator.Press(2, "B");

            AssertAnswer("Ann", "A", QuizType.Single);
        }

        [Fact]
        public void StartingRoundStopsTheRunningOne()
        {
            var failed = false;
            Connect();
            // Registered after Connect, so any failure report from the switch between rounds sets
            // the flag.
            _provider.OnBusinessFailed(() => failed = true);
            _provider.StartSignIn();

            Assert.True(_provider.StartMultipleChoice(1));
            Simulator.Press(1, "B");

            Assert.False(failed);
            // Sign-ins stay empty because the press arrives after the multiple-choice round has
            // replaced the sign-in.
            Assert.Empty(_signIns);
            AssertAnswer("Ann", "B", QuizType.Multiple);
        }
    }
}
