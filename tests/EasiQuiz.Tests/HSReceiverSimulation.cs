using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Sytazo.Quiz;
using Sytazo.Quiz.HS;
using Xunit;

namespace EasiQuiz.Tests
{
    /// <summary>
    /// The test entry points of the HS receiver stand-in (stubs/HS_AnswersCollection): the
    /// "hardware" side of the receiver and its handsets.
    /// </summary>
    internal static class HSReceiver
    {
        private const string Dll = "HS_AnswersCollection.dll";

        /// <summary>Receiver plugged in, nothing opened, empty whitelist, no numbered handsets.</summary>
        [DllImport(Dll, EntryPoint = "HXSim_Reset")]
        public static extern void Reset();

        /// <summary>Pulling the receiver out while it is opened sends Pulledout to the callback.</summary>
        [DllImport(Dll, EntryPoint = "HXSim_SetPresent")]
        public static extern void SetPresent(bool present);

        /// <summary>A handset registers while numbers are being set and takes that number.</summary>
        [DllImport(Dll, EntryPoint = "HXSim_Register")]
        public static extern int Register(string cardId);

        /// <summary>A handset that already carries a student number.</summary>
        [DllImport(Dll, EntryPoint = "HXSim_SetHandsetNumber")]
        public static extern int SetHandsetNumber(string cardId, int studentNumber);

        /// <summary>A key press; question numbers are zero-based. Returns 0 when delivered.</summary>
        [DllImport(Dll, EntryPoint = "HXSim_Press")]
        public static extern int Press(string cardId, string answer, int bigNum = 0, int smallNum = 0);

        /// <summary>Holds presses back; released, they reach the callback together. Returns the count sent.</summary>
        [DllImport(Dll, EntryPoint = "HXSim_Hold")]
        public static extern int Hold(bool hold);
    }

    /// <summary>
    /// The tests share one native receiver, so they run one after another.
    /// </summary>
    [CollectionDefinition("HS receiver")]
    public class HSReceiverCollection
    {
    }

    /// <summary>
    /// A provider as the program uses it: a roster of two students (7 Anna, 12 Ben), every
    /// handler recorded, and a freshly reset receiver.
    /// </summary>
    public abstract class HSReceiverTest : IDisposable
    {
        protected const string AnnaCard = "CARD-07";
        protected const string BenCard = "CARD-12";
        protected const string StrangerCard = "CARD-99";

        protected readonly HSQuizProvider _provider = new HSQuizProvider();
        protected readonly List<bool> _connections = new List<bool>();
        protected readonly List<ReceivedQuizAnswerEventArgs> _answers = new List<ReceivedQuizAnswerEventArgs>();
        protected readonly List<ReceivedSignInEventArgs> _signIns = new List<ReceivedSignInEventArgs>();
        protected readonly List<ReceivedQuickEventArgs> _quicks = new List<ReceivedQuickEventArgs>();

        protected HSReceiverTest()
        {
            HSReceiver.Reset();
            _provider.OnBusinessConnection(_connections.Add);
            _provider.OnReceivedAnswer(_answers.Add);
            _provider.OnReceivedSignIn(_signIns.Add);
            _provider.OnReceivedQuick(_quicks.Add);
            _provider.SetupClient(new List<QuizClient> { new QuizClient("7", "Anna"), new QuizClient("12", "Ben") });
        }

        /// <summary>
        /// Opens the receiver; the three handsets carry their numbers and are whitelisted.
        /// </summary>
        protected void Connect()
        {
            _provider.Init();
            Assert.Equal(new[] { true }, _connections);
            AddHandset(AnnaCard, 7);
            AddHandset(BenCard, 12);
            AddHandset(StrangerCard, 99);
        }

        private void AddHandset(string cardId, int studentNumber)
        {
            HSReceiver.SetHandsetNumber(cardId, studentNumber);
            Assert.True(_provider.AddToWhiteList(cardId));
        }

        public void Dispose()
        {
            HSReceiver.Reset();
        }
    }
}
