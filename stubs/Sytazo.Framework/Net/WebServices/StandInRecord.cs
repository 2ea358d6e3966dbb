// Stand-in for the vendor framework: where the telemetry and feedback stand-ins record what they
// are sent, one JSON line per call in a file of the log folder.
using System;
using System.IO;
using Newtonsoft.Json;
using Sytazo.IO;

namespace Sytazo.Net.WebServices
{
    internal static class StandInRecord
    {
        private static readonly object _sync = new object();

        public static string PathOf(string fileName)
        {
            return Path.Combine(Log.LogFolder, fileName);
        }

        /// <summary>
        /// Appends the entry with the time; false when the file could not be written.
        /// </summary>
        public static bool Append(string fileName, object entry)
        {
            try
            {
                var line = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff ") + JsonConvert.SerializeObject(entry) + Environment.NewLine;
                lock (_sync)
                {
                    File.AppendAllText(PathOf(fileName), line);
                }

                return true;
            }
            catch (Exception ex)
            {
                Log.Warn(ex);
                return false;
            }
        }
    }
}
