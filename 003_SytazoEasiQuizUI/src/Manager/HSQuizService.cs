using System;
using System.Collections.Generic;
using EasiQuiz.Protocol.Messages;
using Sytazo.Quiz;
using Sytazo.Quiz.HS;

namespace Sytazo.EasiQuiz.UI.Manager
{
    /// <summary>
    /// The quiz service over the HS receiver: each round the windows start is mapped onto the
    /// provider's rounds. Answers arrive on the receiver's thread.
    /// </summary>
    public class HSQuizService : IQuizService
    {
        private readonly HSQuizProvider _provider = new HSQuizProvider();

        /// <summary>
        /// The result is reported through the handler set by OnBusinessConnection, which must be
        /// set before.
        /// </summary>
        public void Init()
        {
            _provider.Init();
        }

        public void Exit()
        {
            _provider.Exit();
        }

        public void SetupClient(IList<QuizClient> clients)
        {
            _provider.SetupClient(clients);
        }

        /// <summary>
        /// The receiver knows no groups.
        /// </summary>
        public void SetupClassGroups(IList<GroupInfo> groupInfos)
        {
        }

        /// <summary>
        /// Entering a mode needs nothing from the receiver; the round starts with StartMode.
        /// </summary>
        public void EnterMode(QuizType mode)
        {
        }

        /// <summary>
        /// The grouping round is a rating round: the students key in their group number. Rounds
        /// the receiver has no part in (random pick, reports, timer...) start nothing.
        /// </summary>
        public bool StartMode(QuizType mode, int questionNum = 1)
        {
            switch (mode)
            {
                case QuizType.Single:
                    return _provider.StartSingleChoice(questionNum);
                case QuizType.Multiple:
                    return _provider.StartMultipleChoice(questionNum);
                case QuizType.Judge:
                    return _provider.StartJudge(questionNum);
                case QuizType.Quick:
                    return _provider.StartQuick(questionNum);
                case QuizType.SignIn:
                    return _provider.StartSignIn();
                case QuizType.Assessment:
                case QuizType.GroupSliceDefault:
                    return _provider.StartAssessment();
                default:
                    return false;
            }
        }

        public bool StopMode(QuizType mode)
        {
            switch (mode)
            {
                case QuizType.Single:
                    return _provider.StopSingleChoice();
                case QuizType.Multiple:
                    return _provider.StopMultipleChoice();
                case QuizType.Judge:
                    return _provider.StopJudge();
                case QuizType.Quick:
                    return _provider.StopQuick();
                case QuizType.SignIn:
                    return _provider.StopSignIn();
                case QuizType.Assessment:
                case QuizType.GroupSliceDefault:
                    return _provider.StopAssessment();
                case QuizType.TestPaper:
                    return _provider.StopTestPaper();
                default:
                    return false;
            }
        }

        public bool StartTestPaper(List<TestPaperAnswerModel> questions)
        {
            return _provider.StartTestPaper(questions);
        }

        public void StopTestPaper()
        {
            _provider.StopTestPaper();
        }

        public void OnLog(Action<string> action)
        {
            _provider.OnLog(action);
        }

        public void OnBusinessConnection(Action<bool> action)
        {
            _provider.OnBusinessConnection(action);
        }

        public void OnBusinessFailed(Action action)
        {
            _provider.OnBusinessFailed(action);
        }

        public void OnReceivedSignIn(Action<ReceivedSignInEventArgs> action)
        {
            _provider.OnReceivedSignIn(action);
        }

        public void OnReceivedQuick(Action<ReceivedQuickEventArgs> action)
        {
            _provider.OnReceivedQuick(action);
        }

        public void OnReceivedAnswer(Action<ReceivedQuizAnswerEventArgs> action)
        {
            _provider.OnReceivedAnswer(action);
        }

        /// <summary>
        /// The receiver sends no test-data pictures, so the handler is never called.
        /// </summary>
        public void OnReceivedTestDataImage(Action<ReceiveTestDatasImage> action)
        {
        }
    }
}
