using System.Collections.Generic;

namespace EasiQuiz.Protocol.Messages
{
    // Messages the app sends to the board. Mode values are QuizType numbers.

    /// <summary>
    /// 请求班级及客户端信息: asks the board for the class and its students (answered by
    /// ReceiveClassInfoMessage).
    /// </summary>
    public class SendRequestClassClientInfo : QuizMessage
    {
    }

    /// <summary>
    /// The app enters a mode.
    /// </summary>
    public class SendEnterModeMessage : QuizMessage
    {
        public int Mode { get; set; }

        public int Count { get; set; } = 1;
    }

    /// <summary>
    /// The app leaves a mode.
    /// </summary>
    public class SendExitModeMessage : QuizMessage
    {
        public int Mode { get; set; }
    }

    /// <summary>
    /// A round of the mode starts.
    /// </summary>
    public class SendStartModeMessage : QuizMessage
    {
        public int Mode { get; set; }
    }

    /// <summary>
    /// A round of the mode stops.
    /// </summary>
    public class SendStopModeMessage : QuizMessage
    {
        public int Mode { get; set; }
    }

    /// <summary>
    /// The correct answer of question Index.
    /// </summary>
    public class SendPublishAnswerMessage : QuizMessage
    {
        public int Mode { get; set; }

        public int Index { get; set; }

        public string Answer { get; set; }
    }

    /// <summary>
    /// The students a quick answer or a random pick chose.
    /// </summary>
    public class SendSelectedStudentsMessage : QuizMessage
    {
        public int Mode { get; set; }

        public List<Students> Students { get; set; }
    }

    /// <summary>
    /// Push the question picture to the devices; ImageUrl is the board's "port/path" sent back.
    /// </summary>
    public class SendImageUrl : QuizMessage
    {
        public string ImageUrl { get; set; }
    }

    /// <summary>
    /// Self-assessment: the student chosen and the class average.
    /// </summary>
    public class AssementPraise : QuizMessage
    {
        public string Name { get; set; }

        public double Score { get; set; }
    }

    /// <summary>
    /// An error of the app; Code 1: the handset receiver failed to start.
    /// </summary>
    public class QuizErrorMessage : QuizMessage
    {
        public int Code { get; set; }
    }

    /// <summary>
    /// The handset base station is connected.
    /// </summary>
    public class SendEnterGroupModeMessage : QuizMessage
    {
    }

    /// <summary>
    /// The handset receiver was unplugged.
    /// </summary>
    public class SendExitGroupModeMessage : QuizMessage
    {
    }

    /// <summary>
    /// A student picked a group with the handset.
    /// </summary>
    public class StudentJoinGroupMessage : QuizMessage
    {
        public int Id { get; set; }

        public int GroupNo { get; set; }
    }

    /// <summary>
    /// A student's competition answer; UsedTime is in milliseconds since the question started.
    /// </summary>
    public class PushStudentCompetitionAnswer : QuizMessage
    {
        public string UserId { get; set; }

        public CompetitionAnswer Answer { get; set; }

        public int UsedTime { get; set; }
    }

    /// <summary>
    /// A student's test-paper answer.
    /// </summary>
    public class PushStudentTestAnswer : QuizMessage
    {
        public string UserId { get; set; }

        public TestAnswer Answer { get; set; }
    }

    /// <summary>
    /// A usage event; PeoProperties is never null, so a key alone is enough.
    /// </summary>
    public class SendEventReportMessage : QuizMessage
    {
        public string Key { get; set; }

        public EventProperties PeoProperties { get; set; } = new EventProperties();
    }

    /// <summary>
    /// A study-situation report.
    /// </summary>
    public class ReportStudyConditionMessage : QuizMessage
    {
        public string Key { get; set; }

        public StudyConditionProperties Properties { get; set; }
    }
}
