using System.Collections.Generic;
using Newtonsoft.Json;
using Sytazo.Net.Http;

namespace Sytazo.EasiQuiz.UI
{
    /// <summary>
    /// One question's answers of a whole class, posted to the collector and to the class answer
    /// service.
    /// </summary>
    [Request(RequestMethod.Post, "answer")]
    public class PostStudentAnswerRequest : HttpRequest
    {
        /// <summary>
        /// The question's picture on this computer; uploaded, not posted.
        /// </summary>
        [JsonIgnore]
        public string QuestionPath { get; set; }

        /// <summary>
        /// The address of the uploaded picture.
        /// </summary>
        public string ImgUrl { get; set; }

        public int QuestionType { get; set; }

        public List<string> RightAnswer { get; set; }

        public List<StudentAnswerItem> StudentAnswerList { get; set; }

        public string ClassUid { get; set; }

        /// <summary>
        /// Milliseconds since 1970-01-01 (UTC) as a decimal string.
        /// </summary>
        public string CreateTime { get; set; }
    }

    public class PostStudentAnswerResponse : HttpResponse
    {
    }

    /// <summary>
    /// The scores a class gave one student, posted to the collector.
    /// </summary>
    [Request(RequestMethod.Post, "assessment")]
    public class PostStudentAssessmentRequest : HttpRequest
    {
        public List<StudentAssessmentItem> StudentAssessments { get; set; }

        public string TargetStudentName { get; set; }

        public string TargetStudentUid { get; set; }

        public string ClassUid { get; set; }

        public string CreateTime { get; set; }
    }

    /// <summary>
    /// The student who was first to answer a quick question, posted to the class answer service.
    /// </summary>
    [Request(RequestMethod.Post, "quick-answer")]
    public class PostQuickAnswer : HttpRequest
    {
        public string StudentUid { get; set; }
    }

    public class PostQuickAnswerResponse : HttpResponse
    {
    }

    /// <summary>
    /// A student's answer; empty when the student did not answer.
    /// </summary>
    public class StudentAnswerItem
    {
        public StudentAnswerItem(string uid, string name, string answer)
        {
            Uid = uid;
            Name = name;
            Answer = answer;
        }

        public string Uid { get; set; }

        public string Name { get; set; }

        public string Answer { get; set; }
    }

    /// <summary>
    /// The score a student gave; empty when the student gave none.
    /// </summary>
    public class StudentAssessmentItem
    {
        public StudentAssessmentItem(string uid, string name, string answer)
        {
            Uid = uid;
            Name = name;
            Answer = answer;
        }

        public string Uid { get; set; }

        public string Name { get; set; }

        public string Answer { get; set; }
    }

    /// <summary>
    /// A class; a class kept on this computer has no Uid.
    /// </summary>
    public class ClassDataItem
    {
        public string Uid { get; set; }

        public string Name { get; set; }
    }

    /// <summary>
    /// A student of a class; Number is the student's handset number, e.g. "7".
    /// </summary>
    public class StudentDataItem
    {
        public string Uid { get; set; }

        public string Name { get; set; }

        public string Number { get; set; }
    }

    /// <summary>
    /// The result of a call to a web service: Data when it succeeded, else the HTTP status (0
    /// when the service did not answer, 401 when the teacher is not logged in).
    /// </summary>
    public class Response<T>
    {
        public bool Success { get; protected set; }

        public T Data { get; protected set; }

        public int StatusCode { get; protected set; }

        public static explicit operator Response<T>(FailureResponse failure)
        {
            return new Response<T> { StatusCode = failure.StatusCode };
        }
    }

    public class SuccessResponse<T> : Response<T>
    {
        public SuccessResponse(T data)
        {
            Success = true;
            Data = data;
        }
    }

    public class FailureResponse
    {
        public FailureResponse(int statusCode)
        {
            StatusCode = statusCode;
        }

        public int StatusCode { get; }
    }
}
