using System.Collections.Generic;
using EasiQuiz.Protocol.Messages;
using Sytazo.EasiQuiz.UI.Manager;

namespace Sytazo.EasiQuiz.UI.EventReport_
{
    /// <summary>
    /// Sends the windows' usage events to the board.
    /// </summary>
    public static class EventReportServer
    {
        private static readonly Dictionary<string, string> TopicTypes = new Dictionary<string, string>
        {
            { "Single", "单选题" },
            { "Multiple", "多选题" },
            { "Judge", "判断题" },
            { "TrueOrFalse", "判断题" }
        };

        /// <summary>
        /// The topic type is sent in the board's words: "Single", "Multiple" and "Judge" (also
        /// under its other name) are translated, any other type is sent empty.
        /// </summary>
        public static void Report(SendEventReportMessage message)
        {
            var properties = message.PeoProperties;
            if (properties != null && !string.IsNullOrEmpty(properties.TopicType))
            {
                properties.TopicType = TopicTypes.TryGetValue(properties.TopicType, out var topicType) ? topicType : string.Empty;
            }

            CommandContainer.Send(message);
        }
    }

    /// <summary>
    /// Sends how the students took part in a round (the class report) to the board.
    /// </summary>
    public static class StudyReportServer
    {
        public static void Report(ReportStudyConditionMessage message)
        {
            CommandContainer.Send(message);
        }
    }
}
