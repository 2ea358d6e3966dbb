/*
 * Base for quiz result views. It holds the chart and summary values a view binds to, and each
 * property raises PropertyChanged under its own name on every set, even when the value is
 * unchanged. The constructor sizes the Y axis from the number of connected clients, and derived
 * classes fill in the rest by overriding SetUserAnswerMapping. The two static helpers turn a list
 * of users into text through QuizHelper.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Sytazo.Composition;
using Sytazo.EasiNote.Utils;
using Sytazo.Quiz;
using Sytazo.Windows.Localization;

namespace Sytazo.EasiQuiz.UI
{
    public class ResultViewModel : PropertyChangeNotification
    {
        #region 字段

        private int _rightMembersNumber;

        private string _rightMembers;

        private ReadOnlyObservableCollection<AnswerOption> _answerOptions;

        private int _number;

        private string _notAnsweredMembers;

        private int _notAnsweredNumber;

        private double _axisYInterval;

        private QuizType _interactionType;

        private string _accuracy;
        private double _axisYMaximum;
        private double _dataPointWidth;
        private IList<ChartItem> _options;

        #endregion

        #region 属性

        /// <summary>
        /// Starts as an empty list rather than null, so the derived Refresh can enumerate it before
        /// any group data has been set.
        /// </summary>
        private IList<ChartItem> _groupOptions = new List<ChartItem>();
        public IList<ChartItem> GroupOptions
        {
            get { return _groupOptions; }
            set
            {
                _groupOptions = value;
                RaisePropertyChanged("GroupOptions");
            }
        }

        public QuizType InteractionType
        {
            get { return _interactionType; }
            set
            {
                _interactionType = value;
                RaisePropertyChanged("InteractionType");
            }
        }

        public string RightMembers
        {
            get { return _rightMembers; }
            set
            {
                _rightMembers = value;
                RaisePropertyChanged("RightMembers");
            }
        }

        public int RightMembersNumber
        {
            get { return _rightMembersNumber; }
            set
            {
                _rightMembersNumber = value;
                RaisePropertyChanged("RightMembersNumber");
            }
        }

        public ReadOnlyObservableCollection<AnswerOption> AnswerOptions
        {
            get { return _answerOptions; }
            set
            {
                _answerOptions = value;
                RaisePropertyChanged("AnswerOptions");
            }
        }

        /// <summary>
        /// A virtual auto-property with no change notification; derived classes override it.
        /// </summary>
        public virtual ObservableCollection<AnswerOption> AllAnswerOptions { get; set; }

        public string Accuracy
        {
            get { return _accuracy; }
            set
            {
                _accuracy = value;
                RaisePropertyChanged("Accuracy");
            }
        }

        /// <summary>
        /// Resolved from the container on every access, not cached.
        /// </summary>
        protected static IQuizServiceManager QuizServiceManager
        {
            get { return Container.Current.Get<IQuizServiceManager>(); }
        }

        public double AxisYMaximum
        {
            get { return _axisYMaximum; }
            set
            {
                _axisYMaximum = value;
                RaisePropertyChanged("AxisYMaximum");
            }
        }

        public IList<ChartItem> Options
        {
            get { return _options; }
            set
            {
                _options = value;
                RaisePropertyChanged("Options");
            }
        }

        public double DataPointWidth
        {
            get { return _dataPointWidth; }
            set
            {
                _dataPointWidth = value;
                RaisePropertyChanged("DataPointWidth");
            }
        }

        public int Number
        {
            get { return _number; }
            set
            {
                _number = value;
                RaisePropertyChanged("Number");
            }
        }

        public string NotAnsweredMembers
        {
            get { return _notAnsweredMembers; }
            set
            {
                _notAnsweredMembers = value;
                RaisePropertyChanged("NotAnsweredMembers");
            }
        }

        public int NotAnsweredNumber
        {
            get { return _notAnsweredNumber; }
            set
            {
                _notAnsweredNumber = value;
                RaisePropertyChanged("NotAnsweredNumber");
            }
        }

        public double AxisYInterval
        {
            get { return _axisYInterval; }
            set
            {
                _axisYInterval = value;
                RaisePropertyChanged("AxisYInterval");
            }
        }

        #endregion

        #region 初始化

        /// <summary>
        /// A public field that raises no notification; the derived Refresh replaces it with the
        /// current answer key.
        /// </summary>
        public List<string> RightAnswer = new List<string>();

        public ResultViewModel()
        {
            // The axis maximum is 1.2 times the client count, e.g. 25 clients gives 30; with no
            // clients it falls back to 6.5.
            _axisYMaximum = QuizServiceManager.Clients.Count * 1.2 > 0 ? QuizServiceManager.Clients.Count * 1.2 : 6.5;
            // Reads the maximum just set, so the interval is half the client count: 30 gives 12.5,
            // and 6.5 gives about 2.71.
            _axisYInterval = AxisYMaximum * 0.5 / 1.2 > 0 ? AxisYMaximum * 0.5 / 1.2 : 15.6;
        }

        #endregion

        #region 功能

        /// <summary>
        /// Does nothing here; derived classes fill the charts and counts.
        /// </summary>
        public virtual void SetUserAnswerMapping(IDictionary<string, string> userAnswerMapping)
        {
        }

        /// <summary>
        /// Puts the localized count header on the first line and the aggregated names below it; an
        /// empty list yields only the header.
        /// </summary>
        protected static string GenerateToolTipText(List<string> users)
        {
            if (users.Count > 0)
            {
                var userString = QuizHelper.GenerateAggregateText(users);
                userString = Lang.Get("Lang.Quizs.UserCount") + "\n" + userString;
                return userString;
            }
            else
            {
                return Lang.Get("Lang.Quizs.UserCount");
            }
        }
        
        /// <summary>
        /// Returns an empty string for an empty list, otherwise QuizHelper's aggregated text.
        /// </summary>
        protected static string GenerateName(List<string> users)
        {
            var userString = "";
            if (users.Count > 0)
            {
                userString = QuizHelper.GenerateAggregateText(users);
            }
            return userString;
        }

        #endregion
    }
}
