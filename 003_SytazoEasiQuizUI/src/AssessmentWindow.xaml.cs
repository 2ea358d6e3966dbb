/*
 * Code-behind of the self-assessment window. Loading starts the AssessmentViewModel and records
 * the start time. Closing reports the students in the answer mapping and the seconds used, stops
 * the view model, clears the current window through AssessController and sends the view model's
 * report. Picking a member sends a praise command with the rounded average, reports the choice and
 * plays a celebration that a two-second timer hides. The close and explain buttons first save a
 * JPEG snapshot of the result control for the report.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Media.Imaging;
using System.Windows.Threading;
using Sytazo.EasiQuiz.UI.EventReport_;
using Sytazo.IO;
using Sytazo.Net.WebServices.Myou;
using EasiQuiz.Protocol.Messages;

namespace Sytazo.EasiQuiz.UI
{
    public partial class AssessmentWindow
    {
        private const string ImageSuffix = ".jpg";
        private static bool _isAssessmentGuideShow;
        /// <summary>
        /// Set on load; ReportAssessmentStudySituation subtracts it from the closing time to get
        /// the seconds used.
        /// </summary>
        private DateTime _startAssessmentTime;

        private AssessmentViewModel ViewModel { get; set; }
        /// <summary>
        /// One timer serves every pick; it hides the celebration two seconds after each selection.
        /// </summary>
        private readonly DispatcherTimer _dispatcherTimer = new DispatcherTimer();

        public AssessmentWindow()
        {
            InitializeComponent();
            GuideGrid.Visibility = Visibility.Collapsed;
            ViewModel = new AssessmentViewModel();
            Loaded += (s, e) =>
            {
                ViewModel.Start();
                _startAssessmentTime = DateTime.Now;
            };
            KeyDown += AssessmentWindow_KeyDown;
            DataContext = ViewModel;
            // The chart binds to the result sub-model rather than to the window's own DataContext.
            ResultChart.DataContext = ViewModel.ResultViewModel;
        }
        private void AssessmentWindow_KeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {
            // Escape closes without TakeSnap, so no snapshot is added on this path, though Closing
            // still runs.
            if (e.Key == System.Windows.Input.Key.Escape)
            {
                this.Close();
            }
        }
        private void CloseButton_OnClick(object sender, RoutedEventArgs e)
        {
            TakeSnap();
            this.Close();
        }

        /// <summary>
        /// Hides the assessment grid to leave the score distribution in view and swaps this button
        /// for the back button; BackButton_OnClick reverses all three changes.
        /// </summary>
        public void ScoreDistributionButton_OnClick(object sender, RoutedEventArgs e)
        {
            AssessmentGrid.Visibility = Visibility.Collapsed;
            ScoreDistributionButton.Visibility = Visibility.Collapsed;
            TheBackButton.Visibility = Visibility.Visible;
        }

        public void BackButton_OnClick(object sender, RoutedEventArgs e)
        {
            AssessmentGrid.Visibility = Visibility.Visible;
            TheBackButton.Visibility = Visibility.Collapsed;
            ScoreDistributionButton.Visibility = Visibility.Visible;
        }

        public void ChoiceMemberButton_OnClick(object sender, RoutedEventArgs e)
        {
            var selectMemberWindow = new SelectMemberWindow();
            selectMemberWindow.Selected += OnMemberSelected;
            // The average stays hidden until the member animation ends; the ScaleX completion
            // handler shows it again.
            AverageTextBlock.Visibility = Visibility.Collapsed;
            selectMemberWindow.ShowDialog();
        }
        private void OnMemberSelected(UserStateViewModel userStateViewModel)
        {
            // The average is rounded to two decimals, e.g. 87.456 is sent as 87.46.
            Manager.CommandContainer.Send(new AssementPraise()
            {Name = userStateViewModel.Name, Score = Math.Round(ViewModel.Average, 2)});
            StudyReportServer.Report(new ReportStudyConditionMessage()
            {
                Key = "quiz_evaluate_save",
                Properties = new StudyConditionProperties()
                {
                    StudentIds = new List<string>() {userStateViewModel.Number}
                }
            });
            MemberNameTextBlock.Text = userStateViewModel.Name;
            ViewModel.SetAssessmentMember(userStateViewModel.Number);
            CelebrationGrid.Visibility = Visibility.Visible;
            var scaleXStoryboard = (Storyboard) FindResource("ScaleXStoryboard");
            var scaleYStoryboard = (Storyboard) FindResource("ScaleYStoryboard");
            var averageScaleXStoryboard = (Storyboard) FindResource("AverageScaleXStoryboard");
            var averageScaleYStoryboard = (Storyboard) FindResource("AverageScaleYStoryboard");
            // The storyboard is shared by every selection, so the handler removes itself.
            EventHandler onScaleXCompleted = null;
            onScaleXCompleted = (s, args) =>
            {
                scaleXStoryboard.Completed -= onScaleXCompleted;
                AverageTextBlock.Visibility = Visibility.Visible;
                averageScaleXStoryboard.Begin();
                averageScaleYStoryboard.Begin();
            };
            scaleXStoryboard.Completed += onScaleXCompleted;
            scaleXStoryboard.Begin();
            scaleYStoryboard.Begin();
            _dispatcherTimer.Interval = new TimeSpan(0, 0, 2);
            // Removing before adding keeps exactly one Tick handler however many members are
            // picked, so a single tick never runs it twice.
            _dispatcherTimer.Tick -= DispatcherTimerCelebrationTick;
            _dispatcherTimer.Tick += DispatcherTimerCelebrationTick;
            _dispatcherTimer.Start();

            // Picking a member stops the view model; closing the window calls Stop again.
            ViewModel.Stop();
        }
        private void DispatcherTimerCelebrationTick(object sender, EventArgs e)
        {
            CelebrationGrid.Visibility = Visibility.Collapsed;
            // Stopping inside the tick makes the celebration show once per pick.
            _dispatcherTimer.Stop();
        }
        public void ExplainButton_OnClick(object sender, RoutedEventArgs e)
        {
            EQ.Collection.ReportEvent("Display_Pares_Responser_Evaluate_Explain");
            TakeSnap();
            var scoringFilePath = ViewModel.GetScoringFilePath();
            // A null or empty scoring path is skipped, so only an existing path is queued for
            // pasting.
            if(!string.IsNullOrEmpty(scoringFilePath))
            {
                ViewModel.AddPictureToPaste(scoringFilePath);
            }
            this.Close();
        }
        private void TakeSnap()
        {
            // A new Guid per snapshot keeps earlier snapshots from being overwritten.
            var imagePath = Path.Combine(EQ.Path.TempFolder, Guid.NewGuid() + ImageSuffix);
            SaveFrameworkElementToImage(AssessmentControl, imagePath);
            ViewModel.AddPicturePath(imagePath);
        }
        public void SaveFrameworkElementToImage(FrameworkElement frameworkElement, string filePath)
        {
            // A failed delete is only logged; the FileMode.Create open below then overwrites the
            // file or fails into the outer catch.
            if (File.Exists(filePath))
            {
                try
                {
                    File.Delete(filePath);
                }
                catch (IOException)
                {
                    Log.Error("Delete Image Error");
                }
            }
            try
            {
                using (var stream = new FileStream(filePath, FileMode.Create))
                {
                    // Renders at 96 DPI, so one device-independent unit is one pixel, with the
                    // actual size truncated to whole pixels, e.g. 640.7 becomes 640.
                    var renderBitmap = new RenderTargetBitmap((int)frameworkElement.ActualWidth, (int)frameworkElement.ActualHeight, 96, 96, PixelFormats.Pbgra32);
                    renderBitmap.Render(frameworkElement);
                    var jpgBitmapEncoder = new JpegBitmapEncoder { Frames = { BitmapFrame.Create(renderBitmap) } };
                    jpgBitmapEncoder.Save(stream);
                    stream.Close();
                }
            }
            catch (Exception)
            {
                // The failure is logged and swallowed, so TakeSnap still adds the path to the view
                // model even when no file was written.
                Log.Error("Task Snap Error");
            }
        }

        private void AssessmentWindow_OnClosing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Study reporting is wrapped so an exception there cannot keep the view model from
            // stopping, the close state from being set or the report from being sent.
            try
            {
                ReportAssessmentStudySituation();
            }
            catch (Exception)
            {

            }
            ViewModel.Stop();
            AssessController.SetCloseState();
            // Snapshots taken by the buttons before Close are already in the view model when the
            // report is sent.
            ViewModel.SendReport();
        }
        private void ReportAssessmentStudySituation()
        {
            // Keys of UserAnswerMapping are the students who answered; with none, no close report
            // is sent.
            var studentIds = ViewModel.UserAnswerMapping.Select(user => user.Key).ToList();
            if (studentIds.Count > 0)
            {
                // The cast truncates, e.g. 85.9 seconds open is reported as 85.
                var usedTime = (int)(DateTime.Now - _startAssessmentTime).TotalSeconds;
                StudyReportServer.Report(new ReportStudyConditionMessage()
                {
                    Key = "quiz_evaluate_close",
                    Properties = new StudyConditionProperties()
                    {
                        StudentIds = studentIds,
                        UsedTime = usedTime
                    }
                });
            }
        }

        private void SkipButton_OnClick(object sender, RoutedEventArgs e)
        {
            GuideGrid.Visibility = Visibility.Collapsed;
        }
    }
    /// <summary>
    /// Plain holder for a class's name, picture and uid, all set together by the constructor.
    /// </summary>
    public class EasiCareClassItem
    {
        public EasiCareClassItem(string className, string picture, string classUid)
        {
            this.ClassName = className;
            this.Picture = picture;
            this.ClassUid = classUid;
        }

        public string ClassName { get; set; }

        public string Picture { get; set; }

        public string ClassUid { get; set; }
    }
}
