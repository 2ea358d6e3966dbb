/*
 * Exercises the static board link, QuizCommunication, against a test board server: connecting,
 * typed messages in both directions, handler dispatch, closing and reconnecting. Every client
 * change, null included, is recorded through ClientChanged, where the test registers a
 * MobileReQuick handler again so that Sync can wait for the app to catch up with the board. The
 * optional _onConnect hook runs inside that event before the new client starts reading, and one
 * test uses it to send a message ahead of its handler.
 */
using System;
using System.Collections.Concurrent;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Board;
using EasiQuiz.Protocol.Messages;
using Xunit;

namespace EasiQuiz.Tests
{
    /// <summary>
    /// The app's board link against the board stand-in on a free loopback port. QuizCommunication
    /// is static, so these tests share one collection.
    /// </summary>
    [Collection("Board link")]
    public class QuizCommunicationTests : IDisposable
    {
        private static readonly TimeSpan Timeout = TimeSpan.FromSeconds(5);

        private readonly BoardServer _board = new BoardServer();
        /// <summary>
        /// Set by the MobileReQuick handler; Sync waits on it.
        /// </summary>
        private readonly AutoResetEvent _synced = new AutoResetEvent(false);
        /// <summary>
        /// Holds one entry per ClientChanged: the new client, or null when the link is closed or
        /// dropped.
        /// </summary>
        private readonly BlockingCollection<QuizConnection> _clients = new BlockingCollection<QuizConnection>();
        /// <summary>
        /// Runs in ClientChanged after the sync handler is registered, and does nothing unless a
        /// test replaces it.
        /// </summary>
        private Action _onConnect = () => { };

        public QuizCommunicationTests()
        {
            _board.Start(0);
            // Subscribed before any Connect so that the first client is seen.
            QuizCommunication.ClientChanged += OnClientChanged;
        }

        public void Dispose()
        {
            QuizCommunication.ClientChanged -= OnClientChanged;
            QuizCommunication.Close();
            _board.Stop();
        }

        /// <summary>
        /// As the app's managers do: every new client gets its handlers again.
        /// </summary>
        private void OnClientChanged(object sender, EventArgs e)
        {
            var client = QuizCommunication.Client;
            if (client != null)
            {
                // Handlers belong to one client, so the sync handler is registered again for every
                // new one.
                QuizCommunication.Register<MobileReQuick>((s, m) => _synced.Set());
                _onConnect();
            }

            // Null is queued too, which lets tests observe a close or a drop.
            _clients.Add(client);
        }

        private QuizConnection Connect(params int[] ports)
        {
            // With no ports given, only the board's port is tried.
            QuizCommunication.Connect(ports.Length == 0 ? new[] { _board.Port } : ports);
            var client = NextClient();
            Assert.NotNull(client);
            Assert.True(_board.WaitForApp(Timeout));
            return client;
        }

        private QuizConnection NextClient()
        {
            Assert.True(_clients.TryTake(out var client, Timeout));
            return client;
        }

        /// <summary>
        /// Returns once the app handled every message the board sent before.
        /// </summary>
        private void Sync()
        {
            // Messages are handled in order, so the reply to this one means the earlier ones were
            // handled.
            Assert.True(_board.Send(nameof(MobileReQuick), null));
            Assert.True(_synced.WaitOne(Timeout));
        }

        [Fact]
        public void ConnectsToTheFirstPortThatAccepts()
        {
            // Binding to port 0 and stopping at once yields a loopback port that nothing listens
            // on.
            var closed = new TcpListener(IPAddress.Loopback, 0);
            closed.Start();
            var closedPort = ((IPEndPoint)closed.LocalEndpoint).Port;
            closed.Stop();

            // The closed port is tried first and refused, and the link settles on the board's
            // port.
            var client = Connect(closedPort, _board.Port);

            Assert.Same(client, QuizCommunication.Client);
            Assert.Equal(_board.Port, client.Port);
        }

        [Fact]
        public void MessagesCrossBothWaysWithTheirFields()
        {
            var classInfos = new BlockingCollection<ReceiveClassInfoMessage>();
            // Sent before its handler exists: reading starts only after ClientChanged.
            _onConnect = () =>
            {
                _board.WaitForApp(Timeout);
                _board.Send(nameof(ReceiveClassInfoMessage),
                    "{\"ClassUid\":\"c1\",\"ClassName\":\"一班\",\"Students\":[{\"Id\":\"1\",\"Name\":\"安娜\"},{\"Id\":\"2\",\"Name\":\"Ben\"}]}");
                // Time in which a reader running already would take the message.
                Thread.Sleep(200);
                QuizCommunication.Register<ReceiveClassInfoMessage>((s, m) => classInfos.Add(m));
            };
            Connect();

            Assert.True(classInfos.TryTake(out var info, Timeout));
            Assert.Equal("c1", info.ClassUid);
            Assert.Equal("一班", info.ClassName);
            // Non-ASCII class and student names survive the round trip.
            Assert.Equal(new[] { "1 安娜", "2 Ben" }, info.Students.Select(st => st.Id + " " + st.Name));

            QuizCommunication.SendMessage(new PushStudentCompetitionAnswer
            {
                UserId = "1",
                Answer = new CompetitionAnswer { Answer = "AB", QuestionOrder = 2 },
                UsedTime = 2500,
            });

            var pushed = _board.WaitFor(nameof(PushStudentCompetitionAnswer), Timeout);
            Assert.NotNull(pushed);
            Assert.Equal("1", (string)pushed.Body["UserId"]);
            Assert.Equal("AB", (string)pushed.Body["Answer"]["Answer"]);
            Assert.Equal(2, (int)pushed.Body["Answer"]["QuestionOrder"]);
            Assert.Equal(2500, (int)pushed.Body["UsedTime"]);
        }

        [Fact]
        public void EveryHandlerOfATypeRunsOnceInRegistrationOrder()
        {
            var calls = new ConcurrentQueue<string>();
            EventHandler<ReceiveUserLogInMessage> later = (s, m) => calls.Enqueue("later " + m.Token);
            _onConnect = () => QuizCommunication.Register<ReceiveUserLogInMessage>((s, m) => calls.Enqueue("early " + m.Token));
            Connect();
            // The same delegate registered twice still runs only once.
            QuizCommunication.Register(later);
            QuizCommunication.Register(later);
            QuizCommunication.Register<ReceiveUserLogInMessage>((s, m) => calls.Enqueue("last " + m.Token));

            _board.Send(nameof(ReceiveUserLogInMessage), "{\"Token\":\"t1\"}");
            Sync();

            // The handler registered at connect time runs first, the duplicate runs once, and the
            // last one runs in its place.
            Assert.Equal(new[] { "early t1", "later t1", "last t1" }, calls);
        }

        [Fact]
        public void AThrowingHandlerOrAnUnknownMessageDoesNotStopTheLink()
        {
            var modes = new ConcurrentQueue<int>();
            Connect();
            // The first handler throws, and the second handler for the same message still runs.
            QuizCommunication.Register<MobileStopAnswer>((s, m) => throw new InvalidOperationException("handler fails"));
            QuizCommunication.Register<MobileStopAnswer>((s, m) => modes.Enqueue(m.Mode));

            _board.Send(nameof(MobileStopAnswer), "{\"Mode\":3}");
            // A message with an unknown name is skipped, and the next message still goes through.
            _board.Send("NoSuchMessage", "{\"Mode\":9}");
            _board.Send(nameof(MobileStopAnswer), "{\"Mode\":4}");
            Sync();

            Assert.Equal(new[] { 3, 4 }, modes);
        }

        [Fact]
        public void WithoutALinkSendingIsDroppedSilently()
        {
            Assert.Null(QuizCommunication.Client);
            // Sent without a client and not queued, because the board's first message after
            // connecting is the error message.
            QuizCommunication.SendMessage(new SendImageUrl { ImageUrl = "8081/lost.png" });
            // Registering a handler without a client is accepted.
            QuizCommunication.Register<ReceiveQuitMessage>((s, m) => { });

            Connect();
            QuizCommunication.SendMessage(new QuizErrorMessage { Code = 1 });

            var first = _board.Receive(Timeout);
            Assert.Equal(nameof(QuizErrorMessage), first.Name);
            Assert.Equal(1, (int)first.Body["Code"]);
        }

        [Fact]
        public void CloseIsCleanIdempotentAndFinal()
        {
            Connect();

            QuizCommunication.Close();
            // Close raises ClientChanged with null.
            Assert.Null(NextClient());
            Assert.Null(QuizCommunication.Client);
            // A second Close and a send after closing both do nothing.
            QuizCommunication.Close();
            QuizCommunication.SendMessage(new SendExitGroupModeMessage());

            Assert.True(SpinWait.SpinUntil(() => !_board.IsConnected, Timeout));
            Assert.Null(_board.Receive(TimeSpan.Zero));
            // No reconnect: the app would retry within a second.
            Assert.False(_board.WaitForApp(TimeSpan.FromSeconds(1.5)));
            // No client change follows the null that Close raised.
            Assert.Empty(_clients);
        }

        [Fact]
        public void AfterTheBoardDropsTheLinkANewClientStartsWithoutHandlers()
        {
            var first = Connect();
            var tokens = new ConcurrentQueue<string>();
            QuizCommunication.Register<ReceiveUserLogInMessage>((s, m) => tokens.Enqueue(m.Token));

            // Drop ends the link from the board side, and the app reports null and then a new
            // client.
            _board.Drop();
            Assert.Null(NextClient());
            var second = NextClient();
            Assert.NotNull(second);
            Assert.NotSame(first, second);
            Assert.True(_board.WaitForApp(Timeout));

            _board.Send(nameof(ReceiveUserLogInMessage), "{\"Token\":\"t2\"}");
            Sync();

            // The login handler was tied to the first client and does not carry over; Sync still
            // works because OnClientChanged registered its handler again.
            Assert.Empty(tokens);
        }
    }
}
