using Sytazo.EasiNote.Utils;

namespace Sytazo.EasiQuiz.UI
{
    /// <summary>
    /// What the quiz panel shows: the name of the chosen class.
    /// </summary>
    public class QuizContentViewModel : PropertyChangeNotification
    {
        private string _className = string.Empty;

        public string ClassName
        {
            get => _className;
            set
            {
                _className = value;
                RaisePropertyChanged(nameof(ClassName));
            }
        }
    }
}
