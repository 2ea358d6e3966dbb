/*
 * Connects the static QuizCommunication link to a local BoardServer on an OS-chosen port, waits up
 * to 5 s for the client, then checks that EventReportServer and StudyReportServer reports arrive
 * at the board as messages named after their types with the expected JSON bodies. Dispose closes
 * the link before stopping the server. The "Board link" collection keeps tests that share the
 * static link from running at once.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Board;
using EasiQuiz.Protocol.Messages;
using Newtonsoft.Json.Linq;
using Sytazo.EasiQuiz.UI.EventReport_;
using Xunit;

namespace EasiQuiz.Tests
{
    /// <summary>
    /// The windows' event and study reports, sent over the board link to the board stand-in.
    /// </summary>
    [Collection("Board link")]
    public class EventReportTests : IDisposable
    {
        private static readonly TimeSpan Timeout = TimeSpan.FromSeconds(5);

        private readonly BoardServer _board = new BoardServer();

        public EventReportTests()
        {
            _board.Start(0);
            QuizCommunication.Connect(new[] { _board.Port });
            // Connect returns before the client exists, so the test spins until it appears or the
            // 5 s timeout passes.
            Assert.True(SpinWait.SpinUntil(() => QuizCommunication.Client != null, Timeout));
        }

        public void Dispose()
        {
            QuizCommunication.Close();
            _board.Stop();
        }

        private JObject Received(string name)
        {
            // WaitFor gives null when no such message arrives in time, and the assertion turns
            // that into a clear failure.
            var message = _board.WaitFor(name, Timeout);
            Assert.NotNull(message);
            return message.Body;
        }

        [Fact]
        public void EventAndStudyReportsReachTheBoardAsMessages()
        {
            EventReportServer.Report(new SendEventReportMessage
            {
                Key = "end_paper",
                PeoProperties = new EventProperties { TopicType = "TrueOrFalse", PaperFinishNum = "2/3", PaperTime = 40 }
            });
            StudyReportServer.Report(new ReportStudyConditionMessage
            {
                Key = "quiz_answer_close",
                Properties = new StudyConditionProperties { StudentIds = new List<string> { "1", "2" }, UsedTime = 12 }
            });

            var eventReport = Received(nameof(SendEventReportMessage));
            Assert.Equal("end_paper", (string)eventReport["Key"]);
            var properties = eventReport["PeoProperties"];
            // TopicType "TrueOrFalse" reaches the board translated to the board's own name, and
            // the integer PaperTime 40 reads back as "40".
            Assert.Equal(new[] { "判断题", "2/3", "40" }, new[] { "TopicType", "PaperFinishNum", "PaperTime" }.Select(n => (string)properties[n]));
            var studyReport = Received(nameof(ReportStudyConditionMessage));
            Assert.Equal("quiz_answer_close", (string)studyReport["Key"]);
            Assert.Equal(new[] { "1", "2" }, studyReport["Properties"]["StudentIds"].Values<string>());
            Assert.Equal(12, (int)studyReport["Properties"]["UsedTime"]);
        }

        [Fact]
        public void ATopicTypeTheBoardDoesNotKnowGoesEmptyAndAReportWithoutPropertiesStillGoes()
        {
            // "Qiang" has no translation, so TopicType is sent as an empty string.
            EventReportServer.Report(new SendEventReportMessage { Key = "answer_success", PeoProperties = new EventProperties { TopicType = "Qiang" } });
            // Null properties do not stop the report from being sent.
            EventReportServer.Report(new SendEventReportMessage { Key = "click_report_btn", PeoProperties = null });

            // The two reports are taken in the order they were sent.
            Assert.Equal("", (string)Received(nameof(SendEventReportMessage))["PeoProperties"]["TopicType"]);
            Assert.Equal("click_report_btn", (string)Received(nameof(SendEventReportMessage))["Key"]);
        }
    }
}
