/*
 * Forwards event reports to the quiz server. EventReportControl holds a static IEventReport that
 * callers assign, and EventReportServer passes each SendEventReportMessage to the
 * VirtualQuizProvider registered in the container.
 */
using System.Net.Http;

using Sytazo.Quiz;

using EasiQuiz.Protocol.Messages;

using EasiNote.Utils;

using Newtonsoft.Json;
namespace Sytazo.EasiQuiz.UI
{
    public class EventReportControl
    {
        public static IEventReport Report;
    }
    public class EventReportServer : IEventReport
    {
        /// <summary>
        /// Gets the virtual quiz provider.
        /// </summary>
        private static VirtualQuizProvider VirtualQuizProvider
        {
            get
            {
                return Composition.Container.Current.Get<IQuizProvider>() as VirtualQuizProvider;
            }
        }
        public void EventReport(SendEventReportMessage message)
        {
            // If the registered IQuizProvider is not a VirtualQuizProvider, the cast yields null
            // and the report is dropped without error.
            VirtualQuizProvider?.ToSendEventReportMessage(message);
        }
    }
}
