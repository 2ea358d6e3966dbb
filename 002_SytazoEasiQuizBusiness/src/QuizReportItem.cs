using System.Collections.Generic;
using Sytazo.Quiz;

namespace Sytazo.EasiQuiz.Business
{
    /// <summary>
    /// The result of one round: who answered what, the right answer and the question's pictures.
    /// </summary>
    public class QuizReportItem
    {
        public QuizType InteractionType { get; set; }

        /// <summary>
        /// Student id to the student's answer.
        /// </summary>
        public IDictionary<string, string> UserAnswerMapping { get; set; } = new Dictionary<string, string>();

        public List<string> RightAnswer { get; set; } = new List<string>();

        public List<string> PicturePathList { get; set; } = new List<string>();
    }

    /// <summary>
    /// The result of an assessment: the scores given and the member the teacher picked.
    /// </summary>
    public class AssessmentReportItem : QuizReportItem
    {
        public string AssessmentMember { get; set; }
    }

    /// <summary>
    /// The result of the test data round (board mode 8).
    /// </summary>
    public class TestDatasReportItem : QuizReportItem
    {
    }
}
