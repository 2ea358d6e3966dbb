namespace Sytazo.EasiQuiz.UI
{
    /// <summary>
    ///     签到控制器
    /// </summary>
    public static class SignController
    {
        /// <summary>
        ///     打开签到窗口; it starts the sign-in when loaded.
        /// </summary>
        public static void Enter()
        {
            QuizWindowManager.Show<SignInWindow>();
        }

        /// <summary>
        ///     The closing window stops being the current one.
        /// </summary>
        public static void SetCloseState()
        {
            if (QuizWindowManager.CurrentWindow is SignInWindow)
            {
                QuizWindowManager.CurrentWindow = null;
            }
        }
    }
}
