/*
 * Runs a first-to-respond round. The start button launches the hammer animation and sound, starts
 * a timer that replays the hammer sound every 0.88 s, and switches the quiz service into Qiang
 * mode. ReceiveQuick, registered with the service when the window loads, handles a response: it
 * stops the timer and animations, plays the closing sound, sends the responding student and shows
 * the result panel. _isQuicked blocks further responses until the next start. Unloading stops the
 * mode, clears the callback and releases the player. Closing stops the timer and sends a study
 * report with the student and elapsed time.
 */
using System;
using System.Collections.Generic;

using System.IO;
using System.ComponentModel;
using System.Windows;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Threading;
using Sytazo.Composition;
using Sytazo.EasiQuiz.UI.Quiz;
using Sytazo.Quiz;
using Sytazo.Windows.Localization;
using EasiQuiz.Protocol.Messages;
using Sytazo.EasiQuiz.UI.EventReport_;
using Sytazo.EasiQuiz.UI.Manager;
using Container = Sytazo.Composition.Container;


namespace Sytazo.EasiQuiz.UI
{
    /// <summary>
    ///     抢答窗口
    /// </summary>
    public partial class QuickWindow : Window
    {
        /// <summary>
        ///     开始抢答动画
        /// </summary>
        private Storyboard _beginStoryboard;

        /// <summary>
        ///     左锤子抢答
        /// </summary>
        private Storyboard _grapLeftStoryboard;

        /// <summary>
        ///     左文字
        /// </summary>
        private Storyboard _grapText1Storyboard;

        /// <summary>
        ///     右文字
        /// </summary>
        private Storyboard _grapText2Storyboard;

        /// <summary>
        ///     抢答结束后
        /// </summary>
        private Storyboard _afterStoryboard;


        /// <summary>
        ///     声音播放器
        /// </summary>
        private MediaPlayer _player;

        #region 音频相关

        /// <summary>
        ///     锤子声音文件名
        /// </summary>
        private readonly string HammingAudio;

        /// <summary>
        ///     最后一次音乐音乐文件名
        /// </summary>
        private readonly string LastHammAudio;

        /// <summary>
        ///     定时器
        /// </summary>
        private readonly DispatcherTimer _timer;

        /// <summary>
        ///     秒数
        /// </summary>
        private double _second;

        /// <summary>
        ///     抢答服务
        /// </summary>       
        private IQuizServiceManager _quizServiceManager
        {
            get { return Container.Current.Get<IQuizServiceManager>(); }
        }

        #endregion

        #region BI相关属性

        /// <summary>
        ///     开始抢答时间
        /// </summary>
        private DateTime _startQuickTime;

        /// <summary>
        ///     被抢答的学生id
        /// </summary>
        private string _quickedStudentId;

        /// <summary>
        ///     已经抢答完成
        /// </summary>
        private bool _isQuicked;

        #endregion

        /// <summary>
        ///     是否是已经开始的抢答
        /// </summary>
        public bool IsMobileStart { get; set; }

        /// <summary>
        ///     构造函数
        /// </summary>
        public QuickWindow()
        {
            InitializeComponent();

            #region 根据分辨率调整显示大小

            if (SystemParameters.PrimaryScreenWidth > 3000)
            {
                QuickPanelScaleTransform.ScaleX = 1.5;
                QuickPanelScaleTransform.ScaleY = 1.5;
            }
            else if (SystemParameters.PrimaryScreenWidth < 1500)
            {
                QuickPanelScaleTransform.ScaleX = 0.67;
                QuickPanelScaleTransform.ScaleY = 0.67;
            }

            #endregion

            // Qiao mode, detected from either the service's current mode or the stored question
            // type, shows the divider and image-choice controls and uses a different prompt.
            if (Container.Current.Get<IQuizServiceManager>().CurrentMode == Mode.QiBao ||
                Manager.QuizStateManager.QuestionType == QuizType.QiBao)
            {
                LineBorder.Visibility = Visibility.Visible;
                ImageChoiceGird.Visibility = Visibility.Visible;
                NotifyText.Text = Lang.Get("Lang.Quizs.RushToPidAnswer");
            }

            _player = new MediaPlayer();
            // Both sounds are files under EQ.Path.SoundsPath and are reopened by path each time
            // they play.
            HammingAudio = Path.Combine(EQ.Path.SoundsPath, "Hamming.wav");
            LastHammAudio = Path.Combine(EQ.Path.SoundsPath, "LastHamm.wav");


            // Storyboards come from window resources by key. The as-cast yields null when a key is
            // missing, which is why every use goes through ?.
            _beginStoryboard = Resources["BeginGrapingStoryboard"] as Storyboard;
            _grapLeftStoryboard = Resources["GrapingStoryboard"] as Storyboard;
            _grapText1Storyboard = Resources["GrapingText1Storyboard"] as Storyboard;
            _grapText2Storyboard = Resources["GrapingText2Storyboard"] as Storyboard;
            _afterStoryboard = Resources["AfterGrapingStoryboard"] as Storyboard;

            Loaded += (s, e) =>
            {
                // When IsMobileStart is set, entering Qiang mode is skipped, but the response
                // callback is still registered.
                if (!IsMobileStart)
                {
                    _quizServiceManager.EnterMode(QuizType.Qiang);
                }
                // The callback is registered here and cleared with null on Unloaded, so no
                // responses reach this window after it unloads.
                _quizServiceManager.OnReceivedQuick(ReceiveQuick);
                _afterStoryboard?.Stop();
            };

            Unloaded += (s, e) =>
            {
                // Unloading stops the mode and drops the callback before releasing the player. The
                // player is set to null so the timer tick and the MediaEnded handler, which use ?.
                // or a null check, skip it afterwards.
                _quizServiceManager.StopMode(QuizType.Qiang);
                _quizServiceManager.OnReceivedQuick(null);
                if (_player != null)
                {
                    _player.Stop();
                    _player.Close();
                    _player = null;
                }
            };

            // The interval of 880 ms matches the 0.88 added to _second each tick, so _second
            // approximates elapsed seconds in 0.88 steps. For example, five ticks give 4.4,
            // reported as 4 by the int cast in ReceiveQuick.
            _timer = new DispatcherTimer {Interval = TimeSpan.FromMilliseconds(880)};
            _timer.Tick += (sender, args) =>
            {
                _second += 0.88;
                //每0.88秒播放一次
                _player?.Open(new Uri(HammingAudio));
                // Reopening the file on each tick restarts the hammer sound from its beginning
                // instead of letting it overlap.
                _player?.Play();
            };
            QuizHelper.SetQuestionImage(QuestionImage);
        }

        /// <summary>
        ///     接收到客户端抢答消息
        /// </summary>
        /// <param name="e">接收到抢答的参数</param>
        private void ReceiveQuick(ReceivedQuickEventArgs e)
        {
            //仅仅抢到第一个
            if (_isQuicked) return;

            //report
            EventReportServer.Report(new SendEventReportMessage
            {
                Key = "answer_success",
                PeoProperties = new EventProperties
                {
                    QuickAnswerTime = (int) _second
                }
            });

            // The id is stored so the closing report can name the responding student. _isQuicked
            // is set only at the end of the dispatcher block below, so the early-return guard
            // takes effect once that block has run.
            _quickedStudentId = e.Client.Id;
            var students = new List<global::EasiQuiz.Protocol.Messages.Students>
            {
                new global::EasiQuiz.Protocol.Messages.Students
                {
                    Id = e.Client.Id,
                    Name = e.Client.UserName
                }
            };
            // Sends a one-student list tagged with the Qiang mode number.
            CommandContainer.Send(new SendSelectedStudentsMessage
            {
                Mode = (int) QuizType.Qiang,
                Students = students
            });

            // Dispatcher.Invoke runs the UI changes on the application dispatcher and blocks this
            // callback until they finish.
            Application.Current.Dispatcher.Invoke(() =>
            {
                NotifyText.Visibility = Visibility.Collapsed;
                FinishGrapAnimation();
                _timer.Stop();
                // Reuses the same player: opening the last-hammer file replaces the looping hammer
                // sound the timer was replaying.
                _player.Open(new Uri(LastHammAudio));
                _player.MediaEnded -= Player_MediaEnded;
                _player.Play();
                // The result panel binds to a fresh QuickViewModel holding only the responder's
                // name. StartGrapAnimation clears it at the next start.
                QuickResultPanel.DataContext = new QuickViewModel
                {
                    Name = e.Client.UserName
                };
                QuickPanel.Visibility = Visibility.Collapsed;
                QuickResultPanel.Visibility = Visibility.Visible;
                Topmost = true;
                (Resources["ShowQuickResultStoryboard"] as Storyboard)?.Begin();
                _isQuicked = true;
            });
        }

        #region 控件事件

        /// <summary>
        ///     快速抢答按钮的事件处理
        /// </summary>
        /// <param name="sender">对象</param>
        /// <param name="e">路由时间数组</param>
        public void StartQuickButton_OnClick(object sender, RoutedEventArgs e)
        {
            EventReportServer.Report(new SendEventReportMessage
            {
                Key = "start_answer"
            });
            // The start time is the baseline for UsedTime in the closing study report.
            _startQuickTime = DateTime.Now;
            NotifyText.Visibility = Visibility.Visible;
            BottomTextBlock.Text = Lang.Get("Lang.Quizs.Rushing");
            // Disabling the button keeps a round from being restarted while one is running.
            StartQuickButton.IsEnabled = false;
            BottomTextBlock.Opacity = 0.6;

            QuickPanel.Visibility = Visibility.Visible;


            // The checkbox state is turned into a ChoiceResult value on the same control before
            // the round starts.
            ChoiceUserControl.Choice = ChoiceUserControl.IsChecked ? ChoiceResult.Y : ChoiceResult.N;


            StartGrapAnimation();


            _player.Open(new Uri(HammingAudio));
            _player.Play();

            _timer.Start();

            // Clearing the flag lets ReceiveQuick accept the first response of this new round.
            _isQuicked = false;

            _quizServiceManager.StartMode(QuizType.Qiang, 1);

            // When the image option is checked, the image URL stored in QuizStateManager is sent
            // once, after the mode has started.
            if (ChoiceUserControl.IsChecked)
            {
                CommandContainer.Send(new SendImageUrl()
                {
                    ImageUrl = Manager.QuizStateManager.ImageUrl
                });
            }
        }

        #endregion

        /// <summary>
        ///     播放器播放结束
        /// </summary>
        /// <param name="sender">对象</param>
        /// <param name="e">事件数组</param>
        private void Player_MediaEnded(object sender, EventArgs e)
        {
            // The player may already be null after Unloaded. Otherwise this rewinds to zero and
            // plays again, looping the current sound.
            if (_player != null)
            {
                _player.Position = TimeSpan.Zero;
                _player.Play();
            }
        }

        #region 动画处理

        /// <summary>
        ///     开始锤子动画
        /// </summary>
        private void StartGrapAnimation()
        {
            // Clears the previous round's result so the panel does not show an old name.
            QuickResultPanel.DataContext = null;

            QuickResultPanel.Visibility = Visibility.Collapsed;

            _beginStoryboard?.Stop();

            // Passing null removes any animation still applied to each hammer's transform and
            // margin, so the grabbing storyboard starts from the base values.
            LeftHammerImage.BeginAnimation(UIElement.RenderTransformProperty, null);
            RightHammerImage.BeginAnimation(UIElement.RenderTransformProperty, null);
            LeftHammerImage.BeginAnimation(FrameworkElement.MarginProperty, null);
            RightHammerImage.BeginAnimation(FrameworkElement.MarginProperty, null);

            _grapLeftStoryboard?.Begin();
        }

        /// <summary>
        ///     结束锤子动画
        /// </summary>
        private void FinishGrapAnimation()
        {
            // Stops the hammer and text loops before starting the after-response storyboard, so
            // the two never run at the same time.
            _grapLeftStoryboard?.Stop();
            _grapText1Storyboard?.Stop();
            _grapText2Storyboard?.Stop();
            _afterStoryboard?.Begin();
        }

        /// <summary>
        ///     重画完成事件
        /// </summary>
        /// <param name="sizeInfo">SizeChangedInfo</param>
        protected override void OnRenderSizeChanged(SizeChangedInfo sizeInfo)
        {
            base.OnRenderSizeChanged(sizeInfo);
            // Re-centers on the primary screen after every size change, e.g. a 1920-wide screen
            // and an 800-wide window give Left = 560.
            Top = (SystemParameters.PrimaryScreenHeight - ActualHeight) / 2;
            Left = (SystemParameters.PrimaryScreenWidth - ActualWidth) / 2;
        }

        #endregion


        #region 辅助方法

        /// <summary>
        ///     关闭抢答界面，停止定时器，并且上报抢答情况
        /// </summary>
        /// <param name="sender">对象</param>
        /// <param name="e">CancelEventArgs</param>
        private void QuickWindow_OnClosing(object sender, CancelEventArgs e)
        {
            _timer.Stop();
            QuickController.SetCloseState();

            // Any exception from the report is swallowed so closing continues; the report is
            // simply lost.
            try
            {
                ReportQuickStudySituation();
            }
            catch (Exception)
            {
                //为了不影响下课流程的完整性（抢答上报出错将阻止后续流程），故此处吃掉异常，仅不上报即可
            }
        }

        /// <summary>
        /// 上报作答情况
        /// </summary>
        private void ReportQuickStudySituation()
        {
            // Nothing is reported unless some student responded, since the id is set only in
            // ReceiveQuick.
            if (!String.IsNullOrEmpty(_quickedStudentId))
            {
                var key = "quiz_answer_close";
                var studentIds = new List<string> {_quickedStudentId};
                // The elapsed time runs from the start click to closing, and the int cast
                // truncates it, e.g. 12.9 seconds becomes 12.
                var duration = DateTime.Now - _startQuickTime;
                //ClassReport 上报
                var usedTime = (int) duration.TotalSeconds;
                StudyReportServer.Report(new ReportStudyConditionMessage
                {
                    Key = key,
                    Properties = new StudyConditionProperties
                    {
                        StudentIds = studentIds,
                        UsedTime = usedTime
                    }
                });
            }
        }

        #endregion
    }
}
