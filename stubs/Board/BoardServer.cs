// Stand-in for the whiteboard program (the board): the end of the board link that the app
// connects to. It listens on 127.0.0.1, takes one app at a time, keeps every message the app
// sends and sends the messages it is given.
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace Board
{
    /// <summary>
    /// The board's side of the link: a TCP listener on 127.0.0.1 for the app.
    /// </summary>
    public sealed class BoardServer : IDisposable
    {
        private static readonly Encoding _utf8 = new UTF8Encoding(false);

        private readonly BlockingCollection<BoardMessage> _received = new BlockingCollection<BoardMessage>();
        private readonly object _gate = new object();
        private TcpListener _listener;
        private TcpClient _app;

        /// <summary>
        /// The port listened on (the one chosen when Start was given 0).
        /// </summary>
        public int Port { get; private set; }

        /// <summary>
        /// Whether an app is connected now.
        /// </summary>
        public bool IsConnected
        {
            get
            {
                lock (_gate)
                {
                    return _app != null;
                }
            }
        }

        /// <summary>
        /// Status lines: the app connected or left.
        /// </summary>
        public event Action<string> Notice;

        /// <summary>
        /// Listens on 127.0.0.1:port; 0 takes a free port.
        /// </summary>
        public void Start(int port)
        {
            _listener = new TcpListener(IPAddress.Loopback, port);
            _listener.Start();
            Port = ((IPEndPoint)_listener.LocalEndpoint).Port;
            new Thread(Accept) { IsBackground = true, Name = "Board accept" }.Start();
        }

        /// <summary>
        /// Waits until an app is connected; false after the timeout.
        /// </summary>
        public bool WaitForApp(TimeSpan timeout)
        {
            var end = DateTime.UtcNow + timeout;
            lock (_gate)
            {
                while (_app == null)
                {
                    var left = end - DateTime.UtcNow;
                    if (left <= TimeSpan.Zero || !Monitor.Wait(_gate, left))
                    {
                        return _app != null;
                    }
                }

                return true;
            }
        }

        /// <summary>
        /// Sends a message of this name with these fields (a JSON object, or empty) to the app.
        /// False when no app is connected; throws a JsonException for a body that is not an
        /// object.
        /// </summary>
        public bool Send(string name, string jsonBody)
        {
            var bytes = _utf8.GetBytes(BoardMessage.Write(name, jsonBody) + "\n");
            lock (_gate)
            {
                if (_app == null)
                {
                    return false;
                }

                try
                {
                    _app.GetStream().Write(bytes, 0, bytes.Length);
                    return true;
                }
                catch (Exception)
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// The next message the app sent, in order; null after the timeout.
        /// </summary>
        public BoardMessage Receive(TimeSpan timeout)
        {
            return _received.TryTake(out var message, timeout) ? message : null;
        }

        /// <summary>
        /// The next message of this name, dropping the ones before it; null after the timeout.
        /// </summary>
        public BoardMessage WaitFor(string name, TimeSpan timeout)
        {
            var end = DateTime.UtcNow + timeout;
            while (true)
            {
                var left = end - DateTime.UtcNow;
                var message = Receive(left > TimeSpan.Zero ? left : TimeSpan.Zero);
                if (message == null || message.Name == name)
                {
                    return message;
                }
            }
        }

        /// <summary>
        /// Closes the app's link, as when the board drops it; the listener stays.
        /// </summary>
        public void Drop()
        {
            TcpClient app;
            lock (_gate)
            {
                app = _app;
                _app = null;
            }

            app?.Close();
        }

        /// <summary>
        /// Stops listening and closes the app's link.
        /// </summary>
        public void Stop()
        {
            try
            {
                _listener?.Stop();
            }
            catch (Exception)
            {
                // Already stopped.
            }

            Drop();
        }

        public void Dispose()
        {
            Stop();
        }

        private void Accept()
        {
            while (true)
            {
                TcpClient app;
                try
                {
                    app = _listener.AcceptTcpClient();
                }
                catch (Exception)
                {
                    return;
                }

                TcpClient previous;
                lock (_gate)
                {
                    previous = _app;
                    _app = app;
                    Monitor.PulseAll(_gate);
                }

                previous?.Close();
                Notice?.Invoke("The app connected from " + app.Client.RemoteEndPoint + ".");
                new Thread(() => Read(app)) { IsBackground = true, Name = "Board read" }.Start();
            }
        }

        private void Read(TcpClient app)
        {
            try
            {
                var reader = new StreamReader(app.GetStream(), _utf8, false);
                string line;
                while ((line = reader.ReadLine()) != null)
                {
                    if (line.Trim().Length != 0)
                    {
                        _received.Add(BoardMessage.Read(line));
                    }
                }
            }
            catch (Exception)
            {
                // The link ended.
            }

            bool current;
            lock (_gate)
            {
                current = _app == app;
                if (current)
                {
                    _app = null;
                }
            }

            app.Close();
            if (current)
            {
                Notice?.Invoke("The app left.");
            }
        }
    }
}
