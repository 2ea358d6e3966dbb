// Stand-in for the vendor framework: the base of the requests a WebService sends. The request's
// own public properties are its JSON body; the service's filters add headers and cookies.
using System.Collections.Generic;
using System.Net;
using System.Text;
using Newtonsoft.Json;

namespace Sytazo.Net.Http
{
    /// <summary>
    /// A request to a web service; its path comes from <see cref="Url"/> or its
    /// <see cref="RequestAttribute"/>.
    /// </summary>
    public abstract class HttpRequest
    {
        [JsonIgnore]
        public HeaderCollection HeaderCollection { get; } = new HeaderCollection();

        [JsonIgnore]
        public CookieCollection CookieCollection { get; } = new CookieCollection();

        /// <summary>
        /// The path under the service's host; empty when the RequestAttribute's Api is the path.
        /// </summary>
        [JsonIgnore]
        public virtual string Url => string.Empty;

        /// <summary>
        /// The request's properties as UTF-8 JSON; "{}" when it has none.
        /// </summary>
        public byte[] GetRequestData()
        {
            return Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(this));
        }
    }

    /// <summary>
    /// The headers of a request in the order added; a value may be null (not sent) and a later
    /// value of the same name replaces the earlier one when sent.
    /// </summary>
    public class HeaderCollection : List<KeyValuePair<string, string>>
    {
        public void Add(string name, string value)
        {
            Add(new KeyValuePair<string, string>(name, value));
        }
    }
}
