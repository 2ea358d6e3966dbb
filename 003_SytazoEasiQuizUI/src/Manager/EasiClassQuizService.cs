using System;
using System.Collections.Generic;
using System.Linq;
using EasiQuiz.Protocol.Messages;
using Sytazo.Quiz;

namespace Sytazo.EasiQuiz.UI.Manager
{
    /// <summary>
    /// The quiz service for rounds relayed through the board: the rounds are the board's mode
    /// messages, and the students' answers and sign-ins come back as board messages. Handlers run
    /// on the link's receiving thread.
    /// </summary>
    public class EasiClassQuizService : IQuizService
    {
        private IList<QuizClient> _clients = new List<QuizClient>();
        private DateTime _startTime;

        private Action<string> _onLog;
        private Action<ReceivedSignInEventArgs> _onReceivedSignIn;
        private Action<ReceivedQuickEventArgs> _onReceivedQuick;
        private Action<ReceivedQuizAnswerEventArgs> _onReceivedAnswer;
        private Action<ReceiveTestDatasImage> _onReceivedTestDataImage;

        /// <summary>
        /// Listens to the board's student messages, again on every new link.
        /// </summary>
        public void Init()
        {
            QuizCommunication.ClientChanged -= OnClientChanged;
            QuizCommunication.ClientChanged += OnClientChanged;
            Regist();
        }

        /// <summary>
        /// The link belongs to the program and stays open; only the listening stops.
        /// </summary>
        public void Exit()
        {
            QuizCommunication.ClientChanged -= OnClientChanged;
        }

        public void SetupClient(IList<QuizClient> clients)
        {
            _clients = clients;
        }

        /// <summary>
        /// The board knows its groups; they are not sent back.
        /// </summary>
        public void SetupClassGroups(IList<GroupInfo> groupInfos)
        {
        }

        public void EnterMode(QuizType mode)
        {
            CommandContainer.Send(new SendEnterModeMessage { Mode = (int)mode });
        }

        public bool StartMode(QuizType mode, int questionNum = 1)
        {
            _startTime = DateTime.Now;
            CommandContainer.Send(new SendStartModeMessage { Mode = (int)mode });
            return true;
        }

        public bool StopMode(QuizType mode)
        {
            CommandContainer.Send(new SendStopModeMessage { Mode = (int)mode });
            return true;
        }

        /// <summary>
        /// Papers on the board run as its mode 8 (StartMode); the board takes no paper layout.
        /// </summary>
        public bool StartTestPaper(List<TestPaperAnswerModel> questions)
        {
            return false;
        }

        public void StopTestPaper()
        {
        }

        public void OnLog(Action<string> action)
        {
            _onLog = action;
        }

        /// <summary>
        /// The board's link reports no device connection.
        /// </summary>
        public void OnBusinessConnection(Action<bool> action)
        {
        }

        public void OnBusinessFailed(Action action)
        {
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
            _onReceivedAnswer = action;
        }

        public void OnReceivedTestDataImage(Action<ReceiveTestDatasImage> action)
        {
            _onReceivedTestDataImage = action;
        }

        private void OnClientChanged(object sender, EventArgs e)
        {
            Regist();
        }

        private void Regist()
        {
            if (QuizCommunication.Client == null)
            {
                return;
            }

            QuizCommunication.Register<ReceiveStudentAnswersMessage>(ReceivedStudentAnswer);
            QuizCommunication.Register<ReceiveSignInStudents>(ReceivedSignInStudents);
            QuizCommunication.Register<ReceiveTestDatasImage>(ReceivedTestDatasImage);
        }

        /// <summary>
        /// Mode 3 is a quick answer, timed from the start of the round; any other mode is an answer
        /// to question Index. A student not on the roster is dropped.
        /// </summary>
        private void ReceivedStudentAnswer(object sender, ReceiveStudentAnswersMessage message)
        {
            var client = FindClient(message.Id);
            if (client == null)
            {
                _onLog?.Invoke("EasiClass answer from a student not on the roster: " + message.Id);
                return;
            }

            if (message.Mode == (int)QuizType.Quick)
            {
                _onReceivedQuick?.Invoke(new ReceivedQuickEventArgs(client, (DateTime.Now - _startTime).TotalMilliseconds));
                return;
            }

            _onReceivedAnswer?.Invoke(new ReceivedQuizAnswerEventArgs(client, (QuizType)message.Mode, message.Answer, message.Index.ToString()));
        }

        private void ReceivedSignInStudents(object sender, ReceiveSignInStudents message)
        {
            if (message.Students == null)
            {
                return;
            }

            foreach (var student in message.Students)
            {
                var client = FindClient(student.Id);
                if (client != null)
                {
                    _onReceivedSignIn?.Invoke(new ReceivedSignInEventArgs(client));
                }
            }
        }

        private void ReceivedTestDatasImage(object sender, ReceiveTestDatasImage message)
        {
            _onReceivedTestDataImage?.Invoke(message);
        }

        /// <summary>
        /// Ids are matched ignoring case.
        /// </summary>
        private QuizClient FindClient(string id)
        {
            return _clients.FirstOrDefault(c => string.Equals(c.Id, id, StringComparison.OrdinalIgnoreCase));
        }
    }
}
