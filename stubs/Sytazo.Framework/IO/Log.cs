// Stand-in for the vendor framework: the program's log. Writes timestamped lines (level, thread
// id) to a daily file in the log folder; thread-safe and never throws.
using System;
using System.Globalization;
using System.Text;
using System.Threading;

namespace Sytazo.IO
{
    /// <summary>
    /// Writes log lines to <c>yyyy-MM-dd.log</c> in <see cref="LogFolder"/>.
    /// </summary>
    /// <remarks>
    /// Usable before <see cref="Initialize"/> (the default folder is then used). Failures to
    /// write are swallowed and the line is lost.
    /// </remarks>
    public static class Log
    {
        private static readonly object _sync = new object();
        private static readonly Encoding _encoding = new UTF8Encoding(false);
        private static string _logFolder;

        /// <summary>
        /// The folder of the log files; created when read. Defaults to
        /// <c>&lt;LocalApplicationData&gt;/EasiQuiz/Log</c> (or the temp folder when there is none).
        /// </summary>
        public static string LogFolder
        {
            get
            {
                string folder;
                lock (_sync)
                {
                    if (_logFolder == null)
                    {
                        _logFolder = GetDefaultFolder();
                    }

                    folder = _logFolder;
                }

                TryCreateFolder(folder);
                return folder;
            }
        }

        /// <summary>
        /// Sets the log folder and creates it. Null or blank restores the default; an invalid
        /// path keeps the current folder and is logged as a warning.
        /// </summary>
        public static void Initialize(string logFolder)
        {
            string folder;
            try
            {
                folder = string.IsNullOrWhiteSpace(logFolder)
                    ? GetDefaultFolder()
                    : System.IO.Path.GetFullPath(logFolder);
            }
            catch (Exception ex)
            {
                Warn("Invalid log folder '" + logFolder + "': " + ex.Message);
                return;
            }

            lock (_sync)
            {
                _logFolder = folder;
            }

            TryCreateFolder(folder);
        }

        /// <summary>Writes an INFO line.</summary>
        public static void Info(object message)
        {
            Write("INFO", message);
        }

        /// <summary>Writes a WARN line.</summary>
        public static void Warn(object message)
        {
            Write("WARN", message);
        }

        /// <summary>Writes an ERROR line.</summary>
        public static void Error(object message)
        {
            Write("ERROR", message);
        }

        /// <summary>Writes an ERROR line with the exception's details.</summary>
        public static void Error(string message, Exception exception)
        {
            string text = exception == null
                ? message
                : message + Environment.NewLine + exception;
            Write("ERROR", text);
        }

        /// <summary>Writes a FATAL line.</summary>
        public static void Fatal(object message)
        {
            Write("FATAL", message);
        }

        private static void Write(string level, object message)
        {
            try
            {
                DateTime now = DateTime.Now;
                string line = string.Format(
                    CultureInfo.InvariantCulture,
                    "{0:yyyy-MM-dd HH:mm:ss.fff} [{1}] [{2}] {3}{4}",
                    now,
                    level,
                    Thread.CurrentThread.ManagedThreadId,
                    ToText(message),
                    Environment.NewLine);
                string file = System.IO.Path.Combine(
                    LogFolder,
                    now.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture) + ".log");
                byte[] bytes = _encoding.GetBytes(line);
                lock (_sync)
                {
                    // Shared so that a second copy of the program can write to the same file.
                    using (var stream = new System.IO.FileStream(
                        file,
                        System.IO.FileMode.Append,
                        System.IO.FileAccess.Write,
                        System.IO.FileShare.ReadWrite))
                    {
                        stream.Write(bytes, 0, bytes.Length);
                    }
                }
            }
            catch (Exception)
            {
                // Logging never throws.
            }
        }

        private static string ToText(object message)
        {
            if (message == null)
            {
                return "(null)";
            }

            try
            {
                return message.ToString();
            }
            catch (Exception ex)
            {
                return "(ToString failed: " + ex.Message + ")";
            }
        }

        private static string GetDefaultFolder()
        {
            string root = null;
            try
            {
                root = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
            }
            catch (Exception)
            {
                // Falls back to the temp folder below.
            }

            if (string.IsNullOrEmpty(root))
            {
                root = System.IO.Path.GetTempPath();
            }

            return System.IO.Path.Combine(root, "EasiQuiz", "Log");
        }

        private static void TryCreateFolder(string folder)
        {
            try
            {
                System.IO.Directory.CreateDirectory(folder);
            }
            catch (Exception)
            {
                // Reported by the failing write, which is swallowed too.
            }
        }
    }
}
