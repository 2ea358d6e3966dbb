namespace Sytazo.EasiQuiz.UI
{
    /// <summary>
    /// The window showing the exam papers; the page calls BeginTest with the chosen paper.
    /// </summary>
    public interface IPopQuizBrowserHost
    {
        /// <summary>
        /// content is the paper as JSON, in the QuizData contract.
        /// </summary>
        void BeginTest(string content);
    }
}
