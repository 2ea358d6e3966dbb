/*
 * Sets up the quiz module at startup and reacts when the answer-device dongle is plugged in or
 * pulled out. Initialize builds the quiz service manager and the reporters, registers them in the
 * shared container, and hooks the USB state event. Plugging the dongle in closes the open quiz
 * window and restarts the receiver service. RestartHsQuizService then keeps retrying on a timer
 * until QuizConnected reports the service ready. Pulling it out stops that timer, exits the
 * service and drops to stand-alone mode. QuizStateManager.IsQuizReady is the flag shared between
 * the connection callback and the retry timer.
 */
using Sytazo.Composition;
using Sytazo.EasiNote.Utils;
using Sytazo.IO;
using EasiQuiz.Protocol.Messages;
using System;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Threading;
using Sytazo.EasiQuiz.Business;
using Sytazo.EasiQuiz.UI.Manager;
using Sytazo.EasiQuiz.UI.Models_;

namespace Sytazo.EasiQuiz.UI
{
    [Module]
    public class QuizModule : IModule
    {
        /// <summary>
        /// Holds only the most recent retry timer, the one that removing the dongle stops; earlier
        /// timers stop themselves.
        /// </summary>
        private DispatcherTimer _timer;
        public void Initialize()
        {
            var quizServiceManager = new QuizServiceManager();
            //连接状态处理
            quizServiceManager.HsQuizService.OnBusinessConnection(QuizConnected );			
			Container.Current.Set<IQuizServiceManager>(quizServiceManager);
            quizServiceManager.Init();
            // 本地抢答
            var localQuizReporter = new LocalQuizReporter();
            Container.Current.Set<ILocalQuizReporter>(localQuizReporter);
            // 平台聚合
            // 班级记录服务
            var easiCareQuizReporter = new EasiCareQuizReporter();
            Container.Current.Set<IEasiCareQuizReporter>(easiCareQuizReporter);
            // The combined reporter wraps the same local and EasiCare instances registered above,
            // so code that resolves either directly works on the same objects.
            Container.Current.Set<Business.IQuizReporter>(new EasiNoteQuizReporter(localQuizReporter, easiCareQuizReporter));
            Container.Current.Set<global::Sytazo.Quiz.IQuizManager>(new global::Sytazo.Quiz.QuizManagerBase());
            Container.Current.Set<IEasiClassReporter>(new EasiClassReporter());
            Container.Current.Set(new UserInfo());
            Container.Current.Set(new CommandManager());
            // 课堂报告: a reported round, sign-in or assessment marks the session answered.
            Container.Current.Get<Sytazo.EventAggregator.EventAggregator>().Subscribe(UIMessage.QuizReported, (s, e) => ChoiceController.IsAnswered = true);
            // Only events carrying the quiz dongle's IDs are acted on.
            UsbKeyer.OnUniversalConnectStateChanged += UsbKeyerOnOnUniversalConnectStateChanged;
            SetAlignment();
        }
		
/// <summary>
        /// 连接状态改变的事件
        /// </summary>
        /// <param name="isConnect"></param>
        private void QuizConnected(bool isConnect)
        {
            // On disconnect only the flag is cleared; mode and group messages change only here on
            // connect, or when the dongle is removed.
            QuizStateManager.IsQuizReady = isConnect;
            if (isConnect)
            {
                var quizServiceManager = Container.Current.Get<IQuizServiceManager>();
                quizServiceManager.CurrentMode = Mode.GroupQuiz;
                CommandContainer.Send(new SendEnterGroupModeMessage());
            }
        }


        private async void UsbKeyerOnOnUniversalConnectStateChanged(object sender, UsbStateChangedEventArgs e)
        {
            string pid, vid;
            // Events whose device path cannot be parsed into IDs are ignored.
            if (!e.TryParse(out pid, out vid))
            {
                return;
            }
            if (!string.Equals(pid, "E010", StringComparison.OrdinalIgnoreCase) || !string.Equals(vid, "5857", StringComparison.OrdinalIgnoreCase))
            {
                return;
            }
            // InvokeAsync with an async lambda yields an operation whose result is the lambda's
            // task. This await therefore finishes when the lambda reaches its first await, not
            // when the restart is done.
            await Application.Current.Dispatcher.InvokeAsync(
                async () =>
                {
                    if (e.IsConnect)
                    {
                        //在加密狗插入前让窗体关闭（从这里更新窗体，EasiQuiz就可以不用改动UI了）
                        if (QuizWindowManager.CurrentWindow != null && QuizWindowManager.CurrentWindow.Name != "TheQuizResultWindow")
                        {
                            QuizWindowManager.Close();
                        }
                        var quizServiceManager = Container.Current.Get<IQuizServiceManager>();
                        // Waits one second, initializes once, then hands over to the timed
                        // retries.
                        await Task.Delay(1000);
                        quizServiceManager.HsQuizService.Init(); 
                        RestartHsQuizService();
                    }
                    else
                    {
                        //在加密狗拔出前让窗体关闭（从这里更新窗体，EasiQuiz就可以不用改动UI了）
                        if (QuizWindowManager.CurrentWindow != null && QuizWindowManager.CurrentWindow.Name != "TheQuizResultWindow")
                        {
                            QuizWindowManager.Close();
                        }
                        // A retry still running stops with the receiver.
                        _timer?.Stop();
                        Container.Current.Get<IQuizServiceManager>().HsQuizService.Exit();
                        var quizServiceManager = Container.Current.Get<IQuizServiceManager>();
                        // Stand-alone mode and the exit message mirror the group mode and enter
                        // message that QuizConnected sets on connect.
                        quizServiceManager.CurrentMode = Mode.StandAlone;
                        CommandContainer.Send(new SendExitGroupModeMessage());
                    }
                });
        }
        /// <summary>
        /// 重启Quiz关掉定时器，3s后再试（timesmax为3次）
        /// 
        /// </summary>
        private void RestartHsQuizService()
        {
            // If the immediate Init already made the service ready, no timer is started.
            if (QuizStateManager.IsQuizReady)
                return;
            _timer = new DispatcherTimer()
            {
                Interval =  TimeSpan.FromSeconds(3)
            };
            var times = 0;
            // Trace: times starts at 0, and ticks one to four each call Init and raise it to 4.
            // The fifth tick, about 15 seconds in, finds times above 3, sends the init error and
            // stops, so Init runs up to four more times after the first.
            _timer.Tick += ((sender, eventArgs) =>
            {
                // The timer also stops quietly as soon as the service reports ready. Each timer
                // stops itself, not the one a later insertion started.
                if (QuizStateManager.IsQuizReady || times > 3)
                {
                    if (times > 3)
                    {
                        CommandContainer.Send(new QuizErrorMessage { Code = CommandContainer.QuizInitError });
                        Log.Error("[HSQuiz Init]Have Try three Times,But Still Error!");
                    }
                    ((DispatcherTimer)sender).Stop();
                    return;
                }
                Container.Current.Get<IQuizServiceManager>().HsQuizService.Init();
                times  += 1;

            });
            _timer.Start();
        }
        /// <summary>
        /// 将菜单弹出对齐方式改为左对齐
        /// </summary>
        private static void SetAlignment()
        {
            try
            {
                // Acts only when the system drops menus right-aligned, and clears the private
                // static field behind the property by reflection. If the field is missing or
                // cannot be set, the exception is swallowed and menus keep the system alignment.
                if (SystemParameters.MenuDropAlignment)

                {
                    FieldInfo field = typeof(SystemParameters).GetField("_menuDropAlignment",
                    System.Reflection.BindingFlags.NonPublic |
                    System.Reflection.BindingFlags.Static);


                    field.SetValue(null, false);

                }

            }
            catch (Exception)
            {
             

            }
        }
        #region 重构IsConnect成isQuizReady
        /// <summary>
        /// 判断狗是否插入的方法，但是EasiQuiz好像有其他方法检查狗是否插入，所以另起一个名字，就不替换EasiQuiz的IsConnect判断了
        /// </summary>
        /// <returns></returns>
        public static bool TrySearchBase()
        {
            // Scans each device path from WindowsAPI, logging each one, and returns true at the
            // first path that parses to the quiz dongle's IDs.
            var windowsApi = new WindowsAPI();
            foreach (var usbAddress in windowsApi.UsBMethod())
            {
                Log.Info("[QuizModule] UsbAddress : " + usbAddress);
                string pid, vid;
                if (!TryParse(usbAddress, out pid, out vid))
                {
                    continue;
                }
                Log.Info("[QuizModule] Parse get pid : " + pid + " vid : " + vid);
                if (IsQuizDevice(pid, vid))
                {
                    return true;
                }
            }
            Log.Info("[QuizModule] TrySerachBase Failed,No Quiz Find");
            return false;
        }

        private static bool TryParse(string devicePathName,out string pid, out string vid)
        {
            // vid is the shortest run of word characters before &PID_, and pid runs up to the next
            // # or &. The input is upper-cased first, so "...#vid_1a2b&pid_3c4d#..." gives vid
            // 1A2B and pid 3C4D.
            var reg = new Regex(@"VID_(?'vid'[\w]+?)&PID_(?'pid'[^#&]+)");
            var match = reg.Match(devicePathName.ToUpperInvariant());
            if (match.Success)
            {
                pid = match.Groups["pid"].Value;
                vid = match.Groups["vid"].Value;
                return true;
            }
            pid = "";
            vid = "";
            return false;
        }
        private static bool IsQuizDevice(string pid, string vid)
        {
            // True only for this exact pair.
            if (string.Equals(pid, "E010", StringComparison.OrdinalIgnoreCase) &&
                string.Equals(vid, "5857", StringComparison.OrdinalIgnoreCase))
            {
                return true;
            }
            return false;
        }
        #endregion
    }
}
