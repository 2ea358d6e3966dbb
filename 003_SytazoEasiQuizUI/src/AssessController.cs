using Sytazo.Composition;

namespace Sytazo.EasiQuiz.UI
{
    /// <summary>
    ///     自评控制器
    /// </summary>
    public static class AssessController
    {
        /// <summary>
        ///     A student was chosen for the assessment; the sender is the student's id.
        /// </summary>
        public const string AssessmentClient = "AssessmentClient";

        /// <summary>
        ///     The assessment closed; the student choice closes with it.
        /// </summary>
        public const string AssessmentClose = "AssessmentClose";

        /// <summary>
        ///     打开自评窗口; it starts the assessment when loaded.
        /// </summary>
        public static void Enter()
        {
            QuizWindowManager.Show<AssessmentWindow>();
        }

        /// <summary>
        ///     The closing window stops being the current one, and a student choice still open
        ///     closes.
        /// </summary>
        public static void SetCloseState()
        {
            if (QuizWindowManager.CurrentWindow is AssessmentWindow)
            {
                QuizWindowManager.CurrentWindow = null;
            }

            Container.Current.Get<Sytazo.EventAggregator.EventAggregator>().Publish(AssessmentClose);
        }
    }
}
