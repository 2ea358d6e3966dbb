/*
 * Connects the quiz UI to a remote server through the static QuizCommunication channel. The To…
 * methods wrap their arguments in Send… messages and pass them to QuizCommunication.SendMessage.
 * Regist subscribes a handler for each incoming Receive… message type; it runs at construction and
 * again on every ClientChanged. Most handlers move onto the WPF dispatcher. A class info message
 * fills the static student list and both client lists, and later answer messages rely on that list
 * to resolve student names before raising the answer or quick-response events.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization.Json;
using System.Windows;
using Sytazo.EasiQuiz.UI.SignInStudentsList;
using Sytazo.Quiz;
using Sytazo.Quiz.SunVote;

using EasiQuiz.Protocol.Messages;

using Sytazo.IO;
using EasiNote.Utils.Events;
using System.Windows.Controls;

namespace Sytazo.EasiQuiz.UI
{
    public class VirtualQuizProvider : IQuizProvider
    {
        // 学生列表从中获取学生姓名
        private static List<Students> _students = new List<Students>();
        /// <summary>
        /// Whole lists are assigned here rather than modified in place. A class info message sets
        /// this, and each enter-mode order resets it to NewClients.
        /// </summary>
        public IList<QuizClient> Clients { get; private set; } = new List<QuizClient>();
        public IList<QuizClient> NewClients { get; set; } = new List<QuizClient>();

        /// <summary>
        /// Maps the English topic type names in event reports to the labels sent to the server.
        /// Lookup uses the default case-sensitive string comparer, so "single" does not match.
        /// </summary>
        private readonly Dictionary<string, string> _topicTypes =  new Dictionary<string, string>()
        {
            { "Single", "单选题" },
            { "Multiple", "多选题" },
            { "Judge", "判断题" }
        };

        public VirtualQuizProvider()
        {
            // Registration is retried on every client change because Regist returns without doing
            // anything while QuizCommunication.Client is null.
            QuizCommunication.ClientChanged += (s, e) =>
            {
                Regist();
            };
            Regist();
        }
        
        public void Start()
        {
        }

        public void Close()
        {
        }
        #region 签到处理

        public void StartSignIn()
        {

        }

        public void StopSignIn()
        {

        }
        #endregion

        #region 客户端相关
        public void SetupClient(IList<QuizClient> clients)
        {
        }

        #endregion

        #region  新增接口实现
        public void StartJudge()
        {

        }

        public void StopJudge()
        {

        }

        public void StartAssessment()
        {

        }

        public void StopAssessment()
        {

        }

        public void SendQuizToAll(QuizType quizType)
        {
        }

        public void SendQuizToAll(QuizType quizType, int optionsNumber)
        {

        }

        public void SendQuizToAll(QuizType quizType, OptionsMode optionsMode, int optionsNumber)
        {

        }
        public void StopQuiz()
        {

        }

        public void StartQuick(int quickNumber)
        {

        }

        public void StopQuick()
        {

        }
        #endregion
        #region 事件相关

        public event Action<bool> OnBaseConnection;
        public event Action<string> OnLog;
        public event Action OnBusinessFailed;
        public event EventHandler<ReceivedSignInEventArgs> OnReceivedSignIn;
        public event EventHandler<ReceivedQuizAnswerEventArgs> OnReceivedQuizAnswer;
        public event EventHandler<ReceivedQuickEventArgs> OnReceivedQuick;

        /// <summary>
        /// Reached only from ReceivedAnswer, which runs through Invoke, so subscribers are called
        /// on the UI thread.
        /// </summary>
        private void OnReceivedQuizAnswerEvent(ReceivedQuizAnswerEventArgs e)
        {
            OnReceivedQuizAnswer?.Invoke(this, e);
        }

        private void OnReceivedQuickEvent(ReceivedQuickEventArgs e)
        {
            OnReceivedQuick?.Invoke(this, e);
        }

        #endregion
        public string ClassName { get; set; }



        #region to Method

        /// <summary>
        /// The count parameter defaults to 1. Mode and count are sent exactly as given, with no
        /// range check.
        /// </summary>
        public void ToEnterMode(int mode, int count = 1)
        {
            var message = new SendEnterModeMessage
            {
                Mode = mode,
                Count = count
            };

            Send(message);
        }

        public void ToExitMode(int mode)
        {
            var message=new SendExitModeMessage()
            {
                Mode = mode
            };

            Send(message);
        }

        /// <summary>
        /// QuizStates.IsQuizReady calls this when the reporter reports that no class is selected.
        /// </summary>
        public void ToGetClassClientInfo()
        {
            var message = new SendRequestClassClientInfo();
            Send(message);
        }

        public void ToStartMode(int mode)
        {
            var message = new SendStartModeMessage()
            {
                Mode = mode
            };

            Send(message);
        }

        public void ToStopMode(int mode)
        {
            var message = new SendStopModeMessage()
            {
                Mode = mode
            };

            Send(message);
        }

        public void ToPublishAnswer(int mode, int index, string answer)
        {
            var message = new SendPublishAnswerMessage
            {
                Mode = mode,
                Index = index,
                Answer = answer
            };

            Send(message);
        }

        public void ToSendSelectedStudents(int mode, List<Students> students)
        {
            var message=new SendSelectedStudentsMessage()
            {
                Mode = mode,
                Students = students
            };

            Send(message);
        }

        public void ToSendEventReportMessage(SendEventReportMessage message)
        {
            // The caller's message is changed in place before sending. For example, "Judge"
            // becomes its mapped label, while an unmapped value such as "judge" becomes an empty
            // string.
            var topicType = message.PeoProperties.TopicType;
            if (!string.IsNullOrEmpty(topicType))
            {
                message.PeoProperties.TopicType = EnglishTransToChina(topicType);
            }
            Send(message);
        }
        #endregion
        /// <summary>
        /// Returns an empty string for null, empty or unmapped input.
        /// </summary>
        private string EnglishTransToChina(string english)
        {
            if (string.IsNullOrEmpty(english))
            {
                return string.Empty;
            }
            if (_topicTypes.ContainsKey(english))
            {
                return _topicTypes[english];
            }

            return string.Empty;
        }
        #region To Server
        private void Regist()
        {
            // Until a client exists nothing is registered. The ClientChanged hook calls this
            // method again later.
            if (QuizCommunication.Client == null)
                return;

            Register<ReceiveClassInfoMessage>((s, e) =>
            {
                Invoke(() => ReceivedClassInfo(e));
            });

            // This handler is not wrapped in Invoke. ReceivedOrdertoEnterMode dispatches its
            // branches itself, so its Clients assignment runs on the receiving thread.
            Register<ReceiveOrderToEnterModeMessage>((s, e) =>
            {
                ReceivedOrdertoEnterMode(e);
            });
            Register<ReceiveStudentAnswersMessage>((s, e) =>
            {
                Invoke(() => ReceivedAnswer(e));
            });
            Register<ReceiveQuitMessage>((s, e) =>
            {
                Invoke(() => ReceivedQuitMessage(e));
            });
            Register<ReceiveUserLogOutMessage>((s, e) =>
            {
                Invoke(() =>
                {
                    // 学生手动退出
                    QuizWindowManager.Close();
                });
            });

            // Passes the whole sign-in message to SignController on the UI thread.
            Register<ReceiveSignInStudents>((s, e) =>
            {
                Invoke(() =>
                {
                    SignController.SetSignInStudent(e);
                });
            });
        }
        
        private void ReceivedClassInfo(ReceiveClassInfoMessage e)
        {
            _students = e.Students;
            // Each student becomes a QuizClient carrying its Id and Name. Three students give a
            // three-item list, and NewClients and Clients then refer to that same list instance.
            var clients = _students.Select(student => new QuizClient() {Id = student.Id, UserName = student.Name})
                .ToList();

            NewClients = clients;
            Clients = NewClients;
        }
        private void ReceivedOrdertoEnterMode(ReceiveOrderToEnterModeMessage e)
        {
            // Brings Clients back to the latest roster before the requested mode opens.
            Clients = NewClients;
            // Modes 0 to 5 and 7 open the matching controller or window through the dispatcher.
            // Mode 6, and any value outside 0 to 7, does nothing.
            switch (e.Mode)
            {
                case 0://学生选择了单选  
                    Invoke(ChoiceController.EnterSingle);
                    break;
                case 1://学生选择了多选    
                    Invoke(ChoiceController.EnterMulti);
                    break;
                case 2://学生选择了判断
                    Invoke(ChoiceController.EnterJudge);
                    break;
                case 3://学生选择抢答
                    Invoke(QuickController.Enter);
                    break;
                case 4://学生选择点人
                    Invoke(() =>
                    {
                        // Random picking needs a selected class. If none is selected, IsQuizReady
                        // requests class info and the window stays closed.
                        if (QuizStates.IsQuizReady() != QuizStatusCode.Ok)
                            return;
                        QuizWindowManager.Show<RandomWindow>();
                    });
                    break;
                case 5://学生选择报数
                    Invoke(() =>
                    {
                        // The report window is shown only when a class is selected, using the same
                        // check as random picking.
                        if (QuizStates.IsQuizReady() != QuizStatusCode.Ok)
                            return;
                        QuizWindowManager.Show<ReportWindow>();
                    });
                    break;
                case 6:
                    break;
                case 7:
                    Invoke(AssessController.Enter);
                    break;

            }
        }
        private void ReceivedAnswer(ReceiveStudentAnswersMessage message)
        {
            // Returns when the container's provider is not a VirtualQuizProvider.
            if (!(Composition.Container.Current.Get<IQuizProvider>() is VirtualQuizProvider provider)) return;

            // Answers whose id is not in the current roster are dropped, including any that arrive
            // before class info does.
            var name = GetStudentName(message.Id);
            if (name == null)
                return;

            var client = new QuizClient()
            {
                Id = message.Id,
                UserName = name
            };

            // Mode 3 is treated as a quick-response press and raised with a fixed 0.1 value. Other
            // modes raise a quiz answer with the index converted to a string, so index 2 is passed
            // as "2".
            if (message.Mode == 3)//抢答
            {
                OnReceivedQuickEvent(new ReceivedQuickEventArgs(client, 0.1));
            }
            else
            {
                OnReceivedQuizAnswerEvent(new ReceivedQuizAnswerEventArgs(client, message.Answer, message.Index.ToString()));
                
            }
        }

        private void ReceivedQuitMessage(ReceiveQuitMessage e)
        {
            // Closes the channel first, then shuts down the whole WPF application.
            QuizCommunication.Close();
            Application.Current.Shutdown();
        }

        /// <summary>
        /// Ids are matched ignoring case; returns null when no student matches, as before any class
        /// info message has set _students.
        /// </summary>
        private static string GetStudentName(string id)
        {
            foreach (var student in _students)
            {
                if (student.Id.Equals(id, StringComparison.OrdinalIgnoreCase))
                {
                    return student.Name;
                }
            }
            return null;
        }

        // 回到界面线程
        private static void Invoke(Action action)
        {
            // BeginInvoke queues the action and returns immediately. Handlers therefore run later,
            // in queue order, and the receiving thread does not wait for them.
            Application.Current.Dispatcher.BeginInvoke(action);
        }

        private static void Send(QuizMessage message)
        {
            QuizCommunication.SendMessage(message);
        }

        private static void Register<T>(EventHandler<T> callback) where T : QuizMessage
        {
            // The constraint on T allows only QuizMessage types to be registered.
            QuizCommunication.Register(callback);
        }
        #endregion
    }

}
