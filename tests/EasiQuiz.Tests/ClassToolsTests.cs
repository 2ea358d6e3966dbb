/*
 * Covers the tools behind the class windows: RandomUtility.RandomList shuffling a list in place,
 * SignInViewModel counting sign-ins against a roster, and ReportViewModel generating, QR-coding
 * and saving a report through a LocalQuizReporter that writes into a temp folder. The sign-in and
 * report tests join the "Program state" collection because they replace Container.Current and
 * register in it the manager or reporter the view models work over.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition.Hosting;
using System.IO;
using System.Linq;
using Sytazo.Composition;
using Sytazo.EasiQuiz.UI;
using Sytazo.EasiQuiz.UI.Manager;
using Sytazo.EasiQuiz.UI.Quiz;
using Sytazo.Quiz;
using Sytazo.Windows.Localization;
using Xunit;

namespace EasiQuiz.Tests
{
    /// <summary>
    /// The code under the random pick and sign-in windows.
    /// </summary>
    public class RandomPickTests
    {
        [Fact]
        public void TheShuffleKeepsTheElementsAndCanGiveEveryOrder()
        {
            var orders = new HashSet<string>();
            // 600 shuffles of three elements make it vanishingly unlikely that a reachable order
            // never shows, so the count of 6 below checks that all 3! orders occur.
            for (var i = 0; i < 600; i++)
            {
                var list = new List<int> { 1, 2, 3 };
                RandomUtility.RandomList(list);
                // Comparing sorted contents shows that the shuffle only reorders, with nothing
                // lost or duplicated.
                Assert.Equal(new[] { 1, 2, 3 }, list.OrderBy(n => n));
                orders.Add(string.Concat(list));
            }

            Assert.Equal(6, orders.Count);
            // An empty list must pass through without throwing.
            RandomUtility.RandomList(new List<int>());
        }
    }

    /// <summary>
    /// The class is Ann (1), Bo (2) and Cy (3).
    /// </summary>
    [Collection("Program state")]
    public class SignInTests
    {
        public SignInTests()
        {
            var manager = new QuizServiceManager();
            manager.SetupClient(new List<QuizClient> { new QuizClient("1", "Ann"), new QuizClient("2", "Bo"), new QuizClient("3", "Cy") });
            Container.Current = new MefContainerAdapter(new CompositionContainer());
            Container.Current.Set<IQuizServiceManager>(manager);
        }

        [Fact]
        public void EachStudentIsCountedOnceAndAnUnknownOneNotAtAll()
        {
            // The view model gets its roster as a dictionary of number to name; its Items follow
            // this order.
            var viewModel = new SignInViewModel(new Dictionary<string, string> { { "1", "Ann" }, { "2", "Bo" }, { "3", "Cy" } });

            viewModel.Sign("3");
            // Signing the same student twice still counts once.
            viewModel.Sign("3");
            // "9" is not in the roster, so it is ignored rather than counted.
            viewModel.Sign("9");

            Assert.Equal(1, viewModel.SignedNumber);
            Assert.Equal(3, viewModel.TotalNumber);
            // In roster order only Cy is signed: state 1 means signed, 0 not yet.
            Assert.Equal(new[] { 0, 0, 1 }, viewModel.Items.Select(i => i.State));
        }
    }

    /// <summary>
    /// The class report window's view model over the session's reporter.
    /// </summary>
    [Collection("Program state")]
    public class ClassReportWindowTests : IDisposable
    {
        /// <summary>
        /// This path is used both as a folder and, in one test, as a file name.
        /// </summary>
        private readonly string _folder = Path.Combine(Path.GetTempPath(), "ClassReportWindowTests" + Guid.NewGuid().ToString("N"));
        private readonly LocalQuizReporter _reporter;

        public ClassReportWindowTests()
        {
            Directory.CreateDirectory(_folder);
            // The reporter writes generated reports and QR codes into _folder.
            _reporter = new LocalQuizReporter(_folder);
            Container.Current = new MefContainerAdapter(new CompositionContainer());
            Container.Current.Set<ILocalQuizReporter>(_reporter);
        }

        public void Dispose()
        {
            if (Directory.Exists(_folder))
            {
                Directory.Delete(_folder, true);
            }
            // One test replaces the folder with a file of the same name; File.Delete does nothing
            // if no file is there.
            File.Delete(_folder);
        }

        [Fact]
        public void TheGeneratedReportAndItsQrCodeReachTheWindow()
        {
            var viewModel = new ReportViewModel();

            viewModel.GenerateReport();

            Assert.True(viewModel.IsSaveToLocalEnabled);
            Assert.True(viewModel.IsGenerateQrCodeCompleted);
            Assert.False(viewModel.IsFailed);
            // QrCodeUrl is a file URI, so LocalPath turns it into a path that can be checked on
            // disk.
            Assert.True(File.Exists(new Uri(viewModel.QrCodeUrl).LocalPath));
            Assert.Equal(Lang.Get("Lang.Quizs.QRCode.GeneratedSuccessfully"), viewModel.ReportMessage);
        }

        [Fact]
        public void AClosedWindowsViewModelNoLongerFollowsTheReporter()
        {
            var closed = new ReportViewModel();
            // Once disposed, the view model stays at its defaults when another one generates a
            // report.
            closed.Dispose();
            var open = new ReportViewModel();

            open.GenerateReport();

            Assert.True(open.IsGenerateQrCodeCompleted);
            Assert.False(closed.IsGenerateQrCodeCompleted);
            Assert.False(closed.IsSaveToLocalEnabled);
        }

        [Fact]
        public void AFailedQrCodeAsksForARetryAndKeepsTheLastCode()
        {
            var viewModel = new ReportViewModel();
            viewModel.GenerateReport();
            var qrCode = viewModel.QrCodeUrl;

            // A file now stands where the report's folder was.
            Directory.Delete(_folder, true);
            // A plain file where the output folder should be makes the second generation fail.
            File.WriteAllText(_folder, "");
            viewModel.GenerateReport();

            Assert.True(viewModel.IsFailed);
            // On failure the previous QR code stays in place instead of being cleared.
            Assert.Equal(qrCode, viewModel.QrCodeUrl);
            Assert.Equal(Lang.Get("Lang.Quizs.QRCode.GeneratedFailed"), viewModel.ReportMessage);
        }

        [Fact]
        public void SavingCopiesTheGeneratedReportIntoTheChosenFolder()
        {
            var viewModel = new ReportViewModel();
            var target = Path.Combine(_folder, "saved");
            var saved = Path.Combine(target, Lang.Get("Lang.Quizs.ReportSaveName") + ".html");
            string report = null;
            // Catches the path of the generated report so the saved copy can be compared with it.
            _reporter.OnGenerateReport += path => report = path;

            // Before any report is generated, saving writes nothing.
            viewModel.SaveToLocal(target);
            Assert.False(File.Exists(saved));

            viewModel.GenerateReport();
            try
            {
                // The copy is made before Explorer is launched, so the file exists even when the
                // launch throws.
                viewModel.SaveToLocal(target);
            }
            catch (System.ComponentModel.Win32Exception)
            {
                // Explorer, which shows the saved file, is not on this machine.
            }

            Assert.Equal(File.ReadAllText(report), File.ReadAllText(saved));
        }
    }
}
