/*
 * Tests the answering view model and the quiz reporters from one shared setup. The constructor,
 * which xUnit runs before each test, registers a quiz service manager holding three clients in a
 * new container and sets the static question type back to single choice. Dispose removes whatever
 * a test left at the temp path. The answer tests call ReceivedAnswer with the student number first
 * and the question number second, as the expected results show. The report tests send rounds
 * through chained reporters into a LocalQuizReporter, take the report path and the QR code address
 * from its events, and check the HTML and PNG it writes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition.Hosting;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using QRCoder;
using Sytazo.Composition;
using Sytazo.EasiQuiz.Business;
using Sytazo.EasiQuiz.UI;
using Sytazo.EasiQuiz.UI.Manager;
using Sytazo.Quiz;
using Xunit;

namespace EasiQuiz.Tests
{
    /// <summary>
    /// The code under the choice round's windows: answers filling the answering view model, and
    /// the session's rounds reaching the class report. The class is Ann (1), Bo (2) and Cy (3).
    /// </summary>
    [Collection("Program state")]
    public class ChoiceRoundTests : IDisposable
    {
        /// <summary>
        /// A new name for each test instance, so no test sees another's report. Nothing is created
        /// here: the report tests make a folder at this path, and the last test puts a file there
        /// instead.
        /// </summary>
        private readonly string _folder = Path.Combine(Path.GetTempPath(), "ChoiceRoundTests" + Guid.NewGuid().ToString("N"));

        public ChoiceRoundTests()
        {
            // The three clients give the names Ann, Bo and Cy and the total of 3 that the tests
            // expect.
            var manager = new QuizServiceManager();
            manager.SetupClient(new List<QuizClient> { new QuizClient("1", "Ann"), new QuizClient("2", "Bo"), new QuizClient("3", "Cy") });
            Container.Current = new MefContainerAdapter(new CompositionContainer());
            Container.Current.Set<IQuizServiceManager>(manager);
            // JudgeDigitsAreReadAsAAndB changes this static value, so it is reset here before
            // every test.
            QuizStateManager.QuestionType = QuizType.Single;
        }

        public void Dispose()
        {
            if (Directory.Exists(_folder))
            {
                Directory.Delete(_folder, true);
            }
            // The folder is removed first, so this line finds either nothing or the file written
            // by the last test. File.Delete does not throw when no file exists.
            File.Delete(_folder);
        }

        private static IEnumerable<string> Answers(AnsweringViewModel viewModel, string number)
        {
            // Keeps the mapping's order, so the assertions also check where a replaced answer ends
            // up.
            return viewModel.NumberUserAnswerMapping[number].Select(a => a.User + " " + a.Answer);
        }

        [Fact]
        public void AnswersFillTheCountsAndWhoIsStillToAnswer()
        {
            // Two questions. In the trace below, Ann answers both, Bo answers only question 1 and
            // Cy answers neither, so only Ann counts as completed.
            var viewModel = new AnsweringViewModel(2);

            viewModel.ReceivedAnswer("1", "1", "A");
            viewModel.ReceivedAnswer("1", "2", "B");
            viewModel.ReceivedAnswer("2", "1", "C");

            Assert.Equal(3, viewModel.TotalNumber);
            Assert.Equal(1, viewModel.CompletedNumber);
            Assert.Equal(new[] { "1", "2" }, viewModel.Items.Select(i => i.NoAnswerNumber));
            // The list for question 2 joins the missing names with the "、" separator.
            Assert.Equal(new[] { "Cy", "Bo、Cy" }, viewModel.Items.Select(i => i.NotCompleteMemberString));
        }

        [Fact]
        public void ANewerAnswerReplacesTheOldOneAndARepeatedOrEmptyOneIsIgnored()
        {
            var viewModel = new AnsweringViewModel(1);

            // Student 2 repeats "A" and student 1 sends "", and both change nothing. Student 1's
            // later "BD" replaces "A" and moves after student 2's answer, as the expected order
            // shows.
            viewModel.ReceivedAnswer("1", "1", "A");
            viewModel.ReceivedAnswer("2", "1", "A");
            viewModel.ReceivedAnswer("2", "1", "A");
            viewModel.ReceivedAnswer("1", "1", "");
            viewModel.ReceivedAnswer("1", "1", "BD");

            Assert.Equal(new[] { "2 A", "1 BD" }, Answers(viewModel, "1"));
            Assert.Equal(2, viewModel.CompletedNumber);
        }

        [Fact]
        public void JudgeDigitsAreReadAsAAndB()
        {
            // A true-or-false answer arrives as the digit 1 or 0, and the view model stores it as
            // A or B.
            QuizStateManager.QuestionType = QuizType.TrueOrFalse;
            var viewModel = new AnsweringViewModel(1);

            viewModel.ReceivedAnswer("1", "1", "1");
            viewModel.ReceivedAnswer("2", "1", "0");

            Assert.Equal(new[] { "1 A", "2 B" }, Answers(viewModel, "1"));
        }

        [Fact]
        public async Task ReportedRoundsMakeTheClassReportAndAQrCodeOfItsAddress()
        {
            var localReporter = new LocalQuizReporter(_folder);
            // Joined as QuizModule joins them.
            IQuizReporter reporter = new EasiNoteQuizReporter(localReporter);
            string report = null, qrCode = null;
            localReporter.OnGenerateReport += path => report = path;
            localReporter.OnGenerateQrCode += uri => qrCode = uri;

            // Ann's "CA" is marked right against A and C, so letter order does not count. Bo's "A"
            // is only part of the answer and is marked wrong.
            await reporter.ReportQuizAsync(new QuizReportItem
            {
                InteractionType = QuizType.Multiple,
                UserAnswerMapping = { { "1", "CA" }, { "2", "A" } },
                RightAnswer = { "A", "C" }
            });
            // Goes straight to the local reporter and becomes section 2, after the quiz round,
            // because sections are numbered in the order they are reported.
            localReporter.ReportSignIn(new QuizReportItem { InteractionType = QuizType.SignIn, UserAnswerMapping = { { "3", "" } } });
            localReporter.GenerateReport();

            var html = File.ReadAllText(report);
            Assert.Contains("<h2>1. 多选题</h2><p>正确答案：AC</p>", html);
            Assert.Contains("<tr><td>Ann</td><td>CA</td><td>✓</td></tr><tr><td>Bo</td><td>A</td><td>✗</td></tr>", html);
            Assert.Contains("<h2>2. 签到</h2><p>签到 1 人：Cy</p>", html);
            // The QR code file is a PNG encoding the report's file URI at error-correction level Q
            // with 10 pixels per module. qrCode is a file URI pointing to that PNG.
            Assert.Equal(PngByteQRCodeHelper.GetQRCode(new Uri(report).AbsoluteUri, QRCodeGenerator.ECCLevel.Q, 10),
                File.ReadAllBytes(new Uri(qrCode).LocalPath));
        }

        [Fact]
        public async Task AReporterThatIsNotReadyIsSkippedAndTheLaterOnesStillGetTheReports()
        {
            var localReporter = new LocalQuizReporter(_folder);
            // The collector's reporter is not ready while no class is chosen.
            IQuizReporter reporter = new EasiNoteQuizReporter(new EasiCareQuizReporter(), localReporter);
            string report = null;
            localReporter.OnGenerateReport += path => report = path;

            // Empty items are enough here: each one still gets a numbered section, in the order it
            // was sent.
            await reporter.ReportQuizAsync(new QuizReportItem { InteractionType = QuizType.Single });
            await reporter.ReportAssessmentAsync(new AssessmentReportItem());
            await reporter.ReportTestDatasAsync(new TestDatasReportItem());
            localReporter.GenerateReport();

            var html = File.ReadAllText(report);
            Assert.Contains("<h2>1. 单选题</h2>", html);
            Assert.Contains("<h2>2. 评价</h2>", html);
            Assert.Contains("<h2>3. 测验</h2>", html);
        }

        [Fact]
        public void AReportThatCannotBeWrittenYieldsTheEmptyQrCodeUri()
        {
            // A file stands where the report's folder should be.
            File.WriteAllText(_folder, "");
            var localReporter = new LocalQuizReporter(_folder);
            string report = null, qrCode = null;
            localReporter.OnGenerateReport += path => report = path;
            localReporter.OnGenerateQrCode += uri => qrCode = uri;

            // The report's folder cannot be made, so OnGenerateReport never fires and
            // OnGenerateQrCode gets string.Empty. Dispose deletes the file.
            localReporter.GenerateReport();

            Assert.Null(report);
            Assert.Equal(string.Empty, qrCode);
        }
    }
}
