namespace Sytazo.EasiQuiz.UI
{
    /// <summary>
    ///     随机点名控制器; the window itself is opened by the board's, the phone's and the panel's
    ///     messages.
    /// </summary>
    public static class RandomController
    {
        /// <summary>
        ///     The closing window stops being the current one, so the phone's stop and re-random no
        ///     longer reach it.
        /// </summary>
        public static void SetCloseState()
        {
            if (QuizWindowManager.CurrentWindow is RandomWindow)
            {
                QuizWindowManager.CurrentWindow = null;
            }
        }
    }
}
