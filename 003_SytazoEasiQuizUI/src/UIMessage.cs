namespace Sytazo.EasiQuiz.UI
{
    /// <summary>
    /// The keys the windows publish and subscribe to on the event aggregator.
    /// </summary>
    public static class UIMessage
    {
        /// <summary>
        /// A round's result was reported.
        /// </summary>
        public const string QuizReported = "QuizReported";

        /// <summary>
        /// The quiz panel's popup is to close.
        /// </summary>
        public const string CloseQuizPopup = "CloseQuizPopup";
    }
}
