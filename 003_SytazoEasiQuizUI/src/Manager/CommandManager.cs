/*
 * Receives protocol messages from the class side and the mobile side and turns each into quiz
 * actions. It stores roster and group data, starts and stops quiz modes through the shared
 * IQuizServiceManager, and opens or closes quiz windows. Roster and group messages only update
 * QuizStateManager, and later start messages copy those lists into the services with SetupClient
 * and SetupClassGroups. Student answers collected by the services go back out through
 * CommandContainer.Send as push messages. Window work is posted to the WPF dispatcher through
 * Invoke.
 */
using Sytazo.Composition;
using EasiQuiz.Protocol.Messages;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using Sytazo.EasiQuiz.UI.Models_;
using Sytazo.Quiz;
using Log = Sytazo.IO.Log;

namespace Sytazo.EasiQuiz.UI.Manager
{
    public class CommandManager
    {
        /// <summary>
        /// Resolved from the container on every access rather than cached, so each call uses
        /// whatever instance Container.Current returns at that moment.
        /// </summary>
        private static IQuizServiceManager QuizServiceManager => Container.Current.Get<IQuizServiceManager>();

        /// <summary>
        /// Ids of students whose competition answer has already been forwarded. Only each student's
        /// first answer in a competition is sent, and the list is cleared on both start and stop.
        /// </summary>
        private readonly List<string> _answeredEasiClassCompetitionStudentId = new List<string>();

        /// <summary>
        /// 题库测验时，本次测验的测验题型&测验题量
        /// </summary>
        private List<TestPaperAnswerModel> _testPaperQuestions = new List<TestPaperAnswerModel>();

        public CommandManager()
        {
            // Handlers are registered now and again on every client change, because registration
            // goes through the current client. Regist returns early while there is no client.
            QuizCommunication.ClientChanged += (s, e) =>
            {
                Regist();
            };

            Regist();
        }

        private void Regist()
        {
            if (QuizCommunication.Client == null)
            {
                return;
            }

            // 收到知板班级学生信息
            Register<ReceiveClassInfoMessage>((s, e) => ReceivedClassInfo(e));

            // 收到知板进入课堂小测的消息
            Register<ReceiveOrderToEnterModeMessage>((s, e) => ReceivedOrdertoEnterMode(e));

            // 收到知板退出消息
            Register<ReceiveQuitMessage>((s, e) => Invoke(() => ReceivedQuitMessage(e)));
            // A user log-out only closes the current quiz window, posted to the dispatcher. This
            // handler does not close the connection or exit the services.
            Register<ReceiveUserLogOutMessage>((s, e) => Invoke(QuizWindowManager.Close));

            // token 通知
            Register<ReceiveUserLogInMessage>((s, e) => SetUserToken(e));

            // 收到知板班级分组信息集合
            Register<ReceivedGroupInfoMessage>((sender, args) => ReceivedGroupInfo(args));

            // 告诉hsquiz学生进入分组
            Register<ReceiveStartGroupingMessage>((sender, args) => StartGrouping(args));
            Register<ReceiveStopGroupingMessage>((sender, args) => StopGrouping(args));

            //收到手机端开始答题消息
            Register<MobileStartAnswer>((s, e) => MobileStartAnswer(e));

            //收到手机端重新一键抢答
            Register<MobileReQuick>((s, e) => MobileReQuick(e));

            //收到手机端重新随机
            Register<MobileReRandom>((s, e) => MobileReRandom(e));

            //收到手机端停止答题消息
            Register<MobileStopAnswer>((s, e) => MobileStopAnswer(e));

            //收到手机端提交选择题答案
            Register<MobileSetAnswer>((s, e) => MobileSetAnswer(e));

            //开启EC课堂测验
            Register<RequestStartEasiClassTest>(RequestStartEasiClassTest);
            Register<RequestStopEasiClassTest>(RequestStopEasiClassTest);

            //开启EC课堂竞赛
            Register<RequestStartEasiClassCompetition>(RequestStartEasiClassCompetition);
            Register<RequestStopEasiClassCompetition>(RequestStopEasiClassCompetition);
        }

        /// <summary>
        /// 结束EC课堂竞赛
        /// </summary>
        private void RequestStopEasiClassCompetition(object sender, RequestStopEasiClassCompetition e)
        {
            // Unlike the start handler, this does not check CurrentMode. It stops whatever
            // QuestionType the last competition start recorded in QuizStateManager.
            _answeredEasiClassCompetitionStudentId.Clear();

            // 将HS竞赛/测验服务的接收答案事件Clear
            QuizServiceManager.HsQuizService.OnReceivedAnswer(null);

            //终止HSQuiz的竞赛/测验
            QuizServiceManager.HsQuizService.StopMode(QuizStateManager.QuestionType);
        }

        /// <summary>
        /// 开始EC课堂竞赛
        /// </summary>
        private void RequestStartEasiClassCompetition(object sender, RequestStartEasiClassCompetition message)
        {
            // Competitions run only over the HS service. In any other mode the request is ignored,
            // and nothing is started or subscribed.
            if (QuizServiceManager.CurrentMode != Mode.HsQuiz)
            {
                return;
            }

            // The latest roster and groups, stored earlier by ReceivedClassInfo and
            // ReceivedGroupInfo, are pushed into both services before the mode starts.
            QuizServiceManager.SetupClient(QuizStateManager.NewClients);
            QuizServiceManager.SetupClassGroups(QuizStateManager.NewClassGroupsInfo);

            //设置模式
            QuizStateManager.QuestionType = (QuizType)message.QuestionType;
            // Cleared again on start so that ids left from a competition that never got a stop
            // message do not suppress new answers.
            _answeredEasiClassCompetitionStudentId.Clear();

            //订阅接收学生竞赛答案事件
            QuizServiceManager.HsQuizService.OnReceivedAnswer(OnReceivedStudentCompetitionAnswer);

            //使用HsQuiz开始竞赛/测验
            QuizServiceManager.HsQuizService.StartMode((QuizType)message.QuestionType);

            //记录下发时间
            QuizStateManager.QuestionStartTime = DateTime.Now;
        }

        #region 接收EC课堂竞赛学生答案

        /// <summary>
        /// Forwards one answer per student. The question index is a 1-based number string sent
        /// 0-based, and UsedTime is the milliseconds since QuestionStartTime, truncated to int. For
        /// example, index "2" answered 2.5 s after the start sends QuestionOrder 1 and UsedTime
        /// 2500.
        /// </summary>
        private void OnReceivedStudentCompetitionAnswer(ReceivedQuizAnswerEventArgs args)
        {
            //学生竞赛时，只获取每个学生的第一次答案
            if (_answeredEasiClassCompetitionStudentId.Contains(args.Client.Id))
            {
                return;
            }

            //记录自身应答学生
            _answeredEasiClassCompetitionStudentId.Add(args.Client.Id);
            var elapsedTime = DateTime.Now - QuizStateManager.QuestionStartTime;
            //向知板回答学生答案
            CommandContainer.Send(new PushStudentCompetitionAnswer()
            {
                UserId = args.Client.Id,
                Answer = new CompetitionAnswer()
                {
                    Answer = args.Answer,
                    QuestionOrder = int.Parse(args.QuestionIndex) - 1,
                },
                UsedTime = (int)elapsedTime.TotalMilliseconds,
            });
        }

        #endregion

        #region EC课堂测验相关

        /// <summary>
        /// Detaches the answer handler from both services through the manager, then stops the test
        /// paper, which the manager forwards only in HsQuiz mode.
        /// </summary>
        private void RequestStopEasiClassTest(object sender, RequestStopEasiClassTest e)
        {
            //将EQ的答案事件Clear
            QuizServiceManager.OnReceivedAnswer(null);

            // 题库测验
            QuizServiceManager.StopTestPaper();
        }

        private void RequestStartEasiClassTest(object sender, RequestStartEasiClassTest message)
        {
            // Like a competition start, a test paper request is ignored outside HsQuiz mode.
            if (QuizServiceManager.CurrentMode != Mode.HsQuiz)
            {
                return;
            }

            QuizServiceManager.SetupClient(QuizStateManager.NewClients);
            QuizServiceManager.SetupClassGroups(QuizStateManager.NewClassGroupsInfo);

            //设置模式
            QuizStateManager.QuestionType = QuizType.TestPaper;

            // A fresh list replaces the previous one for each test. OnReceivedStudentTestAnswer
            // reads it, in the order the message lists the sections, to turn section-relative
            // indices into flat question positions.
            _testPaperQuestions = new List<TestPaperAnswerModel>();
            foreach (var test in message.Questions)
            {
                _testPaperQuestions.Add(new TestPaperAnswerModel(test.QuestionNum, (QuizType)test.QuestionType));
            }

            // The answer handler is attached only when StartTestPaper returns true. The manager
            // returns true in HsQuiz mode, which is the only mode that reaches this line.
            if (QuizServiceManager.StartTestPaper(_testPaperQuestions))
            {
                //订阅答案回调
                QuizServiceManager.OnReceivedAnswer(OnReceivedStudentTestAnswer);
            }
        }

        #region 接收EC课堂测验学生答案

        /// <summary>
        /// Converts a "section:child" index into a flat 1-based number by adding the question
        /// counts of all earlier sections, then sends it 0-based. With sections of 3 and 5
        /// questions, "2:4" gives 3 + 4 = 7 and QuestionOrder 6.
        /// </summary>
        private void OnReceivedStudentTestAnswer(ReceivedQuizAnswerEventArgs args)
        {
            var questionNumber = 0;
            try
            {
                // An index without a colon leaves questionNumber at 0, so the answer is still
                // sent, with QuestionOrder -1.
                if (args.QuestionIndex.Contains(":"))
                {
                    var indexs = args.QuestionIndex.Split(':').ToList();
                    // If either part fails to parse, the answer is dropped without logging.
                    if (!int.TryParse(indexs[0], out var indexId))
                    {
                        return;
                    }

                    if (!int.TryParse(indexs[1], out var childId))
                    {
                        return;
                    }

                    // A section number past the end of _testPaperQuestions makes the indexer
                    // throw, and the catch below logs it instead of sending anything.
                    for (var i = 0; i < indexId - 1; i++)
                    {
                        questionNumber += _testPaperQuestions[i].QuestionNum;
                    }

                    questionNumber += childId;
                }
                //向知板回答学生答案
                CommandContainer.Send(new PushStudentTestAnswer()
                {
                    UserId = args.Client.Id,
                    Answer = new TestAnswer()
                    {
                        Answer = args.Answer,
                        QuestionOrder = questionNumber - 1,
                    }
                });
            }
            catch (Exception ex)
            {
                Log.Error("获取竞赛测验学生答题编号失败", ex);
            }
        }

        #endregion EC课堂测验数据反馈

        #endregion EC课堂测验相关

        //收到手机端提交选择题答案
        private void MobileSetAnswer(MobileSetAnswer message)
        {
            //加入手机回答数据队列
            QuizStateManager.MobileAnswers.Add(message);
        }

        //收到手机端停止答题消息
        private void MobileStopAnswer(MobileStopAnswer message)
        {
            // Modes 0 to 2 are choice or judgement questions, 3 is quick answer and 4 is random
            // pick. Any other value does nothing.
            switch (message.Mode)
            {
                //选择判断,完成答题
                case 0:
                case 1:
                case 2:
                    Invoke(ChoiceController.CompleteAnswer);
                    break;

                //一键抢答，关闭窗口
                case 3:
                    // The window type is checked on the calling thread, while the close and the
                    // reset of CurrentWindow run later on the UI thread. Nothing is closed if
                    // another window type is current.
                    if (QuizWindowManager.CurrentWindow is QuickWindow quickWindow)
                    {
                        Invoke(() =>
                        {
                            quickWindow.Close();
                            // Cleared so that QuizWindowManager no longer points at the closed
                            // window.
                            QuizWindowManager.CurrentWindow = null;
                        });
                    }
                    break;

                //随机
                case 4:
                    if (QuizWindowManager.CurrentWindow is RandomWindow randomWindow)
                    {
                        Invoke(() =>
                        {
                            randomWindow.Close();
                            QuizWindowManager.CurrentWindow = null;
                        });
                    }
                    break;
            }
        }

        //收到手机端重新随机消息
        private void MobileReRandom(MobileReRandom message)
        {
            // The whole check runs on the dispatcher. The roster and groups are refreshed before
            // the restart so the new draw uses the latest students, and nothing happens unless a
            // RandomWindow is current.
            Invoke(() =>
            {
                if (QuizWindowManager.CurrentWindow is RandomWindow randomWindow)
                {
                    QuizServiceManager.SetupClient(QuizStateManager.NewClients);
                    QuizServiceManager.SetupClassGroups(QuizStateManager.NewClassGroupsInfo);
                    // Passing null sender and args reuses the button handler as if the button had
                    // been clicked.
                    randomWindow.StartRandomButton_OnClick(null, null);
                }
            });
        }

        //收到手机端重新一键抢答
        private void MobileReQuick(MobileReQuick message)
        {
            Invoke(() =>
            {
                if (QuizWindowManager.CurrentWindow is QuickWindow quickWindow)
                {
                    // Restarts only when a QuickWindow is current. Unlike the re-random path, it
                    // does not refresh the roster first.
                    quickWindow.StartQuickButton_OnClick(null, null);
                }
            });
        }

        //收到手机端开始答题消息
        private void MobileStartAnswer(MobileStartAnswer message)
        {
            // The async lambda runs as a fire-and-forget action on the dispatcher. After each
            // await, the rest continues on the UI thread, and the caller is not told when it
            // finishes.
            Invoke(async () =>
            {
                if (message == null)
                {
                    return;
                }

                QuizServiceManager.SetupClient(QuizStateManager.NewClients);
                QuizServiceManager.SetupClassGroups(QuizStateManager.NewClassGroupsInfo);

                //记录显示图片
                if (!string.IsNullOrEmpty(message.Url))
                {
                    // An empty Url keeps the previous ImageUrl instead of clearing it.
                    QuizStateManager.ImageUrl = message.Url;
                }

                //记录答题模式
                QuizStateManager.QuestionType = (QuizType)message.Mode;

                switch (message.Mode)
                {
                    //选择判断
                    case 0:
                    case 1:
                    case 2:
                        QuizWindowManager.Close();
                        await Task.Delay(300);
                        ChoiceController.ShowAnsweringWindow(message.Num, message.Time, (QuizType)message.Mode);
                        break;

                    //一键抢答
                    case 3:
                        QuizWindowManager.Close();
                        await Task.Delay(300);
                        QuickController.Enter();
                        break;

                    //随机
                    case 4:
                        //重新随机
                        if (message.ReRandom == 1 && QuizWindowManager.CurrentWindow is RandomWindow randomWindow)
                        {
                            // With ReRandom 1 and a RandomWindow already open, that window is
                            // reused with the new count instead of being closed, and the method
                            // stops here.
                            randomWindow.RandomCount = message.UserNum;
                            randomWindow.StartRandomButton_OnClick(null, null);
                            break;
                        }

                        // Reached for a first draw, or for ReRandom 1 when no RandomWindow is
                        // open. In that second case the window is closed and nothing new is shown.
                        QuizWindowManager.Close();
                        await Task.Delay(400);
                        //首次随机
                        if (message.ReRandom == 0)
                        {
                            var newRandomWindow = new RandomWindow()
                            {
                                RandomCount = message.UserNum,
                                IsMobileStart = true
                            };

                            // The EasiClass service enters mixed-random report mode before the
                            // window draws. The manager forwards only Report and MixRanReport.
                            Container.Current.Get<IQuizServiceManager>().EnterMode(QuizType.MixRanReport);

                            // The requested count is kept in QuizStateManager as well as on the
                            // window.
                            QuizStateManager.ReRandomNum = message.UserNum;
                            newRandomWindow.Topmost = true;
                            QuizWindowManager.CurrentWindow = newRandomWindow;

                            // The first draw starts before ShowDialog, which then holds this
                            // continuation in a modal loop until the window closes.
                            newRandomWindow.StartRandomButton_OnClick(null, null);
                            newRandomWindow.ShowDialog();
                        }

                        break;
                }
            });
        }

        private void ReceivedClassInfo(ReceiveClassInfoMessage e)
        {
            // A null or empty student list leaves the class id, class name and roster unchanged.
            if (e.Students == null || e.Students.Count == 0)
            {
                return;
            }

            QuizStateManager.ClassUid = e.ClassUid;
            QuizStateManager.ClassName = e.ClassName;
            // The new roster reaches the services only when a later start handler calls
            // SetupClient.
            var newClients = new List<QuizClient>();

            foreach (var student in e.Students)
            {
                // Students missing an id or a name are logged and left out. The rest are kept in
                // message order.
                if (string.IsNullOrEmpty(student.Id) || string.IsNullOrEmpty(student.Name))
                {
                    Log.Error("EasiClass Send The Student Information : Id:" + student.Id + " Name:" +
                              student.Name + ", not up to the mustard !");
                    continue;
                }
                newClients.Add(new QuizClient(student.Id, student.Name));
            }

            //记录最新学生
            QuizStateManager.NewClients = newClients;
        }

        //收到知板进入课堂小测的消息
        private void ReceivedOrdertoEnterMode(ReceiveOrderToEnterModeMessage e)
        {
            #region 原代码

            // The close is only queued, while the roster setup and state updates below run at once
            // on the current thread. The mode's window opens through later dispatcher calls, so it
            // comes after the close.
            Invoke(QuizWindowManager.Close);

            QuizServiceManager.SetupClient(QuizStateManager.NewClients);
            QuizServiceManager.SetupClassGroups(QuizStateManager.NewClassGroupsInfo);

            // LocalUrl is used here, not Url. An empty value keeps the previous ImageUrl.
            if (!string.IsNullOrEmpty(e.LocalUrl))
            {
                QuizStateManager.ImageUrl = e.LocalUrl;
            }

            QuizStateManager.QuestionType = (QuizType)e.Mode;

            // Values with no case, such as 6, only update QuestionType and open nothing.
            switch (e.Mode)
            {
                //单选题
                case 0:
                    Invoke(ChoiceController.EnterSingle);
                    break;

                //多选题
                case 1:
                    Invoke(ChoiceController.EnterMulti);
                    break;

                //判断题
                case 2:
                    Invoke(ChoiceController.EnterJudge);
                    break;

                //一键抢答
                case 3:
                    Invoke(QuickController.Enter);
                    break;

                //随机选人
                case 4:
                    Invoke(() => { QuizWindowManager.Show<RandomWindow>(false); });
                    break;

                //混合随机报表
                case 5:
                    Invoke(() => { QuizWindowManager.Show<ReportWindow>(false); });
                    break;
                // AB卷测验
                case 7:
                    Invoke(AssessController.Enter);
                    break;

                case 8:
                    Invoke(ChoiceController.EnterTestData);
                    break;
            }

            #endregion 原代码
        }

        //收到知板退出知板
        private void ReceivedQuitMessage(ReceiveQuitMessage e)
        {
            // Services are shut down before the connection closes and the application ends. The
            // handler is posted to the dispatcher because Application.Shutdown must run on the
            // thread that owns the Application.
            QuizServiceManager.Exit();

            //关闭连接 释放资源
            QuizCommunication.Close();

            System.Windows.Application.Current.Shutdown();
        }

        private void SetUserToken(ReceiveUserLogInMessage message)
        {
            // Overwrites the token on the container's shared UserInfo with whatever value arrives.
            Container.Current.Get<UserInfo>().Token = message.Token;
        }

        #region 班级组信息

        private void ReceivedGroupInfo(ReceivedGroupInfoMessage e)
        {
            // A null group list keeps the previous group data, while an empty list replaces it
            // with an empty one.
            if (e.Groups == null)
            {
                return;
            }

            // 清空已有的班级组信息，获取新的
            var newGroupInfos = new List<GroupInfo>();

            foreach (var group in e.Groups)
            {
                // Groups without an id are logged and skipped. Groups with a null member list are
                // skipped without logging.
                if (string.IsNullOrEmpty(group.Id))
                {
                    Log.Error("EasiClass Send The Group Information Id is Empty!!");
                    continue;
                }
                if (group.GroupMember == null)
                {
                    continue;
                }

                var students = new List<Students>();
                foreach (var student in group.GroupMember)
                {
                    if (string.IsNullOrEmpty(student.Id) || string.IsNullOrEmpty(student.Name))
                    {
                        Log.Error("EasiClass Send The Student Information : Id:" + student.Id + " Name:" +
                            student.Name + ", not up to the mustard !");
                        continue;
                    }
                    students.Add(new Students { Id = student.Id, Name = student.Name });
                }

                // A group whose members were all invalid is still kept, with an empty member list.
                newGroupInfos.Add(new GroupInfo
                    {
                        Id = group.Id,
                        GroupName = group.GroupName,
                        GroupMember = students,
                    }
                );
            }

            //记录最新班级组信息
            QuizStateManager.NewClassGroupsInfo = newGroupInfos;
        }

        #endregion 班级组信息

        #region 班级分组

        /// <summary>
        /// 向学生发送班级分组标记.
        /// </summary>
        /// <param name="e">知板回配置指示（开始、取消）.</param>
        private void StartGrouping(ReceiveStartGroupingMessage e)
        {
            var easiQuizProvider = Container.Current.Get<IQuizServiceManager>();
            // Joining groups works only through the HS service. In other modes the request is only
            // logged.
            if (easiQuizProvider.CurrentMode == Mode.HsQuiz)
            {
                //更新班级人员集合
                QuizServiceManager.SetupClient(QuizStateManager.NewClients);
                QuizServiceManager.SetupClassGroups(QuizStateManager.NewClassGroupsInfo);

                //设置HsQuizService接收答案事件
                easiQuizProvider.HsQuizService.OnReceivedAnswer(
                    args =>
                    {
                        // Each student's answer is read as a group number, and both it and the
                        // client id must be integers. For client "1024" answering "3", a join
                        // message with Id 1024 and GroupNo 3 is sent; non-numeric values are
                        // dropped.
                        if (int.TryParse(args.Client.Id, out int id) && int.TryParse(args.Answer, out int groupNo))
                        {
                            CommandContainer.Send(new StudentJoinGroupMessage
                            {
                                Id = id,
                                GroupNo = groupNo,
                            });
                        }
                    }
                );

                //启动相应HSQuiz模式
                easiQuizProvider.HsQuizService.StartMode(QuizType.GroupSliceDefault);
            }
            else
            {
                Log.Error("EasiClass let students to join in group,but now the EasiQuiz is not HsQuiz mode,so there must be some error");
            }
        }

        /// <summary>
        /// 向学生停止班级分组标记.
        /// </summary>
        /// <param name="e">知板回配置指示（开始、取消）.</param>
        private void StopGrouping(ReceiveStopGroupingMessage e)
        {
            var easiQuizProvider = Container.Current.Get<IQuizServiceManager>();
            // Does nothing outside HsQuiz mode. In HsQuiz mode the join handler is detached before
            // the mode stops, so no further answers are forwarded.
            if (easiQuizProvider.CurrentMode == Mode.HsQuiz)
            {
                // 将HsQuizService answer事件Clear
                easiQuizProvider.HsQuizService.OnReceivedAnswer(null);

                easiQuizProvider.HsQuizService.StopMode(QuizType.GroupSliceDefault);
            }
        }

        #endregion 班级分组

        private static void Invoke(Action action)
        {
            // InvokeAsync queues the action on the UI dispatcher and returns without waiting, so
            // callers continue before the action runs.
            Application.Current.Dispatcher.InvokeAsync(action);
        }

        private static void Register<T>(EventHandler<T> callback)
            where T : QuizMessage
        {
            // Constrains every registered handler to a QuizMessage subtype. Regist goes through
            // this for each message.
            QuizCommunication.Register(callback);
        }
    }
}
