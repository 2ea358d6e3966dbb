using System;
using System.Collections.Generic;
using EasiQuiz.Protocol.Messages;
using Sytazo.Quiz;

namespace Sytazo.EasiQuiz.UI.Manager
{
    /// <summary>
    /// One source of answers (the HS receiver or the board's relay). Every On* setter keeps a single
    /// handler: a later call replaces it and null clears it.
    /// </summary>
    public interface IQuizService
    {
        void Init();

        void Exit();

        void SetupClient(IList<QuizClient> clients);

        void SetupClassGroups(IList<GroupInfo> groupInfos);

        void EnterMode(QuizType mode);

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
