// Stand-in for the vendor telemetry SDK (Myou): its crash notification arguments and exception
// post, recorded in Myou.txt in the log folder like the other telemetry; and its JSON helper.
using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using Sytazo.Net.WebServices;

namespace Myou
{
    /// <summary>
    /// A crash being reported; handlers add lines to go with the report.
    /// </summary>
    public class CrashEventArgs : EventArgs
    {
        public IList<string> CrashInfoList { get; } = new List<string>();
    }

    public static class MyouService
    {
        public static void PostException(Exception exception, string tips, string context)
        {
            StandInRecord.Append("Myou.txt", new { Error = exception?.ToString(), Tips = tips, Context = context });
        }
    }
}

namespace Myou.Utils
{
    public static class JsonUtil
    {
        public static T ToObject<T>(string json)
        {
            return JsonConvert.DeserializeObject<T>(json);
        }
    }
}
