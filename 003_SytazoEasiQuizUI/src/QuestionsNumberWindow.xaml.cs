/*
 * Shows a setup window where the teacher picks a count and an optional time limit, then raises
 * QuestionSelected with both and closes. The constructor makes a QuestionNumViewModel the
 * DataContext, and the view model fills TimesSource with eleven time choices. Picking a choice
 * adds a cancel entry with key "0" at the head of the list. Picking that cancel entry removes it
 * again and restores the header text. On load the window records the quiz type from
 * QuizStateManager and enters that mode. On closing it reports an event tagged with the recorded
 * type.
 */
using System;

using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows;
using System.Windows.Input;
using Sytazo.Composition;
using Container = Sytazo.Composition.Container;
using Sytazo.EasiNote.Utils;
using Sytazo.Quiz;
using EasiQuiz.Protocol.Messages;
using Sytazo.EasiQuiz.UI.EventReport_;
using SelectionChangedEventArgs = System.Windows.Controls.SelectionChangedEventArgs;
using Sytazo.EasiQuiz.UI.Manager;
using Sytazo.EasiQuiz.UI.Quiz;


namespace Sytazo.EasiQuiz.UI
{
    /// <summary>
    ///     抢答设置界面
    /// </summary>
    public partial class QuestionsNumberWindow
    {
        /// <summary>
        ///     闹钟项的数量，不包含取消
        /// </summary>
        public const int ClockItemChoiceNum = 11;

        /// <summary>
        ///     当前的话题类型
        /// </summary>
        private QuizType _currentQuizType;

        /// <summary>
        ///     添加定时的文字
        /// </summary>
        private readonly string _addClock = Sytazo.Windows.Localization.Lang.Get("Lang.Quizs.AddClock");

        /// <summary>
        ///     取消定时的文字
        /// </summary>
        private readonly string _cancelClock = Sytazo.Windows.Localization.Lang.Get("Lang.Quizs.CancelClock");

        /// <summary>
        ///     限时的文字
        /// </summary>
        private readonly string _limitTime = Sytazo.Windows.Localization.Lang.Get("Lang.Quizs.LimitTime");

        /// <summary>
        ///     抢答请求数服务
        /// </summary>
        private readonly QuestionNumViewModel _questionNumViewModel;

        /// <summary>
        ///     构造函数
        /// </summary>
        public QuestionsNumberWindow()
        {
            InitializeComponent();
            _questionNumViewModel = new QuestionNumViewModel
            {
                AddClock = _addClock
            };
            DataContext = _questionNumViewModel;
            // Screens wider than 3000 pixels get a 1.5 scale and screens narrower than 1500 get
            // 0.67. Widths from 1500 to 3000 keep the XAML scale.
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

            Loaded += (sender, args) =>
            {
                // The type is read when the window loads rather than in the constructor, and the
                // closing report uses this stored value.
                _currentQuizType = Manager.QuizStateManager.QuestionType;
                QuizServiceManager.EnterMode(Manager.QuizStateManager.QuestionType);
            };

            QuizHelper.SetQuestionImage(QuestionImage);
        }

        /// <summary>
        ///     获取QuizService的实例
        /// </summary>
        private IQuizServiceManager QuizServiceManager
        {
            get { return Container.Current.Get<IQuizServiceManager>(); }
        }

        /// <summary>
        ///     选择抢答题目类型事件定义
        /// </summary>
        public event Action<int, string> QuestionSelected;

        /// <summary>
        ///     快速抢答按钮的事件处理程序
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e"></param>
        private void StartAnswer_OnClick(object sender, RoutedEventArgs e)
        {
            // The count and the selected item's Key are handed to QuestionSelected subscribers as
            // they are, without checks.
            var count = SelectNumberControl.RandomCount;
            // 图片显示与否
            Manager.QuizStateManager.SendImage = ChoiceUserControl.IsChecked;

            // SelectedItem is null when no time was picked, or when the selected cancel entry was
            // removed. In that case "0" is passed, the same key the cancel entry uses.
            var item = ClockListBox.SelectedItem as ClockItem;

            if (item != null)
            {
                QuestionSelected?.Invoke(count, item.Key);
            }
            else
            {
                // 不选时间默认为0
                QuestionSelected?.Invoke(count, "0");
            }

            Close();
        }

        private void QuestionsNumberWindow_OnClosing(object sender, CancelEventArgs e)
        {
            EventReportServer.Report(new SendEventReportMessage
            {
                Key = "close_topic_window",
                PeoProperties = new EventProperties
                {
                    TopicType = _currentQuizType.ToString()
                }
            });
        }

        /// <summary>
        ///     定时器的选中改变事件
        /// </summary>
        /// <param name="sender">对象</param>
        /// <param name="e">事件数组</param>
        private void ClockListBox_OnSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Any selection change collapses the popup list, including one that leads to the early
            // return below.
            ClockToggleButton.IsChecked = false;

            var item = ClockListBox.SelectedItem as ClockItem;

            // Selection becomes null when the list loses its selected item, for example after
            // RemoveAt below. Nothing else needs updating then.
            if (item == null)
            {
                return;
            }
            // A count of exactly ClockItemChoiceNum means no cancel entry exists yet, so it is
            // inserted once at index 0. For example, choosing the 5 entry first grows the list
            // from 11 to 12 items.
            if (_questionNumViewModel.TimesSource.Count == ClockItemChoiceNum)
            {
                _questionNumViewModel.TimesSource.Insert(0, new ClockItem
                {
                    Key = "0",
                    Value = _cancelClock
                });
            }
            else if (_questionNumViewModel.TimesSource.Count == ClockItemChoiceNum + 1 && item.Key == "0")
            {
                // A count of 12 with the cancel entry chosen removes that entry, bringing the list
                // back to 11 so the next real choice can insert it again.
                _questionNumViewModel.TimesSource.RemoveAt(0);
            }
            // Key "0" resets the header to the add-clock text and clears the time. Any other key
            // shows the limit-time header and the entry's label, e.g. Key "0.5" shows "30秒".
            if (item.Key == "0")
            {
                _questionNumViewModel.AddClock = _addClock;
                _questionNumViewModel.TimeText = "";
            }
            else
            {
                _questionNumViewModel.AddClock = _limitTime;
                _questionNumViewModel.TimeText = item.Value;
            }
        }

        /// <summary>
        ///     内容区域的左击事件，用于关闭弹出选择列表
        /// </summary>
        /// <param name="sender">对象</param>
        /// <param name="e">鼠标事件数组</param>
        private void ItemRootGrid_OnMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // A click on the content area outside the popup unchecks the toggle that keeps the
            // time list open.
            ClockToggleButton.IsChecked = false;
        }
    }

    /// <summary>
    ///     抢答设置界面的ViewModel
    /// </summary>
    public class QuestionNumViewModel : PropertyChangeNotification
    {
        #region 私有成员定义

        /// <summary>
        ///     定时选项的标题
        /// </summary>
        private string _addClock;

        /// <summary>
        ///     选中的时间
        /// </summary>
        private string _timeText;

        #endregion

        #region 对外成员

        /// <summary> 
        ///     闹钟项的列表
        /// </summary>
        public ObservableCollection<ClockItem> TimesSource { get; set; }

        /// <summary>
        ///     是否显示图片
        /// </summary>
        public bool IsShowImage
        {
            // The service is resolved from the container on every read. The result is true
            // whenever CurrentMode is not the enum's default value.
            get { return Container.Current.Get<IQuizServiceManager>().CurrentMode != default(Mode); }
        }

        /// <summary>
        ///     构造函数
        /// </summary>
        public QuestionNumViewModel()
        {
            // Key is the value passed on through QuestionSelected, while Value is the text shown.
            // The first entry pairs key "0.5" with the 30-second label.
            TimesSource = new ObservableCollection<ClockItem>
            {
                new ClockItem
                {
                    Key = "0.5",
                    Value = "30秒"
                }
            };
            // The loop adds keys 1 to 10, ten entries, for eleven in total. That total must stay
            // equal to ClockItemChoiceNum, or the insert/remove checks on the cancel entry stop
            // matching.
            for (var i = 1; i < 11; i++)
            {
                TimesSource.Add(new ClockItem
                {
                    Key = i.ToString(),
                    Value = Sytazo.Windows.Localization.Lang.Get("Lang.Quizs.ChoiceTime",i)
                });
            }
        }

        /// <summary>
        ///     设置可选项内容
        /// </summary>
        public string AddClock
        {
            get { return _addClock; }
            set
            {
                _addClock = value;
                // The literal name passed here must match the property name for XAML bindings to
                // refresh.
                RaisePropertyChanged("AddClock");
            }
        }

        /// <summary>
        ///     时间的显示
        /// </summary>
        public string TimeText
        {
            get { return _timeText; }
            set
            {
                _timeText = value;
                RaisePropertyChanged("TimeText");
            }
        }

        #endregion
    }

    /// <summary>
    ///     闹钟列表选项的辅助类
    /// </summary>
    public class ClockItem
    {
        /// <summary>
        ///     描述
        /// </summary>
        public string Key { get; set; }

        /// <summary>
        ///     数值
        /// </summary>
        public string Value { get; set; }
    }
}
