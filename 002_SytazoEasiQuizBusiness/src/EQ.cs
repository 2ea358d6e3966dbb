using System;
using System.IO;
using System.Reflection;

namespace Sytazo.EasiQuiz
{
    /// <summary>
    /// The program's places and facts, shared by the business code and the windows.
    /// </summary>
    public static class EQ
    {
        private static readonly Lazy<Business.IInfoCollection> _collection =
            new Lazy<Business.IInfoCollection>(() => new Business.InfoCollection());

        /// <summary>
        /// The program's usage events and errors; created on first use.
        /// </summary>
        public static Business.IInfoCollection Collection => _collection.Value;

        /// <summary>
        /// Folders of the program; the writable ones are created on first use.
        /// </summary>
        public static class Path
        {
            /// <summary>
            /// The folder the program was started from.
            /// </summary>
            public static string ApplicationStartupPath => AppDomain.CurrentDomain.BaseDirectory;

            /// <summary>
            /// The user's data folder of the program.
            /// </summary>
            public static string ApplicationDataFolder =>
                Ensure(System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "EasiQuiz"));

            public static string TempFolder => Ensure(System.IO.Path.Combine(System.IO.Path.GetTempPath(), "EasiQuiz"));

            /// <summary>
            /// The sounds the windows play, shipped beside the program.
            /// </summary>
            public static string SoundsPath => System.IO.Path.Combine(ApplicationStartupPath, "Sounds");

            private static string Ensure(string folder)
            {
                Directory.CreateDirectory(folder);
                return folder;
            }
        }

        public static class Info
        {
            /// <summary>
            /// The program's version, e.g. "5.1.4".
            /// </summary>
            public static string Version => (Assembly.GetEntryAssembly() ?? typeof(EQ).Assembly).GetName().Version.ToString(3);
        }
    }
}
