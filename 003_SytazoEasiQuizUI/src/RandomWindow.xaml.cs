/*
 * Runs a random pick of connected quiz students in a WPF window. The constructor clamps the pick
 * count to the connected clients, and the Loaded and Closed handlers enter and stop the service's
 * Random mode. The start button locks the controls, loops a sound and runs two chains of card
 * animations. When the last animation finishes, ShowRandomResult picks the students, sends them
 * out and shows them. The list of earlier picks is static, so every RandomWindow shares it and
 * later draws favour students not yet picked; Reset returns to the count-setting panel, and
 * closing reports who was picked and for how long.
 */
using Sytazo.EasiNote.Utils;
using Sytazo.EasiQuiz.UI.EventReport_;
using Sytazo.EasiQuiz.UI.Manager;
using Sytazo.EasiQuiz.UI.Quiz;
using Sytazo.EasiUI.Control;
using Sytazo.Net.WebServices.Myou;
using Sytazo.Quiz;
using Sytazo.Windows.Localization;
using EasiQuiz.Protocol.Messages;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Animation;

namespace Sytazo.EasiQuiz.UI
{
    /// <summary>
    /// RandomWindow.xaml 的交互逻辑
    /// </summary>
    public partial class RandomWindow : Window
    {
        /// <summary>
        /// Number of students drawn per round. The constructor clamps it to MaxSelectedNumber, and
        /// the minus and plus buttons keep it between 1 and the smaller of the client count and 12.
        /// </summary>
        public static readonly DependencyProperty RandomCountProperty = DependencyProperty.Register("RandomCount", typeof(int), typeof(RandomWindow), new PropertyMetadata(3));
        /// <summary>
        /// Clients picked in earlier rounds, kept across window instances because it is static.
        /// ShowRandomResult trims it to the currently connected clients before each draw and resets
        /// it once everyone has had a turn.
        /// </summary>
        private static List<QuizClient> _haveSelectedClients = new List<QuizClient>();
        /// <summary>
        /// Columns in the result layout, set after each draw to the smaller of RandomCount and 3.
        /// </summary>
        public static readonly DependencyProperty ColumnCountProperty = DependencyProperty.Register("ColumnCount", typeof(int), typeof(RandomWindow), new PropertyMetadata(3));

        /// <summary>
        /// Upper bound for RandomCount, starting at 12 and lowered in the constructor to the number
        /// of connected clients.
        /// </summary>
        public static readonly DependencyProperty MaxSelectedNumberProperty = DependencyProperty.Register("MaxSelectedNumber", typeof(int), typeof(RandomWindow), new PropertyMetadata(12));

        private string _randomAudio;

        private System.Windows.Media.MediaPlayer _player;

        /// <summary>
        /// Set on Closed so a draw that finishes after the window has closed does not send its
        /// selection.
        /// </summary>
        private bool _stopRandom;

        /// <summary>
        /// Set on Loaded and used to compute the elapsed seconds in the study report sent on
        /// closing.
        /// </summary>
        private DateTime _startRandomTime;

        public int RandomCount
        {
            get { return (int)GetValue(RandomCountProperty); }
            set { SetValue(RandomCountProperty, value); }
        }

        public int ColumnCount
        {
            get { return (int) GetValue(ColumnCountProperty); }
            set { SetValue(ColumnCountProperty, value); }
        }

        public int MaxSelectedNumber
        {
            get { return (int) GetValue(MaxSelectedNumberProperty); }
            set { SetValue(MaxSelectedNumberProperty, value); }
        }

        /// <summary>
        /// Resolved from the container on every access rather than cached.
        /// </summary>
        private IQuizServiceManager _quizServiceManager
        {
            get { return Composition.Container.Current.Get<IQuizServiceManager>(); }
        }

        /// <summary>
        /// When true, Loaded skips EnterMode for Random; Closed still calls StopMode.
        /// </summary>
        public bool IsMobileStart { get; set; }

        /// <summary>
        /// Ids of every student drawn while this window was open, without duplicates, reported when
        /// the window closes.
        /// </summary>
        private List<string> _selectedStudentsId = new List<string>(); 

        public RandomWindow()
        {
            InitializeComponent();

            #region 根据系统分辨率调整窗口大小

            // Above 3000 pixels wide the content is enlarged by 1.5, below 1500 it is shrunk to
            // 0.67, and in between it keeps its designed size.
            if (SystemParameters.PrimaryScreenWidth > 3000)
            {
                MainScaleTransform.ScaleX = 1.5;
                MainScaleTransform.ScaleY = 1.5;
            }
            else if (SystemParameters.PrimaryScreenWidth < 1500)
            {
                MainScaleTransform.ScaleX = 0.67; 
                MainScaleTransform.ScaleY = 0.67;
            }

            #endregion
            
            // Order matters, since the second clamp uses the already-lowered maximum. With 5
            // clients the maximum becomes 5 and RandomCount stays 3; with 2 clients both become 2;
            // with no clients both become 0.
            MaxSelectedNumber = Math.Min(MaxSelectedNumber, _quizServiceManager.Clients.Count);
            
            RandomCount = Math.Min(RandomCount, MaxSelectedNumber);
            
            // The question image is shown only in answer-quiz mode or for TKPAD questions.
            if (Composition.Container.Current.Get<IQuizServiceManager>().CurrentMode == Mode.AnswerQuiz
                || QuizStateManager.QuestionType == QuizType.TKPAD)
            {
                Border.Visibility = Visibility.Visible;
                QuestionImageGrid.Visibility = Visibility.Visible;
            }

            _randomAudio = System.IO.Path.Combine(EQ.Path.SoundsPath, "Random.wav");

            _player = new System.Windows.Media.MediaPlayer();

            EventReportServer.Report(new SendEventReportMessage { Key = "click_select_btn" });
            
            // Each load clears the stop flag and restarts the timer; Random mode is entered here
            // unless the window was opened with IsMobileStart.
            Loaded += (s, e) =>
            {
                _stopRandom = false;
                if (!IsMobileStart)
                {
                    _quizServiceManager.EnterMode(QuizType.Random);
                }
                _startRandomTime = DateTime.Now;
            };

            // Nulling the player after closing it makes Player_MediaEnded do nothing if it fires
            // late.
            Closed += (s, e) =>
            {
                _stopRandom = true;

                _quizServiceManager.StopMode(QuizType.Random);

                if (_player != null)
                {
                    _player.Stop();
                    _player.Close();
                    _player = null;
                }
            };

            QuizHelper.SetQuestionImage(QuestionImage);
        }

        public void StartRandomButton_OnClick(object sender, RoutedEventArgs e)
        {
            // A visible result panel means a draw has already been shown, so this click counts as
            // drawing again.
            if (RandomResultPanel.Visibility == Visibility.Visible)
            {
                EventReportServer.Report(new SendEventReportMessage() {Key = "select_again"});
            }
            else
            {
                EventReportServer.Report(new SendEventReportMessage()
                {
                    Key = "start_select_stu",
                    PeoProperties = new EventProperties()
                    {
                        SelectNum = RandomCount
                    }
                });
            }
            
            //开始按钮的下一题功能
            if (Composition.Container.Current.Get<IQuizServiceManager>().CurrentMode == Mode.AnswerQuiz
                || QuizStateManager.QuestionType == QuizType.TKPAD)
            {
                Border.Visibility = Visibility.Visible;
                QuestionImageGrid.Visibility = Visibility.Visible;
            }

            SetRandomCountPanel.Visibility = Visibility.Collapsed;
            RandomPlayingPanel.Visibility = Visibility.Visible;
            RandomResultPanel.Visibility = Visibility.Collapsed;
            StartRandomButton.Visibility = Visibility.Visible;
            NoStudent.Visibility = Visibility.Collapsed;

            // The choice control stays locked until Reset, and its Choice mirrors whether it was
            // checked when the draw started.
            this.ChoiceUserControl.IsEnabled = false;
            this.ChoiceUserControl.Choice = this.ChoiceUserControl.IsChecked
                ? ChoiceResult.Ok
                : ChoiceResult.None;

            StartRandomTextBlock.Text = Lang.Get("Lang.Quizs.Randoming");
            StartRandomButton.IsEnabled = false;

            StartRandomAnimation();

            // The sound is reopened on every click. With the MediaEnded handler it loops until
            // ShowRandomResult detaches the handler.
            _player.Open(new Uri(_randomAudio));

            _player.MediaEnded -= Player_MediaEnded;
            //避免重复订阅
            _player.MediaEnded += Player_MediaEnded;

            _player.Play();

            _quizServiceManager.StartMode(QuizType.Random, 1);

            // The question image address is sent only when the choice control is checked.
            if (this.ChoiceUserControl.IsChecked)
            {
                CommandContainer.Send(new SendImageUrl
                {
                    ImageUrl = QuizStateManager.ImageUrl
                });
            }

        }

        /// <summary>
        /// Rewinding to zero and playing again is what keeps the draw sound looping.
        /// </summary>
        private void Player_MediaEnded(object sender, EventArgs e)
        {
            if (_player != null)
            {
                _player.Position = TimeSpan.Zero;
                _player.Play();
            }
        }

        /// <summary>
        /// Two chains of seven 250 ms storyboards each: one chain flies CardImage to the left and
        /// the other flies CardImage2 to the right. Only the right chain ends in ShowRandomResult.
        /// Its first step starts 100 ms late, so the result appears after about 100 + 7 × 250 =
        /// 1850 ms, after the left chain has finished at about 1750 ms.
        /// </summary>
        private void StartRandomAnimation()
        {
            #region 学生头像闪动

            // Each path is a quadratic curve from (0,30) bending up to a different end point, so
            // successive flights land at slightly different places.
            var animation01 = GetCardFlyStoryboard("M0,30 Q-20,-50 -70,-160", TimeSpan.FromMilliseconds(250), CardImage);
            var animation02 = GetCardFlyStoryboard("M0,30 Q-20,-50 -80,-160", TimeSpan.FromMilliseconds(250), CardImage);
            var animation03 = GetCardFlyStoryboard("M0,30 Q-20,-50 -60,-160", TimeSpan.FromMilliseconds(250), CardImage);
            var animation04 = GetCardFlyStoryboard("M0,30 Q-20,-50 -60,-160", TimeSpan.FromMilliseconds(250), CardImage);
            var animation05 = GetCardFlyStoryboard("M0,30 Q-20,-50 -50,-160", TimeSpan.FromMilliseconds(250), CardImage);
            var animation06 = GetCardFlyStoryboard("M0,30 Q-20,-50 -45,-160", TimeSpan.FromMilliseconds(250), CardImage);
            var animation07 = GetCardFlyStoryboard("M0,30 Q-20,-50 -40,-160", TimeSpan.FromMilliseconds(250), CardImage);

            var animationImg101 = GetCardFlyStoryboard("M0,30 Q20,-50 70,-160", TimeSpan.FromMilliseconds(250), CardImage2);
            animationImg101.BeginTime = TimeSpan.FromMilliseconds(100);
            var animationImg102 = GetCardFlyStoryboard("M0,30 Q20,-50 80,-160", TimeSpan.FromMilliseconds(250), CardImage2);
            var animationImg103 = GetCardFlyStoryboard("M0,30 Q20,-50 60,-160", TimeSpan.FromMilliseconds(250), CardImage2);
            var animationImg104 = GetCardFlyStoryboard("M0,30 Q20,-50 60,-160", TimeSpan.FromMilliseconds(250), CardImage2);
            var animationImg105 = GetCardFlyStoryboard("M0,30 Q20,-50 50,-160", TimeSpan.FromMilliseconds(250), CardImage2);
            var animationImg106 = GetCardFlyStoryboard("M0,30 Q20,-50 45,-160", TimeSpan.FromMilliseconds(250), CardImage2);
            var animationImg107 = GetCardFlyStoryboard("M0,30 Q20,-50 40,-160", TimeSpan.FromMilliseconds(250), CardImage2);
            
            animation01.Completed +=(s, e) => animation02.Begin();
            animation02.Completed +=(s, e) => animation03.Begin();
            animation03.Completed +=(s, e) => animation04.Begin();
            animation04.Completed +=(s, e) => animation05.Begin();
            animation05.Completed +=(s, e) => animation06.Begin();
            animation06.Completed +=(s, e) => animation07.Begin();
            animation01.Begin();

            animationImg101.Completed += (s, e) => animationImg102.Begin();
            animationImg102.Completed += (s, e) => animationImg103.Begin();
            animationImg103.Completed += (s, e) => animationImg104.Begin();
            animationImg104.Completed += (s, e) => animationImg105.Begin();
            animationImg105.Completed += (s, e) => animationImg106.Begin();
            animationImg106.Completed += (s, e) => animationImg107.Begin();
            animationImg107.Completed += (s, e) => ShowRandomResult();
            animationImg101.Begin();
            #endregion
        }

        /// <summary>
        /// Builds one flight: X, Y and rotation angle are all read from the same flattened path, so
        /// the card follows the curve and turns along it. Opacity holds at 1 until halfway, fades
        /// to 0 by 99% and snaps back to 1 at the end, so the card is visible for the next flight
        /// in the chain.
        /// </summary>
        private Storyboard GetCardFlyStoryboard(string geometry, TimeSpan duration, UIElement target)
        {
            var xAnimation = new DoubleAnimationUsingPath
            {
                PathGeometry = Geometry.Parse(geometry).GetFlattenedPathGeometry(),
                Source = PathAnimationSource.X,
                Duration = duration
            };

            var yAnimation = new DoubleAnimationUsingPath
            {
                PathGeometry = Geometry.Parse(geometry).GetFlattenedPathGeometry(),
                Source = PathAnimationSource.Y,
                Duration = duration
            };

            var angleAnimation = new DoubleAnimationUsingPath
            {
                PathGeometry = Geometry.Parse(geometry).GetFlattenedPathGeometry(),
                Source = PathAnimationSource.Angle,
                Duration = duration
            };

            var opacityAnimation = new DoubleAnimationUsingKeyFrames();
            opacityAnimation.KeyFrames.Add(new EasingDoubleKeyFrame(1, KeyTime.FromPercent(0.5)));
            opacityAnimation.KeyFrames.Add(new EasingDoubleKeyFrame(0, KeyTime.FromPercent(0.99)));
            opacityAnimation.KeyFrames.Add(new EasingDoubleKeyFrame(1, KeyTime.FromPercent(1)));
            opacityAnimation.Duration = duration;

            var animation = new Storyboard();
            animation.Children.Add(xAnimation);
            animation.Children.Add(yAnimation);
            animation.Children.Add(angleAnimation);
            animation.Children.Add(opacityAnimation);

            Storyboard.SetTarget(xAnimation, target);
            Storyboard.SetTarget(yAnimation, target);
            Storyboard.SetTarget(angleAnimation, target);
            Storyboard.SetTarget(opacityAnimation, target);

            // These paths require the target's RenderTransform to be a TransformGroup with a
            // RotateTransform at index 2 and a TranslateTransform at index 3. Reordering those
            // transforms in the markup would break the animation.
            Storyboard.SetTargetProperty(xAnimation, new PropertyPath("(UIElement.RenderTransform).(TransformGroup.Children)[3].(TranslateTransform.X)"));
            Storyboard.SetTargetProperty(yAnimation, new PropertyPath("(UIElement.RenderTransform).(TransformGroup.Children)[3].(TranslateTransform.Y)"));
            Storyboard.SetTargetProperty(angleAnimation, new PropertyPath("(UIElement.RenderTransform).(TransformGroup.Children)[2].(RotateTransform.Angle)"));
            Storyboard.SetTargetProperty(opacityAnimation, new PropertyPath("(UIElement.Opacity)"));

            return animation;
        }

        /// <summary>
        /// Chooses the students for this round, with unpicked clients first and earlier picks only
        /// to fill the gap. It then updates the shared history, sends the selection unless the
        /// window has closed, and switches the window to the result view.
        /// </summary>
        private void ShowRandomResult()
        {
            // Snapshot of the connected clients; every count below refers to this copy.
            var clients = _quizServiceManager.Clients.ToList();

            //_haveSelectedClients是静态的，连接信息更新为当前的连接信息
            var connectedPicks = new List<QuizClient>();
            // Keeps only earlier picks that are still connected, matched with List.Contains on
            // QuizClient.
            foreach (var quizClient in _haveSelectedClients)
            {
                if (clients.Contains(quizClient))
                {
                    connectedPicks.Add(quizClient);
                }
            }
            _haveSelectedClients = connectedPicks;
            
            //排除掉已经抽到的同学
            var notSelectedClients = clients.Where(client => { return _haveSelectedClients.Contains(client) == false; }).ToList();

            // Tops up from earlier picks when too few unpicked clients remain. With 10 clients, 8
            // already picked and RandomCount 3, two are unpicked, so one shuffled earlier pick is
            // added to make three.
            if (notSelectedClients.Count < RandomCount)
            {
                RandomUtility.RandomList(_haveSelectedClients);
                var takeList = _haveSelectedClients.Take(RandomCount - notSelectedClients.Count).ToList();
                notSelectedClients.AddRange(takeList);
            } 
            
            List<QuizClient> selectedClients;

            // Otherwise the candidates are shuffled and the first RandomCount are taken; if there
            // are fewer than RandomCount, Take returns them all.
            if (notSelectedClients.Count == RandomCount)// 抽到的正好等于抽取人数
            {
                selectedClients = notSelectedClients;
            }
            else
            {
                // 随机抓取指定个数
                RandomUtility.RandomList(notSelectedClients);
                selectedClients = notSelectedClients.Take(RandomCount).ToList();
            }

            // Once the history plus this round exceeds the client count, the history restarts with
            // just this round. In the example above, 8 + 3 = 11 > 10, so the next draw starts over
            // from these three.
            if (_haveSelectedClients.Count + selectedClients.Count > clients.Count)
            {
                _haveSelectedClients.Clear();
                _haveSelectedClients.AddRange(selectedClients);
            }
            else
            {
                _haveSelectedClients.AddRange(selectedClients);
            }


            // An empty selection happens only when no clients are connected; nothing is sent in
            // that case.
            if (selectedClients.Count == 0)
            {
                NoStudent.Visibility = Visibility.Visible;
            }
            else
            {
                List<Students> selectedStudents = new List<Students>();
                selectedClients.ForEach(sc=>selectedStudents.Add(
                    new Students()
                    {
                        Id =sc.Id,
                        Name = sc.UserName
                    }));

                // Skips the broadcast if the window closed while the animation was still running.
                if (!_stopRandom)
                {
                    CommandContainer.Send(new SendSelectedStudentsMessage
                    {
                        Mode=(int)QuizType.Random,
                        Students = selectedStudents,
                    });

                }
            }

            RandomResultListBox.ItemsSource = selectedClients;

            // Adds every id drawn in this window to the closing report, once each.
            foreach (var client in selectedClients)
            {
                if (!_selectedStudentsId.Contains(client.Id))
                {
                    _selectedStudentsId.Add(client.Id);
                }
            }

            RandomPlayingPanel.Visibility = Visibility.Collapsed;
            Border.Visibility = Visibility.Collapsed;
            RandomResultPanel.Visibility = Visibility.Visible;
            //抽取成功后把出示的问题隐藏
            QuestionImageGrid.Visibility = Visibility.Collapsed;
            StartRandomButton.Visibility = Visibility.Collapsed;
            // Keeps the result window above other windows once names are shown.
            Topmost = true;
            
            // For example, RandomCount 2 gives 2 columns and RandomCount 5 gives 3.
            ColumnCount = RandomCount < 3 ? RandomCount : 3;

            // Detaching the loop handler lets the current play of the sound finish without
            // restarting.
            if (_player != null)
            {
                _player.MediaEnded -= Player_MediaEnded;
            }
        }

        /// <summary>
        /// Re-centres the window on the primary screen whenever its size changes, including after
        /// the scale set in the constructor.
        /// </summary>
        protected override void OnRenderSizeChanged(SizeChangedInfo sizeInfo)
        {
            base.OnRenderSizeChanged(sizeInfo);

            Top = (SystemParameters.PrimaryScreenHeight - this.ActualHeight) / 2;
            Left = (SystemParameters.PrimaryScreenWidth - this.ActualWidth) / 2;
        }

        private void MinusNumber_OnClick(object sender, RoutedEventArgs e)
        {
            EQ.Collection.ReportEvent("Display_Pares_Responser_Select_Reduce");

            // The count never drops below 1.
            if (RandomCount > 1)
            {
                RandomCount--;
            }
        }

        private void AddNumber_OnClick(object sender, RoutedEventArgs e)
        {
            EQ.Collection.ReportEvent("Display_Pares_Responser_Select_Add");

            // The ceiling is computed here from the live client count and 12, not from
            // MaxSelectedNumber.
            int max = Math.Min(_quizServiceManager.Clients.Count, 12);

            if (RandomCount < max)
            {
                RandomCount++;
            }
        }

        /// <summary>
        /// Returns to the count-setting state and unlocks the controls; the shared pick history is
        /// kept.
        /// </summary>
        private void ResetButton_OnClick(object sender, RoutedEventArgs e)
        {
            EventReportServer.Report(new SendEventReportMessage() { Key = "click_reset" });
            if (Composition.Container.Current.Get<IQuizServiceManager>().CurrentMode == Mode.AnswerQuiz
                || QuizStateManager.QuestionType == QuizType.TKPAD)
            {
                Border.Visibility = Visibility.Visible;
                QuestionImageGrid.Visibility = Visibility.Visible;
            }

            RandomPlayingPanel.Visibility = Visibility.Collapsed;
            RandomResultPanel.Visibility = Visibility.Collapsed;
            SetRandomCountPanel.Visibility = Visibility.Visible;
            StartRandomButton.Visibility = Visibility.Visible;
            NoStudent.Visibility = Visibility.Collapsed;

            this.ChoiceUserControl.IsEnabled = true;
            this.ChoiceUserControl.Choice = ChoiceResult.None;

            StartRandomTextBlock.Text = Lang.Get("Lang.Quizs.StartRandom");
            StartRandomButton.IsEnabled = true;
        }

        private void RandomWindow_OnClosing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            EQ.Collection.ReportEvent("Display_Pares_Responser_Select_Close");

            // Any exception from the study report is swallowed, so the window still closes.
            RandomController.SetCloseState();

            try
            {
               ReportRandomStudySituation();
            }
            catch (Exception)
            {
            }
        }

        private void ReportRandomStudySituation()
        {
            // Nothing is reported unless at least one student was drawn. The time counts from
            // Loaded and is truncated to whole seconds.
            if (_selectedStudentsId.Count > 0)
            {
                string key = "quiz_select_close";
                int time = (int)(DateTime.Now - _startRandomTime).TotalSeconds;
                StudyReportServer.Report
                    (
                    new ReportStudyConditionMessage()
                    {
                        Key = key,
                        Properties = new StudyConditionProperties()
                        {
                            StudentIds = _selectedStudentsId,
                            UsedTime = time
                        }
                    });
            }
        }
    }
}
