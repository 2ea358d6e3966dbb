using System.Configuration;

namespace Sytazo.EasiQuiz.UI
{
    /// <summary>
    /// The addresses of the web services from the program's appSettings (EasiCareHost,
    /// EasiClassHost, PopQuizHost); null when a key is absent, and each service then uses its
    /// published host.
    /// </summary>
    public static class WebServiceHosts
    {
        /// <summary>
        /// The collector, e.g. "http://127.0.0.1:5100/easicare/collector/".
        /// </summary>
        public static string EasiCare { get; set; } = ConfigurationManager.AppSettings["EasiCareHost"];

        /// <summary>
        /// The class answer service, e.g. "http://127.0.0.1:5101/".
        /// </summary>
        public static string EasiClass { get; set; } = ConfigurationManager.AppSettings["EasiClassHost"];

        /// <summary>
        /// The pop quiz's pages, without a trailing slash, e.g. "http://127.0.0.1:5102".
        /// </summary>
        public static string PopQuiz { get; set; } = ConfigurationManager.AppSettings["PopQuizHost"];
    }
}
