/*
 * Declares one front over two IQuizService instances, EasiClassQuizService and HsQuizService. It
 * also holds the roster, the class groups and the current Mode. Its setup, round and handler
 * members match IQuizService's, with ExitMode added.
 */
using System;
using System.Collections.Generic;
using EasiQuiz.Protocol.Messages;
using Sytazo.EasiQuiz.UI.Manager;
using Sytazo.Quiz;

namespace Sytazo.EasiQuiz.UI
{
    /// <summary>
    /// The two quiz services behind one front: rosters, groups and handlers go to both, rounds to
    /// the ones the current mode uses.
    /// </summary>
    public interface IQuizServiceManager
    {
        /// <summary>
        /// The pop quiz view models use Clients.Count as the class size for totals and accuracy.
        /// </summary>
        IList<QuizClient> Clients { get; }

        IList<GroupInfo> ClassGroupsInfo { get; }

        Mode CurrentMode { get; set; }

        IQuizService EasiClassQuizService { get; }

        IQuizService HsQuizService { get; }

        void Init();

        void Exit();

        void SetupClient(IList<QuizClient> clients);

        void SetupClassGroups(IList<GroupInfo> groupInfos);

        void EnterMode(QuizType mode);

        /// <summary>
        /// IQuizService has no ExitMode.
        /// </summary>
        void ExitMode(QuizType mode);

        /// <summary>
        /// PopQuizController passes the paper's QuestionCount as questionNum.
        /// </summary>
        bool StartMode(QuizType mode, int questionNum = 1);

        bool StopMode(QuizType mode);

        bool StartTestPaper(List<TestPaperAnswerModel> questions);

        void StopTestPaper();

        void OnLog(Action<string> action);

        void OnBusinessConnection(Action<bool> action);

        void OnBusinessFailed(Action action);

        void OnReceivedSignIn(Action<ReceivedSignInEventArgs> action);

        void OnReceivedQuick(Action<ReceivedQuickEventArgs> action);

        void OnReceivedAnswer(Action<ReceivedQuizAnswerEventArgs> action);

        void OnReceivedTestDataImage(Action<ReceiveTestDatasImage> action);
    }
}
