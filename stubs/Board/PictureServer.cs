// Stand-in for the whiteboard program (the board): its question-picture web server. The app
// loads a picture from "http://127.0.0.1:" + the "port/path" URL a board message gives.
using System;
using System.IO;
using System.Net;
using System.Threading;

namespace Board
{
    /// <summary>
    /// Serves the files of one folder at http://127.0.0.1:port/.
    /// </summary>
    public sealed class PictureServer : IDisposable
    {
        private HttpListener _listener;
        private string _folder;

        /// <summary>
        /// Each request and its answer, for people to read.
        /// </summary>
        public event Action<string> Notice;

        public void Start(int port, string folder)
        {
            _folder = Path.GetFullPath(folder).TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar;
            _listener = new HttpListener();
            _listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            _listener.Start();
            new Thread(Serve) { IsBackground = true, Name = "Board pictures" }.Start();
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
                    Answer(context);
                }
                catch (Exception ex)
                {
                    Notice?.Invoke("Serving " + context.Request.Url + " failed: " + ex.Message);
                }
                finally
                {
                    context.Response.Close();
                }
            }
        }

        private void Answer(HttpListenerContext context)
        {
            var relative = Uri.UnescapeDataString(context.Request.Url.AbsolutePath).TrimStart('/');
            var path = Path.GetFullPath(Path.Combine(_folder, relative));
            if (!path.StartsWith(_folder, StringComparison.Ordinal) || !File.Exists(path))
            {
                context.Response.StatusCode = 404;
                Notice?.Invoke("GET /" + relative + ": not found");
                return;
            }

            var bytes = File.ReadAllBytes(path);
            context.Response.ContentType = ContentType(path);
            context.Response.ContentLength64 = bytes.Length;
            context.Response.OutputStream.Write(bytes, 0, bytes.Length);
            Notice?.Invoke("GET /" + relative + ": " + bytes.Length + " bytes");
        }

        private static string ContentType(string path)
        {
            switch (Path.GetExtension(path).ToLowerInvariant())
            {
                case ".png":
                    return "image/png";
                case ".jpg":
                case ".jpeg":
                    return "image/jpeg";
                case ".gif":
                    return "image/gif";
                case ".bmp":
                    return "image/bmp";
                default:
                    return "application/octet-stream";
            }
        }
    }
}
