namespace Sytazo.EasiQuiz.UI
{
    /// <summary>
    ///     自评结果: the average, highest, lowest and total score and who took part, from the
    ///     window's AssessmentViewModel.
    /// </summary>
    public partial class AssessmentControl
    {
        public AssessmentControl()
        {
            InitializeComponent();
        }
    }
}
