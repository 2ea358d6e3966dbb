using System.Collections.Generic;

namespace EasiQuiz.Protocol.Messages
{
    // Messages the board sends to the app. Mode values are QuizType numbers; image URLs are
    // "port/path" on this machine (the app loads "http://127.0.0.1:" + URL).

    /// <summary>
    /// The class and its students.
    /// </summary>
    public class ReceiveClassInfoMessage : QuizMessage
    {
        public string ClassUid { get; set; }

        public string ClassName { get; set; }

        public List<Students> Students { get; set; }
    }

    /// <summary>
    /// Enter a mode, with the question picture.
    /// </summary>
    public class ReceiveOrderToEnterModeMessage : QuizMessage
    {
        public int Mode { get; set; }

        public string LocalUrl { get; set; }
    }

    /// <summary>
    /// The board quits; the app closes the link and shuts down.
    /// </summary>
    public class ReceiveQuitMessage : QuizMessage
    {
    }

    /// <summary>
    /// The user logged out; the quiz windows close.
    /// </summary>
    public class ReceiveUserLogOutMessage : QuizMessage
    {
    }

    /// <summary>
    /// The user logged in; Token authorizes the class web service.
    /// </summary>
    public class ReceiveUserLogInMessage : QuizMessage
    {
        public string Token { get; set; }
    }

    /// <summary>
    /// The class's groups.
    /// </summary>
    public class ReceivedGroupInfoMessage : QuizMessage
    {
        public List<GroupInfo> Groups { get; set; }
    }

    /// <summary>
    /// Students pick their groups with the handsets.
    /// </summary>
    public class ReceiveStartGroupingMessage : QuizMessage
    {
    }

    /// <summary>
    /// Group picking ends.
    /// </summary>
    public class ReceiveStopGroupingMessage : QuizMessage
    {
    }

    /// <summary>
    /// The phone starts a round: Num questions, Time the minutes key ("0" no limit, "0.5", "1"
    /// …), ReRandom 1 to draw again, UserNum students to draw.
    /// </summary>
    public class MobileStartAnswer : QuizMessage
    {
        public string Url { get; set; }

        public int Mode { get; set; }

        public int Num { get; set; }

        public string Time { get; set; }

        public int ReRandom { get; set; }

        public int UserNum { get; set; }
    }

    /// <summary>
    /// The phone restarts the quick answer.
    /// </summary>
    public class MobileReQuick : QuizMessage
    {
    }

    /// <summary>
    /// The phone draws again.
    /// </summary>
    public class MobileReRandom : QuizMessage
    {
    }

    /// <summary>
    /// The phone stops the round of the mode.
    /// </summary>
    public class MobileStopAnswer : QuizMessage
    {
        public int Mode { get; set; }
    }

    /// <summary>
    /// The phone submits a choice answer: the question's index and the answer. Nothing in the app
    /// reads its fields.
    /// </summary>
    public class MobileSetAnswer : QuizMessage
    {
        public int Index { get; set; }

        public string Answer { get; set; }
    }

    /// <summary>
    /// Start an EasiClass test with these sections.
    /// </summary>
    public class RequestStartEasiClassTest : QuizMessage
    {
        public List<TestQuestion> Questions { get; set; }
    }

    /// <summary>
    /// Stop the EasiClass test.
    /// </summary>
    public class RequestStopEasiClassTest : QuizMessage
    {
    }

    /// <summary>
    /// Start an EasiClass competition question of this QuizType number.
    /// </summary>
    public class RequestStartEasiClassCompetition : QuizMessage
    {
        public int QuestionType { get; set; }
    }

    /// <summary>
    /// Stop the EasiClass competition.
    /// </summary>
    public class RequestStopEasiClassCompetition : QuizMessage
    {
    }

    /// <summary>
    /// A student's answer relayed by the board; Mode 3 is a quick answer.
    /// </summary>
    public class ReceiveStudentAnswersMessage : QuizMessage
    {
        public string Id { get; set; }

        public int Mode { get; set; }

        public string Answer { get; set; }

        public int Index { get; set; }
    }

    /// <summary>
    /// The students who signed in.
    /// </summary>
    public class ReceiveSignInStudents : QuizMessage
    {
        public List<Students> Students { get; set; }
    }

    /// <summary>
    /// The picture of the test data: its URL ("port/path").
    /// </summary>
    public class ReceiveTestDatasImage : QuizMessage
    {
        public string Url { get; set; }
    }
}
