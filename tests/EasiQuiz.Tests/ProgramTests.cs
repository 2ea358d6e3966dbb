/*
 * Starts the program's real composition against a test board server on a free loopback port and a
 * simulated handset receiver, then checks what reaches the program and what it sends back.
 * ProgramTest.Start resets the shared static state, builds the MEF container, connects the board
 * link and runs module initialization. Each test then talks to the program through Send, Received
 * and WaitUntil, or through the handset simulation. Board messages are handled in the order sent,
 * so many tests send a login token last and wait on it to know that the earlier messages were
 * handled.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Board;
using EasiQuiz.Protocol.Messages;
using Newtonsoft.Json.Linq;
using Sytazo.Composition;
using Sytazo.EasiNote.Utils;
using Sytazo.EasiQuiz.Business;
using Sytazo.EasiQuiz.UI;
using Sytazo.EasiQuiz.UI.Manager;
using Sytazo.EasiQuiz.UI.Models_;
using Sytazo.Quiz;
using Sytazo.Quiz.HS;
using WebServices;
using Xunit;

namespace EasiQuiz.Tests
{
    /// <summary>
    /// The program as App joins it: the container, the link to a board stand-in (ApiExtension's
    /// job) and the modules found by type detection, with the HS stand-in as the receiver.
    /// </summary>
    [Collection("Program state")]
    public abstract class ProgramTest : IDisposable
    {
        /// <summary>
        /// Device path under which UsbKeyer marks the receiver present or absent.
        /// </summary>
        protected const string Receiver = @"\\?\usb#vid_5857&pid_e010#5&1a2b3c&0&1#{a5dcbf10-6530-11d2-901f-00c04fb951ed}";
        /// <summary>
        /// Handset card ids; SendRoster ties them to handset numbers 7 and 12, the students' ids.
        /// </summary>
        protected const string AnnaCard = "CARD-07";
        protected const string BenCard = "CARD-12";
        protected static readonly TimeSpan Timeout = TimeSpan.FromSeconds(5);

        /// <summary>
        /// Each test gets its own board server, which Start opens on port 0 so the system picks a
        /// free port.
        /// </summary>
        protected readonly BoardServer _board = new BoardServer();

        /// <summary>
        /// Looked up on each use because Start replaces Container.Current.
        /// </summary>
        protected IQuizServiceManager Manager => Container.Current.Get<IQuizServiceManager>();

        /// <summary>
        /// Starts the program; the receiver is plugged in before it starts or not at all.
        /// </summary>
        protected void Start(bool receiverPresent)
        {
            // The receiver, the presence flag and QuizStateManager's statics outlive a test, so
            // they are reset before the program starts and reads them.
            HSReceiver.Reset();
            UsbKeyer.SetPresent(Receiver, receiverPresent);
            QuizStateManager.IsQuizReady = false;
            QuizStateManager.NewClients = new List<QuizClient>();
            QuizStateManager.NewClassGroupsInfo = new List<GroupInfo>();

            _board.Start(0);
            // The container is built from the types MEF exports, and a TypeDetector is then added
            // for the module discovery below.
            Container.Current = new MefContainerAdapter(new MefExportedTypeDetector().CompositionContainer);
            Container.Current.Set<ITypeDetector>(new TypeDetector());
            // As App starts: ApiExtension connects, then the modules are detected at once, so
            // the link must be up when Connect returns.
            QuizCommunication.Connect(new[] { _board.Port });
            Assert.NotNull(QuizCommunication.Client);

            var typeDetector = Container.Current.Get<ITypeDetector>();
            // Only types carrying ModuleAttribute, inherited ones included, are initialized, each
            // as it is found.
            typeDetector.OnTypeDetected<IModule>(module => module.Initialize(), t => t.IsDefined(typeof(ModuleAttribute), true));
            try
            {
                // Detect scans the assembly that holds QuizModule, so the handler above must be
                // registered first.
                typeDetector.Detect(typeof(QuizModule).Assembly);
            }
            catch (FileNotFoundException e) when (e.FileName.StartsWith("PresentationFramework"))
            {
                // QuizModule's last step aligns menus through WPF's SystemParameters, which Mono
                // lacks; everything before it has run.
                Assert.NotNull(Container.Current.Get<CommandManager>());
            }

            // Waits up to 5 seconds for the board side to see the program's connection before any
            // test sends to it.
            Assert.True(_board.WaitForApp(Timeout));
        }

        /// <summary>
        /// The students 7 Anna and 12 Ben, from the board; their handsets are whitelisted.
        /// </summary>
        protected void SendRoster()
        {
            Send(nameof(ReceiveClassInfoMessage), new { ClassUid = "c1", ClassName = "1A", Students = new[] { new { Id = "7", Name = "Anna" }, new { Id = "12", Name = "Ben" } } });
            // Waiting for both clients makes sure the roster was taken before the handsets are
            // mapped.
            WaitUntil(() => QuizStateManager.NewClients.Count == 2);
            var whitelist = new HSQuizProvider();
            foreach (var handset in new[] { Tuple.Create(AnnaCard, 7), Tuple.Create(BenCard, 12) })
            {
                // Each card gets the handset number equal to its student's id and is then
                // whitelisted through the HS provider.
                HSReceiver.SetHandsetNumber(handset.Item1, handset.Item2);
                whitelist.AddToWhiteList(handset.Item1);
            }
        }

        protected void Send(string name, object body)
        {
            // A null body is sent as null, as for the grouping start, and any other body is
            // serialized to JSON text; the assert fails the test when the board cannot send.
            Assert.True(_board.Send(name, body == null ? null : JObject.FromObject(body).ToString()));
        }

        protected JObject Received(string name)
        {
            // Fails the test if no message of that name arrives within 5 seconds.
            var message = _board.WaitFor(name, Timeout);
            Assert.NotNull(message);
            return message.Body;
        }

        protected static void WaitUntil(Func<bool> condition)
        {
            // Polls every 20 ms, so the 5-second limit allows about 250 checks before the test
            // fails with "timed out".
            var end = DateTime.Now + Timeout;
            while (!condition())
            {
                Assert.True(DateTime.Now < end, "timed out");
                Thread.Sleep(20);
            }
        }

        public void Dispose()
        {
            // The link is closed before the server stops, and the receiver is reset afterwards so
            // no handset state carries into the next test.
            QuizCommunication.Close();
            _board.Stop();
            HSReceiver.Reset();
        }
    }

    /// <summary>
    /// The program starts and takes the board's class, groups and login (issue: the start).
    /// </summary>
    public class StartTests : ProgramTest
    {
        [Fact]
        public void BoardRosterGroupsAndTokenReachTheProgram()
        {
            Start(false);

            // Of the four students only 7 and 12 with a name are kept: the empty id and the empty
            // name are dropped, and id 12 appears once.
            Send(nameof(ReceiveClassInfoMessage), new
            {
                ClassUid = "c1",
                ClassName = "1A",
                Students = new[] { new { Id = "7", Name = "Anna" }, new { Id = "", Name = "Nobody" }, new { Id = "12", Name = "" }, new { Id = "12", Name = "Ben" } }
            });
            // Only g1 is kept, because the group with an empty id and the one without a member
            // list are dropped; within g1, member 8, whose name is empty, is dropped too.
            Send(nameof(ReceivedGroupInfoMessage), new
            {
                Groups = new object[]
                {
                    new { Id = "g1", GroupName = "Red", GroupMember = new[] { new { Id = "7", Name = "Anna" }, new { Id = "8", Name = "" } } },
                    new { Id = "", GroupName = "No id", GroupMember = new object[0] },
                    new { Id = "g3", GroupName = "No members" }
                }
            });
            // Sent last, so waiting on its token shows the two earlier messages were handled.
            Send(nameof(ReceiveUserLogInMessage), new { Token = "token-1" });

            WaitUntil(() => Container.Current.Get<UserInfo>().Token == "token-1");
            Assert.Equal("c1", QuizStateManager.ClassUid);
            Assert.Equal(new[] { "7:Anna", "12:Ben" }, QuizStateManager.NewClients.Select(c => c.Id + ":" + c.UserName));
            var group = Assert.Single(QuizStateManager.NewClassGroupsInfo);
            Assert.Equal("Red", group.GroupName);
            Assert.Equal("7", Assert.Single(group.GroupMember).Id);
        }

        [Fact]
        public void AnEmptyRosterKeepsThePreviousOneAndANullGroupListKeepsTheGroups()
        {
            Start(false);
            SendRoster();
            Send(nameof(ReceivedGroupInfoMessage), new { Groups = new[] { new { Id = "g1", GroupName = "Red", GroupMember = new object[0] } } });
            WaitUntil(() => QuizStateManager.NewClassGroupsInfo.Count == 1);

            // A roster without students is ignored entirely: the class id stays c1 rather than c2,
            // and both clients remain.
            Send(nameof(ReceiveClassInfoMessage), new { ClassUid = "c2", Students = new object[0] });
            // A group message without a Groups list leaves the one saved group in place.
            Send(nameof(ReceivedGroupInfoMessage), new { });
            Send(nameof(ReceiveUserLogInMessage), new { Token = "synced" });

            WaitUntil(() => Container.Current.Get<UserInfo>().Token == "synced");
            Assert.Equal("c1", QuizStateManager.ClassUid);
            Assert.Equal(2, QuizStateManager.NewClients.Count);
            Assert.Single(QuizStateManager.NewClassGroupsInfo);
        }
    }

    /// <summary>
    /// The quiz services with the receiver present (handsets) and without it (the board's relay).
    /// </summary>
    public class QuizServiceTests : ProgramTest
    {
        [Fact]
        public void ReceiverPresentAtStartOpensTheHandsetMode()
        {
            Start(true);

            // With the receiver present at start, the quiz is ready at once in handset mode and
            // the board is told to enter group mode.
            Assert.True(QuizStateManager.IsQuizReady);
            Assert.Equal(Mode.HsQuiz, Manager.CurrentMode);
            Received(nameof(SendEnterGroupModeMessage));
        }

        [Fact]
        public void ClassCompetitionPushesEachStudentsFirstAnswer()
        {
            Start(true);
            SendRoster();

            Send(nameof(RequestStartEasiClassCompetition), new { QuestionType = 0 });
            // Press returns 0 only when the press is taken, and a non-zero result is seen without
            // the receiver, so the press is repeated until the competition is running.
            WaitUntil(() => HSReceiver.Press(AnnaCard, "A") == 0);
            HSReceiver.Press(AnnaCard, "B");
            HSReceiver.Press(BenCard, "C");

            var anna = Received(nameof(PushStudentCompetitionAnswer));
            var ben = Received(nameof(PushStudentCompetitionAnswer));
            Assert.Equal("7", (string)anna["UserId"]);
            Assert.Equal("A", (string)anna["Answer"]["Answer"]);
            Assert.Equal(0, (int)anna["Answer"]["QuestionOrder"]);
            Assert.True((int)anna["UsedTime"] >= 0);
            Assert.Equal("12", (string)ben["UserId"]);
            // Exactly two pushes arrive, because the second press from 7 produces none within 300
            // ms.
            Assert.Null(_board.WaitFor(nameof(PushStudentCompetitionAnswer), TimeSpan.FromMilliseconds(300)));
        }

        [Fact]
        public void ClassTestPushesTheRunningQuestionOrder()
        {
            Start(true);
            SendRoster();

            Send(nameof(RequestStartEasiClassTest), new { Questions = new[] { new { QuestionNum = 5, QuestionType = 0 }, new { QuestionNum = 3, QuestionType = 1 } } });
            // The paper starts before its answer handler is set: press until an answer comes back.
            BoardMessage pushed = null;
            // Each try presses and then waits up to 100 ms for a push, so the loop ends on the
            // first answer the running paper sends back.
            WaitUntil(() => HSReceiver.Press(BenCard, "AB", 1, 2) == 0
                && (pushed = _board.WaitFor(nameof(PushStudentTestAnswer), TimeSpan.FromMilliseconds(100))) != null);

            var answer = pushed.Body;
            Assert.Equal("12", (string)answer["UserId"]);
            Assert.Equal(7, (int)answer["Answer"]["QuestionOrder"]);
        }

        [Fact]
        public void GroupingTurnsAStudentsKeyIntoJoiningAGroup()
        {
            Start(true);
            SendRoster();

            Send(nameof(ReceiveStartGroupingMessage), null);
            // Key 3 is read as the group number, and the pushed Id is the handset number 7 as an
            // integer.
            WaitUntil(() => HSReceiver.Press(AnnaCard, "3") == 0);

            var join = Received(nameof(StudentJoinGroupMessage));
            Assert.Equal(7, (int)join["Id"]);
            Assert.Equal(3, (int)join["GroupNo"]);
        }

        [Fact]
        public void WithoutReceiverOrAfterItsRemovalRoundsAreRelayedThroughTheBoard()
        {
            Start(false);
            SendRoster();
            var answers = new List<ReceivedQuizAnswerEventArgs>();
            // Without a receiver the manager runs in EasiClass mode; the clients are set first so
            // that incoming answers can be matched to names.
            Manager.SetupClient(QuizStateManager.NewClients);
            Manager.OnReceivedAnswer(answers.Add);

            Assert.Equal(Mode.EasiClass, Manager.CurrentMode);
            Assert.True(Manager.StartMode(QuizType.Single));
            // Single choice is sent to the board as mode 0.
            Assert.Equal(0, (int)Received(nameof(SendStartModeMessage))["Mode"]);
            // Id 99 is not on the roster, so only the answer from 12 reaches the handler, carrying
            // the roster's name.
            Send(nameof(ReceiveStudentAnswersMessage), new { Id = "99", Mode = 0, Answer = "A", Index = 1 });
            Send(nameof(ReceiveStudentAnswersMessage), new { Id = "12", Mode = 0, Answer = "B", Index = 1 });

            WaitUntil(() => answers.Count == 1);
            Assert.Equal("Ben", answers[0].Client.UserName);
            Assert.Equal("B", answers[0].Answer);
            Manager.StopMode(QuizType.Single);
            Assert.Equal(0, (int)Received(nameof(SendStopModeMessage))["Mode"]);

            // The mode QuizModule sets when the receiver is removed.
            Manager.CurrentMode = Mode.StandAlone;
            // StandAlone still relays through the board, and multiple choice goes out as mode 1.
            Assert.True(Manager.StartMode(QuizType.Multiple));
            Assert.Equal(1, (int)Received(nameof(SendStartModeMessage))["Mode"]);
        }

        [Fact]
        public void ThePhonesAnswersAreKept()
        {
            Start(false);
            // MobileAnswers is static and earlier tests filled it, so it is cleared first.
            QuizStateManager.MobileAnswers.Clear();

            Send(nameof(MobileSetAnswer), new { Index = 1, Answer = "C" });

            // The command managers of earlier tests still listen on the link and keep it too.
            WaitUntil(() => QuizStateManager.MobileAnswers.Count > 0);
            // Checks the last entry, since more than one copy may be added.
            Assert.Equal("C", QuizStateManager.MobileAnswers.Last().Answer);
        }

        [Fact]
        public void WithoutReceiverHandsetOnlyRequestsAreIgnored()
        {
            Start(false);
            SendRoster();

            // Competition, test paper and grouping all need the handsets, so with no receiver none
            // of them may change the mode or send anything.
            Send(nameof(RequestStartEasiClassCompetition), new { QuestionType = 0 });
            Send(nameof(RequestStartEasiClassTest), new { Questions = new[] { new { QuestionNum = 1, QuestionType = 0 } } });
            Send(nameof(ReceiveStartGroupingMessage), null);
            // The token, sent last, shows that the three requests before it were handled.
            Send(nameof(ReceiveUserLogInMessage), new { Token = "synced" });
            WaitUntil(() => Container.Current.Get<UserInfo>().Token == "synced");

            Assert.Equal(Mode.EasiClass, Manager.CurrentMode);
            // A press is refused with a non-zero result because no handset round runs.
            Assert.NotEqual(0, HSReceiver.Press(AnnaCard, "A"));
            Assert.Null(_board.Receive(TimeSpan.FromMilliseconds(300)));
        }
    }

    /// <summary>
    /// The session's reports through the reporters QuizModule registers.
    /// </summary>
    public class SessionReportTests : ProgramTest
    {
        [Fact]
        public async Task AChoiceRoundsReportReachesTheCollectorWithTheBoardsPicture()
        {
            // A unique temporary folder holds the question picture and, under uploaded, whatever
            // the collector stores.
            var folder = Path.Combine(Path.GetTempPath(), "SessionReportTests" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            File.WriteAllBytes(Path.Combine(folder, "q1.png"), new byte[] { 4, 5, 6 });
            // The collector answers from classes.json beside the test binaries and saves uploads
            // into the folder.
            using (var collector = new CollectorServer(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "classes.json"), Path.Combine(folder, "uploaded")))
            using (var pictures = new PictureServer())
            {
                collector.Start(0);
                // Set before Start so that the reporters QuizModule registers address the
                // collector.
                WebServiceHosts.EasiCare = collector.Host;
                Start(false);
                // The picture server takes the port after the board's and serves the temporary
                // folder.
                pictures.Start(_board.Port + 1, folder);
                // The class as the class selector chooses it: 三年级1班, students numbered 1 to 3.
                var easiCare = Container.Current.Get<IEasiCareQuizReporter>();
                // The student list is fetched from the collector and becomes the current class for
                // reports.
                easiCare.SetCurrentClass(new ClassDataItem { Uid = "c1" }, (await easiCare.GetStudentListAsync("c1")).Data);
                // ImageUrl holds only the port and the path, one port past the board's, where the
                // picture server serves q1.png.
                QuizStateManager.ImageUrl = (_board.Port + 1) + "/q1.png";
                QuizStateManager.SendImage = false;

                // Student 2's answer B is reported; the collector gets one answer whose list holds
                // it at index 1, the second of students 1 to 3, and the picture's bytes arrive
                // unchanged.
                await Container.Current.Get<IQuizReporter>().ReportQuizAsync(new QuizReportItem
                {
                    InteractionType = QuizType.Single,
                    UserAnswerMapping = { ["2"] = "B" },
                    PicturePathList = ChoiceController.QuestionPictures()
                });

                var answer = Assert.Single(collector.Answers);
                Assert.Equal("B", (string)answer["StudentAnswerList"][1]["Answer"]);
                Assert.Equal(new byte[] { 4, 5, 6 }, File.ReadAllBytes(Assert.Single(collector.Pictures)));
            }
            // Deleted only after the using blocks have disposed both servers.
            Directory.Delete(folder, true);
        }

        [Fact]
        public async Task AnAssessmentMarksTheSessionAnsweredAndTheReportNamesTheAssessedStudent()
        {
            Start(false);
            SendRoster();
            Manager.SetupClient(QuizStateManager.NewClients);
            // IsAnswered is static, so it is cleared to show that the assessment sets it.
            ChoiceController.IsAnswered = false;
            string report = null;
            // Captures the path of the local report file when it is written.
            Container.Current.Get<ILocalQuizReporter>().OnGenerateReport += path => report = path;

            // As AssessmentViewModel.SendReport reports (its chart needs WPF).
            await Container.Current.Get<IQuizReporter>().ReportAssessmentAsync(new AssessmentReportItem
            {
                InteractionType = QuizType.SelfAssessment,
                AssessmentMember = "12",
                UserAnswerMapping = { ["7"] = "8" }
            });
            // Published as the program does after a report, before the report view model is built.
            Container.Current.Get<Sytazo.EventAggregator.EventAggregator>().Publish(UIMessage.QuizReported);
            var viewModel = new ReportViewModel();
            viewModel.GenerateReport();

            Assert.True(viewModel.IsAnswered);
            // The assessed member 12 appears under the roster's name, so the lookup uses the
            // clients SetupClient received.
            Assert.Contains("<p>被评价：Ben</p>", File.ReadAllText(report));
        }
    }
}
