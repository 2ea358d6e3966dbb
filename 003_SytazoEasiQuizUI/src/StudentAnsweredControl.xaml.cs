namespace Sytazo.EasiQuiz.UI
{
    /// <summary>
    /// The chart of how many students chose each option of a question, over the question's
    /// ResultViewModel.
    /// </summary>
    public partial class StudentAnsweredControl
    {
        public StudentAnsweredControl()
        {
            InitializeComponent();
        }
    }
}
