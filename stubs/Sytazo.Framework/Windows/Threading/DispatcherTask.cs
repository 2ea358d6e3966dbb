// Stand-in for the vendor framework: runs work later on the UI dispatcher, at once (queued) or
// after a delay.
using System;
using System.IO;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Threading;

namespace Sytazo.Windows.Threading
{
    /// <summary>
    /// Queues work on the UI dispatcher: the application's, or else the calling thread's.
    /// </summary>
    public static class DispatcherTask
    {
        /// <summary>
        /// Queues <paramref name="action"/> to run after the dispatcher's current work.
        /// </summary>
        public static void Start(Action action)
        {
            if (action == null)
            {
                throw new ArgumentNullException(nameof(action));
            }

            GetDispatcher().BeginInvoke(action);
        }

        /// <summary>
        /// Runs <paramref name="action"/> once on the dispatcher after
        /// <paramref name="delayMilliseconds"/> milliseconds.
        /// </summary>
        public static void Start(int delayMilliseconds, Action action)
        {
            if (delayMilliseconds < 0)
            {
                throw new ArgumentOutOfRangeException(nameof(delayMilliseconds));
            }

            if (action == null)
            {
                throw new ArgumentNullException(nameof(action));
            }

            // A running timer is kept alive by its dispatcher.
            var timer = new DispatcherTimer(DispatcherPriority.Normal, GetDispatcher())
            {
                Interval = TimeSpan.FromMilliseconds(delayMilliseconds),
            };
            timer.Tick += (sender, args) =>
            {
                timer.Stop();
                action();
            };
            timer.Start();
        }

        private static Dispatcher GetDispatcher()
        {
            try
            {
                return GetApplicationDispatcher() ?? Dispatcher.CurrentDispatcher;
            }
            catch (FileNotFoundException)
            {
                // No WPF application library (Mono, which runs the tests, has none).
                return Dispatcher.CurrentDispatcher;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static Dispatcher GetApplicationDispatcher()
        {
            return Application.Current?.Dispatcher;
        }
    }
}
