/*
 * Exercises the class-record reporters end to end against two local HTTP servers: the collector,
 * set as WebServiceHosts.EasiCare, and the class-answer server, set as WebServiceHosts.EasiClass.
 * Both start on port 0 so the OS picks free ports. The constructor points XDG_CONFIG_HOME at a
 * fresh temp folder, so the reporters' failure cache lands there, and it installs a fresh
 * composition container; Dispose restores the variable and deletes the folder. Each test builds
 * reporters and posts rounds, assessments or events, then inspects what the servers recorded: JSON
 * bodies, uploaded pictures or cache files.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition.Hosting;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using EasiQuiz.Protocol.Messages;
using Newtonsoft.Json.Linq;
using Sytazo.Composition;
using Sytazo.EasiQuiz;
using Sytazo.EasiQuiz.Business;
using Sytazo.EasiQuiz.UI;
using Sytazo.EasiQuiz.UI.Manager;
using Sytazo.Net.WebServices.Myou;
using Sytazo.Quiz;
using WebServices;
using Xunit;

namespace EasiQuiz.Tests
{
    /// <summary>
    /// The class-record collector and the class answer service, through the program's reporters,
    /// against their stand-ins on free loopback ports. The collector serves stubs/WebServices/classes.json
    /// (class c1: 张三 1, 李四 2, 王五 3). Each test has its own application-data folder (the cache).
    /// </summary>
    [Collection("Program state")]
    public class ClassRecordTests : IDisposable
    {
        /// <summary>
        /// Resolved beside the test assembly, so classes.json has to be in the output folder for
        /// the collector to serve the class and student lists.
        /// </summary>
        private static readonly string DataFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "classes.json");

        /// <summary>
        /// Captured at construction so Dispose can restore it; if it was unset, restoring null
        /// removes the variable again.
        /// </summary>
        private readonly string _previousConfigHome = Environment.GetEnvironmentVariable("XDG_CONFIG_HOME");
        /// <summary>
        /// A GUID-named folder per test instance keeps one test's cache and pictures out of the
        /// next test's assertions.
        /// </summary>
        private readonly string _folder = Path.Combine(Path.GetTempPath(), "EasiQuizTests", Guid.NewGuid().ToString("N"));
        private readonly string _picture;
        private readonly ClassAnswerServer _classAnswers = new ClassAnswerServer();
        /// <summary>
        /// Not readonly, because tests stop the collector and start a new one on the same port to
        /// make the service go down and come back.
        /// </summary>
        private CollectorServer _collector;

        public ClassRecordTests()
        {
            // Set before any reporter exists, so the cache path used later
            // (_folder/EasiQuiz/EasiCareCache) falls inside this test's folder.
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", _folder);
            // A new container per test, so values such as the QuizContentViewModel class name read
            // later cannot carry over from an earlier test.
            Container.Current = new MefContainerAdapter(new CompositionContainer());
            _collector = StartCollector(0);
            _classAnswers.Start(0);
            // The hosts are read from the started servers, so they carry the real ports the OS
            // chose for port 0.
            WebServiceHosts.EasiCare = _collector.Host;
            WebServiceHosts.EasiClass = _classAnswers.Address;
            _picture = Path.Combine(_folder, "question.png");
            // Three known bytes; the uploaded copy is compared against them after a quiz report.
            File.WriteAllBytes(_picture, new byte[] { 1, 2, 3 });
        }

        public void Dispose()
        {
            _collector.Stop();
            _classAnswers.Stop();
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", _previousConfigHome);
            // The recursive delete removes the cache, uploaded pictures and picture file together.
            Directory.Delete(_folder, true);
        }

        /// <summary>
        /// Port 0 gives a fresh port. Passing an old server's Port restarts on the address the
        /// reporters still hold in WebServiceHosts.EasiCare.
        /// </summary>
        private CollectorServer StartCollector(int port)
        {
            var collector = new CollectorServer(DataFile, Path.Combine(_folder, "pictures"));
            collector.Start(port);
            return collector;
        }

        /// <summary>
        /// Fetches c1's roster from the collector and makes it the current class; later reports
        /// list every student of this roster.
        /// </summary>
        private static async Task<EasiCareQuizReporter> ReporterOfClass1()
        {
            var reporter = new EasiCareQuizReporter();
            var students = await reporter.GetStudentListAsync("c1");
            reporter.SetCurrentClass(new ClassDataItem { Uid = "c1", Name = "三年级1班" }, students.Data);
            return reporter;
        }

        /// <summary>
        /// UserAnswerMapping is keyed by student number, not uid: Round("3", "B") ends up as s3's
        /// answer. The picture attached is the three-byte file from the constructor.
        /// </summary>
        private QuizReportItem Round(string student, string answer)
        {
            return new QuizReportItem
            {
                InteractionType = QuizType.Single,
                UserAnswerMapping = { [student] = answer },
                RightAnswer = { "A" },
                PicturePathList = { _picture }
            };
        }

        private static IEnumerable<string> Field(JToken items, string name)
        {
            return items.Select(i => (string)i[name]);
        }

        [Fact]
        public async Task TheClassListAndAClassesStudentsAreFetched()
        {
            var reporter = new EasiCareQuizReporter();

            var classes = await reporter.GetClassListAsync();
            var students = await reporter.GetStudentListAsync("c1");
            var unknown = await reporter.GetStudentListAsync("c9");
            // With the collector stopped the next request gets no HTTP response at all, which the
            // reporter reports as StatusCode 0 rather than an HTTP code.
            _collector.Stop();
            var unreachable = await reporter.GetClassListAsync();

            Assert.True(classes.Success);
            Assert.Equal(new[] { "c1:三年级1班", "c2:三年级2班" }, classes.Data.Select(c => c.Uid + ":" + c.Name));
            Assert.Equal(new[] { "s1:张三:1", "s2:李四:2", "s3:王五:3" }, students.Data.Select(s => s.Uid + ":" + s.Name + ":" + s.Number));
            Assert.False(unknown.Success);
            // An unknown class makes the collector answer 404, which comes back as Success false
            // carrying that code.
            Assert.Equal(404, unknown.StatusCode);
            Assert.False(unreachable.Success);
            Assert.Equal(0, unreachable.StatusCode);
        }

        [Fact]
        public async Task QuizAndAssessmentReportsArePostedWithEveryStudentOfTheClass()
        {
            var noClass = new EasiCareQuizReporter();
            // This reporter has no current class, so nothing is posted; the Single at the answer
            // check proves only the class-1 round arrived.
            await noClass.ReportQuizAsync(Round("1", "A"));
            var reporter = await ReporterOfClass1();

            // Number 3 is s3 (王五), so the roster-ordered answers become "", "", "B".
            await reporter.ReportQuizAsync(Round("3", "B"));
            // Member "2" picks s2 (李四) as the target; the mapping gives number 1 (s1) the answer
            // "5", and the other students get "".
            await reporter.ReportAssessmentAsync(new AssessmentReportItem { AssessmentMember = "2", UserAnswerMapping = { ["1"] = "5" } });
            // Number 9 is not on the roster, so no assessment is posted for it; hence the single
            // assessment below.
            await reporter.ReportAssessmentAsync(new AssessmentReportItem { AssessmentMember = "9" });

            // Setting the current class also gave the view model in the container its class name.
            Assert.Equal("三年级1班", Container.Current.Get<QuizContentViewModel>().ClassName);
            var answer = Assert.Single(_collector.Answers);
            Assert.Equal("c1", (string)answer["ClassUid"]);
            Assert.Equal(new[] { "s1", "s2", "s3" }, Field(answer["StudentAnswerList"], "Uid"));
            Assert.Equal(new[] { "", "", "B" }, Field(answer["StudentAnswerList"], "Answer"));
            // ImgUrl is the collector address plus "pictures/" plus the stored file's name, so the
            // picture was uploaded before the answer was posted.
            Assert.Equal(_collector.Address + "pictures/" + Path.GetFileName(Assert.Single(_collector.Pictures)), (string)answer["ImgUrl"]);
            Assert.Equal(new byte[] { 1, 2, 3 }, File.ReadAllBytes(_collector.Pictures[0]));
            var assessment = Assert.Single(_collector.Assessments);
            Assert.Equal("s2:李四", assessment["TargetStudentUid"] + ":" + assessment["TargetStudentName"]);
            Assert.Equal(new[] { "5", "", "" }, Field(assessment["StudentAssessments"], "Answer"));
        }

        [Fact]
        public async Task RoundsWithoutAPictureArePostedOrCachedWithoutOne()
        {
            var reporter = await ReporterOfClass1();
            var round = Round("2", "A");
            // Clearing the list makes both the direct post and the cached post go without a
            // picture.
            round.PicturePathList.Clear();

            await reporter.ReportQuizAsync(round);
            var posted = Assert.Single(_collector.Answers);
            _collector.Stop();
            // The collector is down, so this post fails and is cached.
            await reporter.ReportQuizAsync(round);
            _collector = StartCollector(_collector.Port);
            reporter.FlushCacheData();
            // FlushCacheData returns before the post arrives, so the test polls up to 100 × 50 ms
            // = 5 s for it.
            for (var i = 0; i < 100 && _collector.Answers.Count == 0; i++)
            {
                Thread.Sleep(50);
            }

            Assert.Equal("", (string)posted["ImgUrl"]);
            // The restarted collector holds only the flushed post, and it too has an empty ImgUrl.
            Assert.Equal("", (string)Assert.Single(_collector.Answers)["ImgUrl"]);
            Assert.Empty(_collector.Pictures);
        }

        [Fact]
        public async Task APostThatFailsIsCachedAndSentByTheNextFlushThenRemoved()
        {
            var reporter = await ReporterOfClass1();
            _collector.Stop();

            // The failed post is written to the cache together with a copy of the picture.
            await reporter.ReportQuizAsync(Round("1", "A"));
            var cache = Path.Combine(_folder, "EasiQuiz", "EasiCareCache");
            // The file listing is taken before the flush, which empties the cache.
            var cached = Directory.GetFiles(cache, "*", SearchOption.AllDirectories);
            _collector = StartCollector(_collector.Port);
            reporter.FlushCacheData();
            // Polls up to 5 s until the flush has removed every cache entry.
            for (var i = 0; i < 100 && Directory.EnumerateFileSystemEntries(cache).Any(); i++)
            {
                Thread.Sleep(50);
            }

            Assert.Equal(new[] { ".ecc", ".png" }, cached.Select(Path.GetExtension).OrderBy(e => e));
            Assert.Empty(Directory.EnumerateFileSystemEntries(cache));
            // The flushed record keeps its content: number 1 is s1, answer "A".
            Assert.Equal(new[] { "A", "", "" }, Field(Assert.Single(_collector.Answers)["StudentAnswerList"], "Answer"));
        }

        [Fact]
        public void AUsageEventReachesTheTelemetryStandIn()
        {
            // The record file can already hold lines from earlier runs, so only the growth by one
            // line is checked.
            var before = File.Exists(MyouWebService.RecordFile) ? File.ReadAllLines(MyouWebService.RecordFile).Length : 0;

            EQ.Collection.ReportEvent(" Display_Pares_Responser_Report_Save ", "html");

            var lines = File.ReadAllLines(MyouWebService.RecordFile);
            Assert.Equal(before + 1, lines.Length);
            // The event name was passed with spaces around it but is recorded trimmed.
            Assert.Contains("\"Event\":\"Display_Pares_Responser_Report_Save\",\"Value\":\"html\"", lines.Last());
        }

        [Fact]
        public async Task ARoundOnTheBoardsRelayReachesTheClassAnswerServiceThroughEasiClassReporter()
        {
            // EasiClassReporter lists the students of the manager registered in the container, Ann
            // and Ben, not the collector's roster.
            var manager = new QuizServiceManager();
            manager.SetupClient(new List<QuizClient> { new QuizClient("1", "Ann"), new QuizClient("2", "Ben") });
            Container.Current.Set<IQuizServiceManager>(manager);
            QuizStateManager.ClassUid = null;
            var reporter = new EasiClassReporter();
            // With ClassUid null this report is not sent, which is why only one answer reaches the
            // server.
            await reporter.ReportStudentsAnswerAsync(Round("2", "B"));
            QuizStateManager.ClassUid = "c1";

            await reporter.ReportStudentsAnswerAsync(Round("2", "B"));
            await reporter.ReportQuickAnswer("2");

            var answer = Assert.Single(_classAnswers.Answers);
            Assert.Equal("c1", (string)answer["ClassUid"]);
            // Every client of the manager is listed, with an empty answer where none was given.
            Assert.Equal(new[] { "1:Ann:", "2:Ben:B" }, answer["StudentAnswerList"].Select(a => a["Uid"] + ":" + a["Name"] + ":" + a["Answer"]));
            Assert.Equal("2", (string)Assert.Single(_classAnswers.QuickAnswers)["StudentUid"]);
        }
    }
}
