using Sytazo.EasiNote.Utils;

namespace Sytazo.EasiQuiz.UI
{
    /// <summary>
    /// One option of a question's result; the teacher marks the right ones with IsAnswer.
    /// </summary>
    public class AnswerOption : PropertyChangeNotification
    {
        private bool _isAnswer;

        public bool IsAnswer
        {
            get { return _isAnswer; }
            set
            {
                _isAnswer = value;
                RaisePropertyChanged("IsAnswer");
            }
        }

        public string Option { get; set; }

        public string OptionLabel { get; set; }

        /// <summary>
        /// The radio group of a single answer's options.
        /// </summary>
        public string GroupName { get; set; }
    }
}
