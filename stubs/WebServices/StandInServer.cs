// Stand-in for the program's web services: the HTTP server under all of them, answering JSON or
// pages on 127.0.0.1.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace WebServices
{
    /// <summary>
    /// Listens on http://127.0.0.1:port/ and hands every request to <see cref="Answer"/>.
    /// </summary>
    public abstract class StandInServer : IDisposable
    {
        private readonly object _sync = new object();
        private HttpListener _listener;

        /// <summary>
        /// The port listened on (a free one when Start was given 0).
        /// </summary>
        public int Port { get; private set; }

        /// <summary>
        /// "http://127.0.0.1:port/".
        /// </summary>
        public string Address => "http://127.0.0.1:" + Port + "/";

        /// <summary>
        /// Each request and what was done with it, for people to read.
        /// </summary>
        public event Action<string> Notice;

        public void Start(int port)
        {
            Port = port == 0 ? FreePort() : port;
            _listener = new HttpListener();
            _listener.Prefixes.Add(Address);
            _listener.Start();
            new Thread(Serve) { IsBackground = true, Name = GetType().Name }.Start();
        }

        public void Stop()
        {
            try
            {
                _listener?.Close();
            }
            catch (Exception)
            {
                // Already stopped.
            }
        }

        public void Dispose()
        {
            Stop();
        }

        /// <summary>
        /// Answers one request; the path is the URL's unescaped absolute path.
        /// </summary>
        protected abstract void Answer(HttpListenerContext context, string path);

        protected void Tell(string text)
        {
            Notice?.Invoke(text);
        }

        /// <summary>
        /// Adds the item to the list under the server's lock.
        /// </summary>
        protected void Keep<T>(List<T> list, T item)
        {
            lock (_sync)
            {
                list.Add(item);
            }
        }

        /// <summary>
        /// A copy of the list taken under the server's lock.
        /// </summary>
        protected IList<T> Copy<T>(List<T> list)
        {
            lock (_sync)
            {
                return list.ToList();
            }
        }

        protected static JObject ReadJson(HttpListenerRequest request)
        {
            using (var reader = new StreamReader(request.InputStream, Encoding.UTF8))
            {
                return JObject.Parse(reader.ReadToEnd());
            }
        }

        protected static void Write(HttpListenerContext context, object body, int statusCode = 200)
        {
            WriteText(context, JsonConvert.SerializeObject(body), "application/json; charset=utf-8", statusCode);
        }

        /// <summary>
        /// Answers the text in UTF-8 with the content type, e.g. "text/html; charset=utf-8".
        /// </summary>
        protected static void WriteText(HttpListenerContext context, string text, string contentType, int statusCode = 200)
        {
            var bytes = Encoding.UTF8.GetBytes(text);
            context.Response.StatusCode = statusCode;
            context.Response.ContentType = contentType;
            context.Response.ContentLength64 = bytes.Length;
            context.Response.OutputStream.Write(bytes, 0, bytes.Length);
        }

        private void Serve()
        {
            while (true)
            {
                HttpListenerContext context;
                try
                {
                    context = _listener.GetContext();
                }
                catch (Exception)
                {
                    return;
                }

                try
                {
                    Answer(context, Uri.UnescapeDataString(context.Request.Url.AbsolutePath));
                }
                catch (Exception ex)
                {
                    Tell(context.Request.HttpMethod + " " + context.Request.Url + " failed: " + ex.Message);
                    TryWrite(context, new { success = false }, 500);
                }
                finally
                {
                    context.Response.Close();
                }
            }
        }

        private static void TryWrite(HttpListenerContext context, object body, int statusCode)
        {
            try
            {
                Write(context, body, statusCode);
            }
            catch (Exception)
            {
                // The answer had begun.
            }
        }

        private static int FreePort()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }
    }
}
