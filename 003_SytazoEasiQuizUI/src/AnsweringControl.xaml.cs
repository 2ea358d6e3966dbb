using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;

namespace Sytazo.EasiQuiz.UI
{
    /// <summary>
    /// The answering panel: the clock, each question's answered share and who has not answered,
    /// and the stop button. Its DataContext is the round's AnsweringViewModel.
    /// </summary>
    public partial class AnsweringControl
    {
        private readonly DispatcherTimer _timer = new DispatcherTimer { Interval = TimeSpan.FromSeconds(1) };
        private int _originAnswerTime;
        private bool _isStoped;

        public AnsweringControl()
        {
            InitializeComponent();
            _timer.Tick += Timer_OnTick;
            Loaded += (s, e) => _timer.Start();
            Unloaded += (s, e) => _timer.Stop();
            ShowAnswerTime();
        }

        /// <summary>
        /// Raised once, when the teacher stops the round or its time limit runs out.
        /// </summary>
        public event EventHandler AnsweringStoped;

        /// <summary>
        /// The time limit in seconds; 0 means none, and the clock counts up. Setting it restarts
        /// the clock.
        /// </summary>
        public int OriginAnswerTime
        {
            get { return _originAnswerTime; }
            set
            {
                _originAnswerTime = value;
                AnswerTime = value;
                ShowAnswerTime();
            }
        }

        /// <summary>
        /// Seconds left of the limit, or seconds gone when there is no limit.
        /// </summary>
        public int AnswerTime { get; private set; }

        /// <summary>
        /// Moves the open popup along with the window.
        /// </summary>
        public void UpdatePopupLocation()
        {
            if (NotAnsweredPopup.IsOpen)
            {
                var offset = NotAnsweredPopup.HorizontalOffset;
                NotAnsweredPopup.HorizontalOffset = offset + 1;
                NotAnsweredPopup.HorizontalOffset = offset;
            }
        }

        private void Timer_OnTick(object sender, EventArgs e)
        {
            if (OriginAnswerTime == 0)
            {
                AnswerTime++;
            }
            else if (AnswerTime > 0)
            {
                AnswerTime--;
            }
            ShowAnswerTime();
            if (OriginAnswerTime != 0 && AnswerTime == 0)
            {
                Stop();
            }
        }

        private void ShowAnswerTime()
        {
            AnswerTimeTextBlock.Text = TimeSpan.FromSeconds(AnswerTime).ToString(@"mm\:ss");
        }

        private void Stop()
        {
            if (_isStoped)
            {
                return;
            }
            _isStoped = true;
            _timer.Stop();
            AnsweringStoped?.Invoke(this, EventArgs.Empty);
        }

        private void StopButton_OnClick(object sender, RoutedEventArgs e)
        {
            Stop();
        }

        /// <summary>
        /// Shows the students still to answer the clicked question under its button.
        /// </summary>
        private void NotAnsweredButton_OnClick(object sender, RoutedEventArgs e)
        {
            var button = (Button)sender;
            NotAnsweredPopup.DataContext = button.DataContext;
            NotAnsweredPopup.PlacementTarget = button;
            NotAnsweredPopup.IsOpen = true;
        }
    }
}
