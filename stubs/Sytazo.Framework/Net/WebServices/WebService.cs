// Stand-in for the vendor framework: the base of the program's web service clients. Runs the
// request filters, sends the request over real HTTP to Host + its path (POST: the JSON body; GET:
// the body's fields as the query) and reads the JSON answer. A call that fails gives an
// unsuccessful answer carrying the HTTP status instead of throwing.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Reflection;
using System.Text;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Sytazo.IO;
using Sytazo.Net.Http;

namespace Sytazo.Net.WebServices
{
    /// <summary>
    /// Sends requests to the service at <see cref="Host"/>.
    /// </summary>
    public abstract class WebService
    {
        private static readonly HttpClient _client =
            new HttpClient(new HttpClientHandler { UseCookies = false }) { Timeout = TimeSpan.FromSeconds(30) };

        private readonly List<BasicHttpRequestFilter> _filters = new List<BasicHttpRequestFilter>();
        private readonly WebServiceSettings _settings;

        protected WebService() : this(new WebServiceSettings())
        {
        }

        protected WebService(WebServiceSettings settings)
        {
            _settings = settings;
        }

        /// <summary>
        /// The address the requests' paths are under, ending with "/".
        /// </summary>
        public string Host { get; set; }

        /// <summary>
        /// The filter runs on every request before it is sent, in the order added.
        /// </summary>
        public void AddRequestFilter(BasicHttpRequestFilter filter)
        {
            _filters.Add(filter);
        }

        public Task<T> GetAsync<T>(HttpRequest request) where T : HttpResponse, new()
        {
            return SendAsync<T>(HttpMethod.Get, request);
        }

        public Task<T> PostAsync<T>(HttpRequest request) where T : HttpResponse, new()
        {
            return SendAsync<T>(HttpMethod.Post, request);
        }

        private async Task<T> SendAsync<T>(HttpMethod method, HttpRequest request) where T : HttpResponse, new()
        {
            var watch = Stopwatch.StartNew();
            var url = Host;
            try
            {
                _filters.ForEach(f => f.Filter(request));
                var body = request.GetRequestData();
                url = Host + GetPath(request) + (method == HttpMethod.Get ? GetQuery(body) : string.Empty);
                var message = new HttpRequestMessage(method, url);
                if (method == HttpMethod.Post)
                {
                    message.Content = new ByteArrayContent(body);
                    message.Content.Headers.ContentType = new MediaTypeHeaderValue("application/json") { CharSet = "utf-8" };
                }

                foreach (var header in request.HeaderCollection.Where(h => h.Value != null))
                {
                    message.Headers.Remove(header.Key);
                    message.Headers.TryAddWithoutValidation(header.Key, header.Value);
                }

                if (request.CookieCollection.Count > 0)
                {
                    message.Headers.TryAddWithoutValidation("Cookie",
                        string.Join("; ", request.CookieCollection.Cast<Cookie>().Select(c => c.Name + "=" + c.Value)));
                }

                using (var answer = await _client.SendAsync(message).ConfigureAwait(false))
                {
                    var text = await answer.Content.ReadAsStringAsync().ConfigureAwait(false);
                    var response = answer.IsSuccessStatusCode ? JsonConvert.DeserializeObject<T>(text) ?? new T() : new T();
                    response.StatusCode = (int)answer.StatusCode;
                    Monitor(method, url, response.StatusCode, watch);
                    return response;
                }
            }
            catch (Exception ex)
            {
                Log.Warn(method + " " + url + " failed: " + ex.Message);
                return new T();
            }
        }

        private static string GetPath(HttpRequest request)
        {
            return request.Url != string.Empty
                ? request.Url
                : request.GetType().GetCustomAttributes<RequestAttribute>().FirstOrDefault()?.Api;
        }

        /// <summary>
        /// The body's fields as "?name=value&amp;...", leaving out nulls; empty when there are none.
        /// </summary>
        private static string GetQuery(byte[] body)
        {
            var fields = JObject.Parse(Encoding.UTF8.GetString(body)).Properties()
                .Where(p => p.Value.Type != JTokenType.Null)
                .Select(p => Uri.EscapeDataString(p.Name) + "=" + Uri.EscapeDataString(p.Value.ToString()))
                .ToList();
            return fields.Count == 0 ? string.Empty : "?" + string.Join("&", fields);
        }

        private void Monitor(HttpMethod method, string url, int statusCode, Stopwatch watch)
        {
            if (_settings?.ApiMonitorSetting != null)
            {
                Log.Info("[Api] " + method + " " + url + " " + statusCode + " in " + watch.ElapsedMilliseconds + " ms");
            }
        }
    }

    /// <summary>
    /// Runs an action on every request of a service before it is sent.
    /// </summary>
    public class BasicHttpRequestFilter
    {
        private readonly Action<HttpRequest> _filter;

        public BasicHttpRequestFilter(Action<HttpRequest> filter)
        {
            _filter = filter;
        }

        public void Filter(HttpRequest request)
        {
            _filter(request);
        }
    }

    /// <summary>
    /// How a service runs; with an ApiMonitorSetting every call is logged with its duration.
    /// </summary>
    public class WebServiceSettings
    {
        public ApiMonitorSettings ApiMonitorSetting { get; set; }
    }

    public class ApiMonitorSettings
    {
    }
}
