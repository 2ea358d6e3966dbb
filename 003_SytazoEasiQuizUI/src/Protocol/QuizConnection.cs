using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Sockets;
using System.Text;

namespace EasiQuiz.Protocol.Messages
{
    /// <summary>
    /// One open link to the board: its socket, and the handlers registered while it is
    /// QuizCommunication's client. A new link starts with no handlers.
    /// </summary>
    public sealed class QuizConnection
    {
        private static readonly Encoding _utf8 = new UTF8Encoding(false);

        private readonly TcpClient _tcp;
        private readonly NetworkStream _stream;
        private readonly object _writeGate = new object();
        private readonly Dictionary<Type, List<Handler>> _handlers = new Dictionary<Type, List<Handler>>();
        private volatile bool _closed;

        internal QuizConnection(TcpClient tcp, int port)
        {
            _tcp = tcp;
            _stream = tcp.GetStream();
            // A board that stops reading cannot hold a sender (often the UI thread) for long.
            _stream.WriteTimeout = 5000;
            Port = port;
        }

        /// <summary>
        /// The board's port this link is connected to.
        /// </summary>
        public int Port { get; }

        /// <summary>
        /// True once the link was closed by the app or dropped by the board.
        /// </summary>
        public bool IsClosed => _closed;

        /// <summary>
        /// Adds the handler for messages of exactly type T; the same delegate is kept once.
        /// </summary>
        internal void Add<T>(EventHandler<T> handler) where T : QuizMessage
        {
            lock (_handlers)
            {
                if (!_handlers.TryGetValue(typeof(T), out var list))
                {
                    list = new List<Handler>();
                    _handlers.Add(typeof(T), list);
                }

                if (!list.Exists(h => h.Original.Equals(handler)))
                {
                    list.Add(new Handler(handler, (sender, message) => handler(sender, (T)message)));
                }
            }
        }

        /// <summary>
        /// A copy of the handlers for messages of exactly this type, in registration order.
        /// </summary>
        internal Action<object, QuizMessage>[] HandlersFor(Type type)
        {
            lock (_handlers)
            {
                return _handlers.TryGetValue(type, out var list)
                    ? list.ConvertAll(h => h.Call).ToArray()
                    : new Action<object, QuizMessage>[0];
            }
        }

        /// <summary>
        /// Writes one line; senders on several threads never interleave.
        /// </summary>
        internal void WriteLine(string line)
        {
            var bytes = _utf8.GetBytes(line + "\n");
            lock (_writeGate)
            {
                if (!_closed)
                {
                    _stream.Write(bytes, 0, bytes.Length);
                }
            }
        }

        internal TextReader OpenReader()
        {
            return new StreamReader(_stream, _utf8, false);
        }

        /// <summary>
        /// Closes the socket without waiting; a read blocked on another thread ends.
        /// </summary>
        internal void Close()
        {
            _closed = true;
            try
            {
                _tcp.Client.Shutdown(SocketShutdown.Both);
            }
            catch (Exception)
            {
                // Already closed or reset.
            }

            try
            {
                _tcp.Close();
            }
            catch (Exception)
            {
                // Closing is best effort.
            }
        }

        private sealed class Handler
        {
            public Handler(Delegate original, Action<object, QuizMessage> call)
            {
                Original = original;
                Call = call;
            }

            public Delegate Original { get; }

            public Action<object, QuizMessage> Call { get; }
        }
    }
}
