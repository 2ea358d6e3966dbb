// Stand-in for the vendor framework: the base of the answers a WebService reads.
using Newtonsoft.Json;

namespace Sytazo.Net.Http
{
    /// <summary>
    /// An answer of a web service: Success as the service says it, StatusCode the HTTP status (0
    /// when no answer came).
    /// </summary>
    public class HttpResponse
    {
        public bool Success { get; set; }

        [JsonIgnore]
        public int StatusCode { get; set; }
    }
}
