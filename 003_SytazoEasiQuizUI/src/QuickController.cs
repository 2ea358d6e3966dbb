namespace Sytazo.EasiQuiz.UI
{
    /// <summary>
    ///     抢答控制器
    /// </summary>
    public static class QuickController
    {
        /// <summary>
        ///     打开抢答窗口; it enters the quick mode when loaded and starts on its button.
        /// </summary>
        public static void Enter()
        {
            QuizWindowManager.Show<QuickWindow>();
        }

        /// <summary>
        ///     The closing window stops being the current one, so the phone's stop and re-quick no
        ///     longer reach it.
        /// </summary>
        public static void SetCloseState()
        {
            if (QuizWindowManager.CurrentWindow is QuickWindow)
            {
                QuizWindowManager.CurrentWindow = null;
            }
        }
    }
}
