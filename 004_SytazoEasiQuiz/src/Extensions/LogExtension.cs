/*
 * Starts the log in the Log folder under the app data folder, then hooks the two process-wide
 * handlers for uncaught exceptions. Detach unhooks them again. Both handlers write through Log, so
 * Initialize must run before the hooks are added.
 */
using System;
using System.Threading.Tasks;
using Sytazo.IO;

namespace Sytazo.EasiQuiz
{
    /// <summary>
    /// Sets up the program's log under its data folder and logs the exceptions nobody caught.
    /// </summary>
    internal class LogExtension : IExtension
    {
        public void Attach(App app)
        {
            Log.Initialize(System.IO.Path.Combine(EQ.Path.ApplicationDataFolder, "Log"));
            AppDomain.CurrentDomain.UnhandledException += OnUnhandledException;
            TaskScheduler.UnobservedTaskException += OnUnobservedTaskException;
            Log.Info("EasiQuiz " + EQ.Info.Version + " started.");
        }

        public void Detach(App app)
        {
            AppDomain.CurrentDomain.UnhandledException -= OnUnhandledException;
            TaskScheduler.UnobservedTaskException -= OnUnobservedTaskException;
            Log.Info("EasiQuiz exited.");
        }

        private static void OnUnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            // ExceptionObject is typed as object and need not be an Exception. The process can
            // still terminate after this handler returns.
            Log.Fatal(e.ExceptionObject);
        }

        private static void OnUnobservedTaskException(object sender, UnobservedTaskExceptionEventArgs e)
        {
            Log.Error("Unobserved task exception.", e.Exception);
            // Marking the exception observed keeps it from being rethrown on the finalizer thread
            // under the legacy escalation policy, so it is only logged.
            e.SetObserved();
        }
    }
}
