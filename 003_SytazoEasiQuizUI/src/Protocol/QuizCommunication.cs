using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Sytazo.EasiQuiz.Protocol;
using Sytazo.IO;

namespace EasiQuiz.Protocol.Messages
{
    /// <summary>
    /// The app's link to the board: a TCP client on 127.0.0.1 that keeps reconnecting, sends
    /// messages and hands the ones received to the handlers registered on the current client.
    /// </summary>
    public static class QuizCommunication
    {
        private static readonly TimeSpan RetryDelay = TimeSpan.FromSeconds(1);
        private static readonly object _gate = new object();
        private static CancellationTokenSource _session;
        private static volatile QuizConnection _client;

        /// <summary>
        /// The open link, or null while there is none.
        /// </summary>
        public static QuizConnection Client => _client;

        /// <summary>
        /// Raised after Client changed: on connect and reconnect (before the first message is
        /// read), and with Client null when the link ends.
        /// </summary>
        public static event EventHandler ClientChanged;

        /// <summary>
        /// Opens the link: tries the ports in order once on the calling thread, so a board that
        /// listens is linked when this returns; then, on a background thread, reads the link and
        /// tries the ports about once a second while there is none, before and after the board
        /// drops it. A previous link is closed first; no port leaves the link closed.
        /// </summary>
        public static void Connect(IEnumerable<int> ports)
        {
            var portList = ports?.ToArray() ?? new int[0];
            if (portList.Length == 0)
            {
                Close();
                LogError("No board port given; the board link stays closed.", null);
                return;
            }

            var session = new CancellationTokenSource();
            Replace(session);
            var first = Join(portList, session.Token);
            new Thread(() => Run(portList, first, session.Token)) { IsBackground = true, Name = "Board link" }.Start();
        }

        /// <summary>
        /// Adds a handler for messages of exactly type T to the current client; does nothing while
        /// there is none. Handlers run one after another on the receiving thread.
        /// </summary>
        public static void Register<T>(EventHandler<T> handler) where T : QuizMessage
        {
            var client = _client;
            if (client != null && handler != null)
            {
                client.Add(handler);
            }
        }

        /// <summary>
        /// Sends the message (by its runtime type); dropped while there is no link.
        /// </summary>
        public static void SendMessage<T>(T message) where T : QuizMessage
        {
            var client = _client;
            if (client == null || message == null)
            {
                return;
            }

            try
            {
                client.WriteLine(MessageFormat.Write(message));
            }
            catch (Exception ex)
            {
                LogError("Sending " + message.GetType().Name + " to the board failed.", ex);
            }
        }

        /// <summary>
        /// 关闭连接: closes the link and stops reconnecting. Safe to call more than once and from
        /// any thread; it does not wait for the receiving thread.
        /// </summary>
        public static void Close()
        {
            try
            {
                Replace(null);
            }
            catch (Exception ex)
            {
                LogError("Closing the board link failed.", ex);
            }
        }

        /// <summary>
        /// Ends the current session and link and makes the given session current.
        /// </summary>
        private static void Replace(CancellationTokenSource session)
        {
            QuizConnection old;
            lock (_gate)
            {
                _session?.Cancel();
                _session = session;
                old = _client;
                _client = null;
            }

            if (old != null)
            {
                old.Close();
                RaiseClientChanged();
            }
        }

        /// <summary>
        /// Reads the given link, if any, until it ends, then links again and reads, until the
        /// session ends.
        /// </summary>
        private static void Run(int[] ports, QuizConnection connection, CancellationToken token)
        {
            while (true)
            {
                if (connection != null)
                {
                    Receive(connection);
                    if (Drop(connection))
                    {
                        RaiseClientChanged();
                    }
                }

                if (token.WaitHandle.WaitOne(RetryDelay))
                {
                    return;
                }

                connection = Join(ports, token);
            }
        }

        /// <summary>
        /// One pass over the ports: the first that accepts becomes the link of the session;
        /// null when none accepts or the session has ended.
        /// </summary>
        private static QuizConnection Join(int[] ports, CancellationToken token)
        {
            var connection = Open(ports);
            if (connection == null)
            {
                return null;
            }

            if (!Adopt(connection, token))
            {
                connection.Close();
                return null;
            }

            RaiseClientChanged();
            return connection;
        }

        private static QuizConnection Open(int[] ports)
        {
            foreach (var port in ports)
            {
                var tcp = new TcpClient();
                try
                {
                    tcp.Connect(IPAddress.Loopback, port);
                    return new QuizConnection(tcp, port);
                }
                catch (Exception)
                {
                    tcp.Close();
                }
            }

            return null;
        }

        private static bool Adopt(QuizConnection connection, CancellationToken token)
        {
            lock (_gate)
            {
                if (token.IsCancellationRequested)
                {
                    return false;
                }

                _client = connection;
                return true;
            }
        }

        private static bool Drop(QuizConnection connection)
        {
            connection.Close();
            lock (_gate)
            {
                if (_client != connection)
                {
                    return false;
                }

                _client = null;
                return true;
            }
        }

        /// <summary>
        /// Reads and dispatches lines until the link ends.
        /// </summary>
        private static void Receive(QuizConnection connection)
        {
            try
            {
                using (var reader = connection.OpenReader())
                {
                    string line;
                    while (!connection.IsClosed && (line = reader.ReadLine()) != null)
                    {
                        Dispatch(connection, line);
                    }
                }
            }
            catch (Exception ex)
            {
                if (!connection.IsClosed)
                {
                    LogError("The board link failed.", ex);
                }
            }
        }

        private static void Dispatch(QuizConnection connection, string line)
        {
            QuizMessage message;
            try
            {
                message = MessageFormat.Read(line);
            }
            catch (Exception ex)
            {
                LogError("Unreadable line from the board: " + line, ex);
                return;
            }

            if (message == null || connection.IsClosed)
            {
                return;
            }

            foreach (var handler in connection.HandlersFor(message.GetType()))
            {
                try
                {
                    handler(connection, message);
                }
                catch (Exception ex)
                {
                    LogError("A handler of " + message.GetType().Name + " failed.", ex);
                }
            }
        }

        private static void RaiseClientChanged()
        {
            var handlers = ClientChanged;
            if (handlers == null)
            {
                return;
            }

            foreach (EventHandler handler in handlers.GetInvocationList())
            {
                try
                {
                    handler(null, EventArgs.Empty);
                }
                catch (Exception ex)
                {
                    LogError("A ClientChanged handler failed.", ex);
                }
            }
        }

        /// <summary>
        /// The one place this link logs.
        /// </summary>
        private static void LogError(string text, Exception ex)
        {
            if (ex == null)
            {
                Log.Error(text);
            }
            else
            {
                Log.Error(text, ex);
            }
        }
    }
}
