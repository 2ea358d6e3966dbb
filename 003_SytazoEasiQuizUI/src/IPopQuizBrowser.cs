namespace Sytazo.EasiQuiz.UI
{
    /// <summary>
    /// The window showing a paper during a pop quiz; the page sends the paper's right answers.
    /// </summary>
    public interface IPopQuizBrowser
    {
        /// <summary>
        /// content is the answers as JSON, in the QuestionAnswerItems contract.
        /// </summary>
        void GetRightAnswersFromWeb(string content);
    }
}
