/*
 * Combines two IQuizService instances, one for EasiClass and one for HS, behind
 * IQuizServiceManager. Roster, group and callback setup is copied to both services. Start and stop
 * are routed by CurrentMode: EasiClass mode uses the EasiClass service alone, HsQuiz mode drives
 * both, and test papers take their own routes. Within this class, CurrentMode is set only by Init,
 * to EasiClass.
 */
using EasiQuiz.Protocol.Messages;
using System.Collections.Generic;
using Sytazo.Quiz;

namespace Sytazo.EasiQuiz.UI.Manager
{
    public class QuizServiceManager : IQuizServiceManager
    {
        public IList<QuizClient> Clients { get; set; }

        public IList<GroupInfo> ClassGroupsInfo { get; set; }

        public Mode CurrentMode { get; set; }

        public IQuizService EasiClassQuizService { get; set; }

        public IQuizService HsQuizService { get; set; }

        public QuizServiceManager()
        {
            EasiClassQuizService = new EasiClassQuizService();
            HsQuizService = new HSQuizService();
            Clients = new List<QuizClient>();
            ClassGroupsInfo = new List<GroupInfo>();
        }

        public void SetupClient(IList<QuizClient> clients)
        {
            // Clients is replaced by the caller's list, and both services receive that same
            // argument, including null.
            Clients = clients;
            HsQuizService.SetupClient(clients);
            EasiClassQuizService.SetupClient(clients);
        }

        public void SetupClassGroups(IList<GroupInfo> groupInfos)
        {
            ClassGroupsInfo = groupInfos;
            HsQuizService.SetupClassGroups(groupInfos);
            EasiClassQuizService.SetupClassGroups(groupInfos);
        }

        public void Init()
        {
            // Init always resets to EasiClass mode. The HS service is initialised only when
            // TrySearchBase succeeds, and the EasiClass service in every case.
            CurrentMode = Mode.EasiClass;
            if (QuizModule.TrySearchBase())
            {
                HsQuizService.Init();
            }
            EasiClassQuizService.Init();
        }

        /// <summary>
        /// The HS service is shut down while in HsQuiz mode or whenever Init would have initialised
        /// it (a base station is found); the EasiClass service is always shut down.
        /// </summary>
        public void Exit()
        {
            if (CurrentMode == Mode.HsQuiz || QuizModule.TrySearchBase())
            {
                HsQuizService.Exit();
            }
            EasiClassQuizService.Exit();
        }

        public void EnterMode(QuizType mode)
        {
            // Only Report and MixRanReport are forwarded, and only to the EasiClass service. Any
            // other type is ignored.
            switch (mode)
            {
                case QuizType.Report:
                case QuizType.MixRanReport:
                    EasiClassQuizService.EnterMode(mode);
                    break;
            }
        }

        public bool StartMode(QuizType mode, int questionNum = 1)
        {
            // TestPaper always goes to the EasiClass service, whatever CurrentMode is.
            if (mode == QuizType.TestPaper)
            {
                return EasiClassQuizService.StartMode(mode, questionNum);
            }

            if (CurrentMode == Mode.HsQuiz)
            {
                // Both services are started before the results are combined, so a failure in one
                // still leaves the other started. For example, EasiClass true and HS false returns
                // false.
                var easiClassStarted = EasiClassQuizService.StartMode(mode, questionNum);
                var hsQuizStarted = HsQuizService.StartMode(mode, questionNum);
                return easiClassStarted && hsQuizStarted;
            }

            if (CurrentMode == Mode.EasiClass)
            {
                return EasiClassQuizService.StartMode(mode, questionNum);
            }

            // A mode that is neither HsQuiz nor EasiClass starts nothing and returns false.
            return false;
        }

        public bool StopMode(QuizType mode)
        {
            if (mode == QuizType.TestPaper)
            {
                return EasiClassQuizService.StopMode(mode);
            }

            if (CurrentMode == Mode.HsQuiz)
            {
                // As in StartMode, both stop calls always run before their results are combined.
                var easiClassStopped = EasiClassQuizService.StopMode(mode);
                var hsQuizStopped = HsQuizService.StopMode(mode);
                return easiClassStopped && hsQuizStopped;
            }

            if (CurrentMode == Mode.EasiClass)
            {
                return EasiClassQuizService.StopMode(mode);
            }

            return false;
        }

        public void ExitMode(QuizType mode)
        {
        }

        public bool StartTestPaper(List<TestPaperAnswerModel> questions)
        {
            // Test papers run only on the HS service. In HsQuiz mode this returns true without
            // reading any result from the service, and in any other mode it returns false.
            if (CurrentMode == Mode.HsQuiz)
            {
                HsQuizService.StartTestPaper(questions);
                return true;
            }

            return false;
        }

        public void StopTestPaper()
        {
            if (CurrentMode == Mode.HsQuiz)
            {
                HsQuizService.StopTestPaper();
            }
        }

        public void OnLog(System.Action<string> action)
        {
            // Each callback is registered on both services, so either one may invoke it. Every On
            // method below follows the same pattern.
            HsQuizService.OnLog(action);
            EasiClassQuizService.OnLog(action);
        }

        public void OnBusinessConnection(System.Action<bool> action)
        {
            HsQuizService.OnBusinessConnection(action);
            EasiClassQuizService.OnBusinessConnection(action);
        }

        public void OnBusinessFailed(System.Action action)
        {
            HsQuizService.OnBusinessFailed(action);
            EasiClassQuizService.OnBusinessFailed(action);
        }

        public void OnReceivedSignIn(System.Action<ReceivedSignInEventArgs> action)
        {
            HsQuizService.OnReceivedSignIn(action);
            EasiClassQuizService.OnReceivedSignIn(action);
        }

        public void OnReceivedQuick(System.Action<ReceivedQuickEventArgs> action)
        {
            HsQuizService.OnReceivedQuick(action);
            EasiClassQuizService.OnReceivedQuick(action);
        }

        public void OnReceivedAnswer(System.Action<ReceivedQuizAnswerEventArgs> action)
        {
            // CommandManager passes null here when a test stops, and that null reaches both
            // services.
            HsQuizService.OnReceivedAnswer(action);
            EasiClassQuizService.OnReceivedAnswer(action);
        }

        public void OnReceivedTestDataImage(System.Action<ReceiveTestDatasImage> action)
        {
            HsQuizService.OnReceivedTestDataImage(action);
            EasiClassQuizService.OnReceivedTestDataImage(action);

        }
    }
}
