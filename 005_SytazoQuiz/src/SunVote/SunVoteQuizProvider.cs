/*
 * Drives the SunVote base station for quiz sessions. Init opens the connection and requests model
 * info, and OnBaseModelInfo reopens the connection for the reported base id. Each Start method
 * calls SendQuizToAll with a quiz type, option mode and option count. Each Stop method goes
 * through StopAnswer, which runs the stop function of the single ActiveQuiz that ActivateQuiz
 * remembers. Incoming sign-ins, answers and quick responses are checked against Clients and
 * forwarded to one callback each; an On method replaces any earlier callback rather than adding
 * another.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using SunVote;

namespace Sytazo.Quiz.SunVote
{
    public partial class SunVoteQuizProvider : IQuizProvider
    {
        /// <summary>
        /// Each callback holds one handler; while it is null, the matching event is dropped.
        /// </summary>
        private Action<string> _onLog;
        private Action<bool> _onBusinessConnection;
        private Action _onBusinessFailed;
        private Action<ReceivedSignInEventArgs> _onReceivedSignIn;
        private Action<ReceivedQuickEventArgs> _onReceivedQuick;
        private Action<ReceivedQuizAnswerEventArgs> _onReceivedQuizAnswer;

        private readonly BaseConnectionClass _connection;
        private readonly BaseManageClass _baseManageClass;

        /// <summary>
        /// The quiz whose stop function StopAnswer calls. It is null when nothing has started or
        /// when the last start failed.
        /// </summary>
        private ActiveQuiz _activeQuiz;
        /// <summary>
        /// Extra attempts ActivateQuiz makes after a failed start; with 0, the start is tried
        /// exactly once.
        /// </summary>
        private int _retryTimes = 0;

        public IList<QuizClient> Clients { get; set; }

        public bool IsSupportMultiple { get; }

        public void SetupClient(IList<QuizClient> clients)
        {
            Clients = clients;
            _onLog?.Invoke("SetupClient");
        }

        public void Init()
        {
            _connection.Open(1, "0");
            _baseManageClass.GetModelInfo(0);
            _onLog?.Invoke("QuizProvider Start");
        }

        public void Exit()
        {
            _connection.Close();
            _onLog?.Invoke("QuizProvider Close");
        }

        public bool StopSignIn()
        {
            return StopAnswer();
        }

        /// <summary>
        /// questionNum is not used; a judge question is sent as a single-choice letter quiz with 2
        /// options.
        /// </summary>
        public bool StartJudge(int questionNum)
        {
            return SendQuizToAll(QuizType.Single, OptionsMode.Letter, 2);
        }

        public bool StopJudge()
        {
            return StopAnswer();
        }

        /// <summary>
        /// An assessment is a single-choice quiz with 10 numeric options.
        /// </summary>
        public bool StartAssessment()
        {
            return SendQuizToAll(QuizType.Single, OptionsMode.Number, 10);
        }

        public bool StopAssessment()
        {
            return StopAnswer();
        }

        public bool StopQuick()
        {
            return StopAnswer();
        }

        /// <summary>
        /// questionNum is not used; a single-choice question offers 6 letter options.
        /// </summary>
        public bool StartSingleChoice(int questionNum)
        {
            return SendQuizToAll(QuizType.Single, OptionsMode.Letter, 6);
        }

        public bool StopSingleChoice()
        {
            return StopAnswer();
        }

        public bool StartMultipleChoice(int questionNum)
        {
            return SendQuizToAll(QuizType.Multiple, OptionsMode.Letter, 6);
        }

        public bool StopMultipleChoice()
        {
            return StopAnswer();
        }

        /// <summary>
        /// Returns false when no quiz is active. The active quiz is not cleared after stopping, so
        /// a second stop calls the device's stop again.
        /// </summary>
        private bool StopAnswer()
        {
            return _activeQuiz?.Stop() ?? false;
        }

        /// <summary>
        /// Returns false without contacting the device; StopTestPaper does the same.
        /// </summary>
        public bool StartTestPaper(List<TestPaperAnswerModel> questions)
        {
            return false;
        }

        public bool StopTestPaper()
        {
            return false;
        }
        
        public void OnLog(Action<string> action)
        {
            _onLog = action;
        }

        public void OnBusinessConnection(Action<bool> action)
        {
            _onBusinessConnection = action;
        }

        public void OnBusinessFailed(Action action)
        {
            _onBusinessFailed = action;
        }

        public void OnReceivedSignIn(Action<ReceivedSignInEventArgs> action)
        {
            _onReceivedSignIn = action;
        }

        public void OnReceivedQuick(Action<ReceivedQuickEventArgs> action)
        {
            _onReceivedQuick = action;
        }

        public void OnReceivedAnswer(Action<ReceivedQuizAnswerEventArgs> action)
        {
            _onReceivedQuizAnswer = action;
        }

        /// <summary>
        /// startFunc and stopAction report success by returning "0". On success, stopAction is kept
        /// for StopAnswer. On final failure, the active quiz is cleared and _onBusinessFailed
        /// fires.
        /// </summary>
        private bool ActivateQuiz(Func<string> startFunc, Func<string> stopAction)
        {
            // The previous quiz is stopped first, and its stop result is ignored.
            _activeQuiz?.Stop();

            var ret = startFunc();
            // Retries while the result is not "0". The post-decrement test allows _retryTimes
            // further calls. For example, _retryTimes 2 gives i 2→1 (call 2), then 1→0 (call 3),
            // then 0 fails the test, so at most 3 calls are made.
            for (var i = _retryTimes; ret != "0" && i-- > 0; ret = startFunc())
            {
            }

            if (ret != "0")
            {
                _activeQuiz = null;
                _onBusinessFailed?.Invoke();
                return false;
            }

            _activeQuiz = new ActiveQuiz(stopAction);
            return true;
        }

        private void RaiseReceivedSignIn(int clientId)
        {
            // Ids from the device that are not found in Clients are ignored here and in the other
            // Raise methods.
            if (!ExistClient(clientId))
            {
                return;
            }

            _onReceivedSignIn?.Invoke(new ReceivedSignInEventArgs(GetClientById(clientId)));
        }

        private void RaiseReceivedQuizAnswer(int clientId, string answerString, QuizType answerType)
        {
            if (!ExistClient(clientId))
            {
                return;
            }

            _onReceivedQuizAnswer?.Invoke(new ReceivedQuizAnswerEventArgs(GetClientById(clientId), answerType, answerString));
        }

        private void RaiseReceivedQuick(int clientId, double milliseconds)
        {
            if (!ExistClient(clientId))
            {
                return;
            }

            _onReceivedQuick?.Invoke(new ReceivedQuickEventArgs(GetClientById(clientId), milliseconds));
        }

        /// <summary>
        /// Compares the id's decimal string with each stored Id, so a stored "007" does not match
        /// 7. Clients must be set through SetupClient first, or this call throws.
        /// </summary>
        private bool ExistClient(int clientId)
        {
            if (Clients.All(client => client.Id != clientId.ToString()))
            {
                return false;
            }

            return true;
        }

        public QuizClient GetClientById(int clientId)
        {
            // Builds a new QuizClient instead of returning the stored one. The name comes from the
            // first client whose Id parses to clientId. With no match the name is null, so
            // UserName falls back to the id. int.Parse throws if it reaches a non-numeric Id.
            return new QuizClient(clientId.ToString(), Clients.FirstOrDefault(c => int.Parse(c.Id) == clientId)?.UserName);
        }

        private void OnBaseOnLine(int baseid, int state)
        {
            // A state of 1 is reported as connected; any other value is reported as disconnected.
            _onBusinessConnection?.Invoke(state == 1);
            _onLog?.Invoke($"BaseOnLine baseid:{baseid} state:{state}");
        }

        private void OnBaseModelInfo(int baseId, int hModel, int hVer, int sVer, string hSerial)
        {
            // Opening runs on a new thread, so this callback returns without waiting for Open.
            new Thread(() => { _connection.Open(1, baseId.ToString()); }).Start();

            _onLog?.Invoke($"BaseModelInfo baseid:{baseId} hSerial:{hSerial}");
        }

        /// <summary>
        /// Wraps the running quiz's stop function; Stop succeeds only when that function returns
        /// "0".
        /// </summary>
        private class ActiveQuiz
        {
            private readonly Func<string> _stopFunc;

            public ActiveQuiz(Func<string> stopFunc)
            {
                _stopFunc = stopFunc;
            }

            public bool Stop()
            {
                return  _stopFunc() == "0";
            }
        }
    }
}
