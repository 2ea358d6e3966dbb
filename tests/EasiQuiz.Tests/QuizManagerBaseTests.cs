/*
 * Checks that QuizManagerBase saves class rosters by name in a file under the application-data
 * folder, lists the names newest first, and reads a damaged file as empty. Each test points
 * XDG_CONFIG_HOME at a fresh temporary folder before creating the manager, then restores the
 * variable and deletes the folder afterwards. The shared collection keeps tests that change this
 * variable from running at the same time.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Sytazo.Quiz;
using Xunit;

namespace EasiQuiz.Tests
{
    /// <summary>
    /// Class rosters kept on this computer. Each test gets its own application-data folder (Mono
    /// takes it from XDG_CONFIG_HOME), so the roster file starts absent.
    /// </summary>
    [Collection("Application data")]
    public class QuizManagerBaseTests : IDisposable
    {
        private readonly string _previousConfigHome = Environment.GetEnvironmentVariable("XDG_CONFIG_HOME");
        private readonly string _configHome = Path.Combine(Path.GetTempPath(), "EasiQuizTests", Guid.NewGuid().ToString("N"));
        private readonly QuizManagerBase _manager;

        public QuizManagerBaseTests()
        {
            // Set before the manager is created so that it uses the new folder.
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", _configHome);
            _manager = new QuizManagerBase();
        }

        public void Dispose()
        {
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", _previousConfigHome);
            if (Directory.Exists(_configHome))
            {
                Directory.Delete(_configHome, true);
            }
        }

        [Fact]
        public void SavedClassesAreListedNewestFirstAndLoaded()
        {
            _manager.Setup("Class 1", new List<QuizClient> { new QuizClient("1", "Anna") });
            _manager.Setup("Class 2", new List<QuizClient> { new QuizClient("2", "Ben") });

            Assert.Equal(new[] { "Class 2", "Class 1" }, _manager.ClassNames);
            // A fresh manager reads the saved class, so rosters are kept in the file and not only
            // in the instance.
            var client = Assert.Single(new QuizManagerBase().Load("Class 1"));
            Assert.Equal("Anna", client.UserName);
            // An unknown class loads as an empty list.
            Assert.Empty(_manager.Load("Class 3"));
        }

        [Fact]
        public void SavingAClassAgainReplacesIt()
        {
            _manager.Setup("Class 1", new List<QuizClient> { new QuizClient("1", "Anna") });
            _manager.Setup("Class 2", new List<QuizClient>());
            // Saving Class 1 again moves it to the front and replaces its roster.
            _manager.Setup("Class 1", new List<QuizClient> { new QuizClient("3", "Carl") });

            Assert.Equal(new[] { "Class 1", "Class 2" }, _manager.ClassNames);
            Assert.Equal("Carl", Assert.Single(_manager.Load("Class 1")).UserName);
        }

        [Fact]
        public void RemovedClassIsGone()
        {
            _manager.Setup("Class 1", new List<QuizClient>());
            _manager.Setup("Class 2", new List<QuizClient>());

            _manager.RemoveClassInfo("Class 1");

            Assert.Equal(new[] { "Class 2" }, _manager.ClassNames);
        }

        [Fact]
        public void DamagedFileReadsAsNoClasses()
        {
            _manager.Setup("Class 1", new List<QuizClient>());
            // The roster file, UserSetup.txt, is searched for anywhere under the folder.
            var file = Directory.GetFiles(_configHome, "UserSetup.txt", SearchOption.AllDirectories);
            File.WriteAllText(Assert.Single(file), "[{ not json");

            // The same manager that saved Class 1 now lists nothing, so its lists follow the
            // file's current content.
            Assert.Empty(_manager.GetClassInfos());
            Assert.Empty(_manager.ClassNames);
        }
    }
}
