using Sytazo.EasiNote.Utils;

namespace Sytazo.EasiQuiz.UI
{
    /// <summary>
    /// One question's row while answering: how many answered and who has not.
    /// </summary>
    public class QuestionItem : PropertyChangeNotification
    {
        private string _noAnswerNumber;
        private double _answeredNumberRate;
        private string _notCompleteMemberString;

        /// <summary>
        /// The question's number, from "1".
        /// </summary>
        public string Number { get; set; }

        public string NoAnswerNumber
        {
            get { return _noAnswerNumber; }
            set
            {
                _noAnswerNumber = value;
                RaisePropertyChanged("NoAnswerNumber");
            }
        }

        /// <summary>
        /// Answered share in percent, 0 to 100.
        /// </summary>
        public double AnsweredNumberRate
        {
            get { return _answeredNumberRate; }
            set
            {
                _answeredNumberRate = value;
                RaisePropertyChanged("AnsweredNumberRate");
            }
        }

        /// <summary>
        /// Names of the students still to answer, joined with "、".
        /// </summary>
        public string NotCompleteMemberString
        {
            get { return _notCompleteMemberString; }
            set
            {
                _notCompleteMemberString = value;
                RaisePropertyChanged("NotCompleteMemberString");
            }
        }
    }
}
