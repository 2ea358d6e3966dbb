using System.Collections.Generic;

namespace EasiQuiz.Protocol.Messages
{
    /// <summary>
    /// Base of every message on the board link. The wire carries the class name and the public
    /// properties (see <see cref="Sytazo.EasiQuiz.Protocol.MessageFormat"/>).
    /// </summary>
    public abstract class QuizMessage
    {
    }

    /// <summary>
    /// One student of the board's class roster.
    /// </summary>
    public class Students
    {
        public string Id { get; set; }

        public string Name { get; set; }
    }

    /// <summary>
    /// One group of the class, with its members.
    /// </summary>
    public class GroupInfo
    {
        public string Id { get; set; }

        public string GroupName { get; set; }

        public List<Students> GroupMember { get; set; }
    }

    /// <summary>
    /// A student's answer in an EasiClass competition; QuestionOrder counts from 0.
    /// </summary>
    public class CompetitionAnswer
    {
        public string Answer { get; set; }

        public int QuestionOrder { get; set; }
    }

    /// <summary>
    /// A student's answer in an EasiClass test; QuestionOrder is the running number across the
    /// paper's sections, counted from 0.
    /// </summary>
    public class TestAnswer
    {
        public string Answer { get; set; }

        public int QuestionOrder { get; set; }
    }

    /// <summary>
    /// One section of a test paper: how many questions of which type (a QuizType number).
    /// </summary>
    public class TestQuestion
    {
        public int QuestionNum { get; set; }

        public int QuestionType { get; set; }
    }

    /// <summary>
    /// Properties of a usage event; each event key sets only the ones it needs.
    /// </summary>
    public class EventProperties
    {
        public string TopicType { get; set; }

        /// <summary>
        /// Seconds until the first quick answer.
        /// </summary>
        public int QuickAnswerTime { get; set; }

        /// <summary>
        /// "answered/total".
        /// </summary>
        public string PaperFinishNum { get; set; }

        public int PaperTime { get; set; }

        public int SelectNum { get; set; }
    }

    /// <summary>
    /// Properties of a study-situation report: the students involved and the seconds used.
    /// </summary>
    public class StudyConditionProperties
    {
        public List<string> StudentIds { get; set; }

        public int UsedTime { get; set; }
    }
}
