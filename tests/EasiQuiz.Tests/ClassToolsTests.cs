using System.Collections.Generic;
using System.ComponentModel.Composition.Hosting;
using System.Linq;
using Moq;
using Sytazo.Composition;
using Sytazo.EasiQuiz.UI;
using Sytazo.EasiQuiz.UI.Quiz;
using Sytazo.Quiz;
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
            for (var i = 0; i < 600; i++)
            {
                var list = new List<int> { 1, 2, 3 };
                RandomUtility.RandomList(list);
                Assert.Equal(new[] { 1, 2, 3 }, list.OrderBy(n => n));
                orders.Add(string.Concat(list));
            }

            Assert.Equal(6, orders.Count);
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
            var manager = new Mock<IQuizServiceManager>();
            manager.Setup(m => m.Clients).Returns(new List<QuizClient> { new QuizClient("1", "Ann"), new QuizClient("2", "Bo"), new QuizClient("3", "Cy") });
            Container.Current = new MefContainerAdapter(new CompositionContainer());
            Container.Current.Set(manager.Object);
        }

        [Fact]
        public void EachStudentIsCountedOnceAndAnUnknownOneNotAtAll()
        {
            var viewModel = new SignInViewModel(new Dictionary<string, string> { { "1", "Ann" }, { "2", "Bo" }, { "3", "Cy" } });

            viewModel.Sign("3");
            viewModel.Sign("3");
            viewModel.Sign("9");

            Assert.Equal(1, viewModel.SignedNumber);
            Assert.Equal(3, viewModel.TotalNumber);
            Assert.Equal(new[] { 0, 0, 1 }, viewModel.Items.Select(i => i.State));
        }
    }
}
