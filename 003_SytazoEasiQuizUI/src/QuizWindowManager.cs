/*
 * Keeps at most one tracked quiz window through the static CurrentWindow. Show creates a topmost
 * window, closes the previously tracked one and shows the new one modal or modeless. Close
 * activates the owner, closes the tracked window and forgets it.
 */
using System.Windows;

namespace Sytazo.EasiQuiz.UI
{
    /// <summary>
    ///     窗体管理器
    /// </summary>
    internal static class QuizWindowManager
    {
        #region 公共成员定义

        /// <summary>
        ///     当前的显示的窗口
        /// </summary>
        public static Window CurrentWindow;

        /// <summary>
        ///     显示窗体
        /// </summary>
        public static TWindow Show<TWindow>(bool isModalWindow = false, string title = "") where TWindow : Window, new()
        {
            var window = new TWindow();
            if (title != "") window.Title = title;
            window.Topmost = true;
            CurrentWindow?.Close();
            CurrentWindow = window; // Store last current window
            // ShowDialog blocks until the window closes, so in modal use the caller gets back an
            // already closed window that CurrentWindow still references.
            if (isModalWindow) window.ShowDialog();
            else window.Show();
            return window;
        }

        /// <summary>
        ///     关闭
        /// </summary>
        public static void Close()
        {
            CurrentWindow?.Owner?.Activate();
            CurrentWindow?.Close();
            CurrentWindow?.Owner?.Activate();
            CurrentWindow = null;
        }

        #endregion        
    }
}
