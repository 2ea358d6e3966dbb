/*
 * Extension methods that park a window off-screen to the left while keeping it loaded, and bring
 * it back as a maximized, activated editing window. Two static maps hold the state. One, keyed by
 * native handle, records the taskbar flag, state and bounds captured when a window is hidden, and
 * its presence is what IsHidden reports. The other records each window's WindowPosition and drives
 * the WindowPositionChanged event. SetShowPosition hooks LocationChanged, so a parked window that
 * gets moved is pushed back outside, and hooks Closed, so its entry is dropped.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Interop;
using Sytazo.EasiNote.Utils;
using Sytazo.Windows.Threading;

namespace Sytazo.EasiQuiz.Business
{
    public static class WindowExtension
    {
        /// <summary>
        /// ShowOutside adds or refreshes entries and ShowInside removes them.
        /// </summary>
        private static readonly Dictionary<IntPtr, Tuple<bool, WindowState, Rect>> WindowHandleAndInfoMapping =
            new Dictionary<IntPtr, Tuple<bool, WindowState, Rect>>();

        /// <summary>
        /// A window with no entry is treated as ScreenMiddle, and its entry is removed when it closes.
        /// </summary>
        private static readonly Dictionary<Window, WindowPosition> WindowPositions =
            new Dictionary<Window, WindowPosition>();

        public static bool IsHidden(this Window window)
        {
            var handle = window.GetHandle();
            // GetHandle creates the native window when needed, so asking this of a never-shown
            // window creates its handle.
            return WindowHandleAndInfoMapping.ContainsKey(handle);
        }

        public static WindowPosition GetShowPosition(this Window window)
        {
            if (!WindowPositions.ContainsKey(window))
                return WindowPosition.ScreenMiddle;

            return WindowPositions[window];
        }

        public static void SetShowPosition(this Window window, WindowPosition position)
        {
            // A window with no entry counts as ScreenMiddle, so registering a new window as
            // ScreenMiddle raises no event.
            var beforePosition = WindowPosition.ScreenMiddle;
            if (WindowPositions.ContainsKey(window))
            {
                beforePosition = WindowPositions[window];
                WindowPositions[window] = position;
            }
            else
            {
                // Removing before adding keeps a single LocationChanged subscription even if the
                // handler was already attached.
                window.LocationChanged -= HideWindow_LocationChanged;
                window.LocationChanged += HideWindow_LocationChanged;
                window.Closed += Window_Closed;
                WindowPositions.Add(window, position);
            }

            if (beforePosition != position)
                WindowPositionChanged?.Invoke(window, position);
        }

        public static event EventHandler<WindowPosition> WindowPositionChanged;

        public static void OnWindowPositionChanged(object sender, WindowPosition e)
        {
            WindowPositionChanged?.Invoke(sender, e);
        }

        /// <summary>
        /// The native window is created if it was never shown, so a window hidden before it was
        /// ever shown is keyed by the handle it keeps.
        /// </summary>
        private static IntPtr GetHandle(this Window window)
        {
            var windowInteropHelper = new WindowInteropHelper(window);
            return windowInteropHelper.EnsureHandle();
        }

        private static void HideWindow_LocationChanged(object sender, EventArgs e)
        {
            var window = sender as Window;
            if (window == null)
                return;

            // While the window is parked on the left, any move sends it back outside, so dragging
            // or layout cannot bring it into view.
            if (window.GetShowPosition() == WindowPosition.SideHalfHideLeft)
                window.MoveOutside();
        }

        private static void Window_Closed(object sender, EventArgs e)
        {
            var window = (Window)sender;
            window.LocationChanged -= HideWindow_LocationChanged;
            window.Closed -= Window_Closed;
            WindowPositions.Remove(window);
        }

        private static void MoveOutside(this Window window)
        {
            // Puts the right edge a full primary-screen width left of zero. With a 1920-wide
            // screen and an 800-wide window, Left becomes -2720 and the right edge sits at -1920.
            window.Left = -SystemParameters.PrimaryScreenWidth - window.Width;
        }

        public static void ShowOutside(this Window window)
        {
            if (window == null)
                return;

            var rect = new Rect(window.Left, window.Top, window.Width, window.Height);
            var info = new Tuple<bool, WindowState, Rect>(window.ShowInTaskbar, window.WindowState, rect);
            var handle = window.GetHandle();
            if (WindowHandleAndInfoMapping.ContainsKey(handle))
            {
                // Stored bounds are only replaced while the window's bottom-right corner is not
                // off-screen to the left or top, so a second hide does not overwrite the original
                // position with the off-screen one.
                if (rect.BottomRight.Y >= 0 && rect.BottomRight.X >= 0)
                {
                    WindowHandleAndInfoMapping[handle] = info;
                }
            }
            else
                WindowHandleAndInfoMapping.Add(handle, info);

            // Bounds are recorded even on a repeat call, before this early return for a window
            // already parked on the left.
            if (window.GetShowPosition() == WindowPosition.SideHalfHideLeft)
                return;
            window.SetShowPosition(WindowPosition.SideHalfHideLeft);
            // The window leaves Maximized first so that the new Left from MoveOutside positions it
            // off-screen.
            if (window.WindowState == WindowState.Maximized)
                window.WindowState = WindowState.Normal;
            window.MoveOutside();

            window.ShowInTaskbar = false;
            window.ShowActivated = false;
            window.IsEnabled = false;
            // The window is shown and then hidden at once, so it is loaded while it stays
            // invisible and disabled (GetHandle above has already created its native window).
            window.Show();
            window.Visibility = Visibility.Hidden;
        }

        public static void ShowInside(this Window window, bool returnToEdit)
        {
            if (window == null)
                return;

            var handle = window.GetHandle();
            Tuple<bool, WindowState, Rect> info;
            // Removing the entry makes IsHidden return false from here on.
            if (WindowHandleAndInfoMapping.TryGetValue(handle, out info))
                WindowHandleAndInfoMapping.Remove(handle);

            // If the window is already in edit mode, it is only reactivated, without the height
            // refresh.
            if (window.GetShowPosition() == WindowPosition.EditableMiddle)
            {
                ActiveEditWindow(window, false);
                return;
            }

            window.SetShowPosition(WindowPosition.EditableMiddle);

            // The position is reset from the off-screen Left to the origin before maximizing.
            window.Left = 0;
            window.Top = 0;
            window.WindowState = WindowState.Maximized;
            ActiveEditWindow(window, true);
        }

        public static void ShowInside(this Window window)
        {
            ShowInside(window, false);
        }

        /// <summary>
        /// Topmost is set so that Show and Activate bring the window in front of others; the
        /// delayed step clears it again.
        /// </summary>
        private static void ActiveEditWindow(Window window, bool needRefresh)
        {
            window.ShowInTaskbar = true;
            window.ShowActivated = true;
            window.IsEnabled = true;
            window.Topmost = true;
            window.Show();
            window.Activate();
            // Passes 500 and a follow-up to DispatcherTask.Start. The follow-up drops Topmost only
            // if the window is still in edit mode, since it may have been parked again in the
            // meantime.
            DispatcherTask.Start(500,
                                () =>
                                    {
                                        if (window.GetShowPosition() == WindowPosition.EditableMiddle)
                                        {
                                            window.Topmost = false;
                                            window.Activate();
                                        }
                                        if (needRefresh && window.WindowState == WindowState.Normal)
                                        {
                                            // Growing and then shrinking the height by one leaves
                                            // the size unchanged but makes WPF lay the window out
                                            // again.
                                            window.Height = window.Height + 1;
                                            window.Height = window.Height - 1;
                                        }
                                        else if (window.WindowState == WindowState.Minimized)
                                        {
                                            // A window that was minimized in the meantime is
                                            // restored instead.
                                            SystemCommands.RestoreWindow(window);
                                        }
                                    });
        }

        private static void EnsureWindowMaximized(Window window)
        {
            if (window.WindowState != WindowState.Maximized)
                window.WindowState = WindowState.Maximized;
        }
    }
}
