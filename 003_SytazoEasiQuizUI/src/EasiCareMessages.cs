using System.Collections.Generic;
using Sytazo.EasiQuiz.UI;
using Sytazo.Net.Http;

namespace Sytazo.EasiQuiz.Protocol
{
    /// <summary>
    /// Asks the collector for the teacher's online classes.
    /// </summary>
    [Request(RequestMethod.Get, "class/list")]
    public class GetClassListRequest : HttpRequest
    {
    }

    public class GetClassListResponse : HttpResponse
    {
        public IList<ClassDataItem> Data { get; set; }
    }

    /// <summary>
    /// Asks the collector for the students of one class.
    /// </summary>
    [Request(RequestMethod.Get, "class/students")]
    public class GetStudentListRequest : HttpRequest
    {
        public GetStudentListRequest(string classUid)
        {
            ClassUid = classUid;
        }

        public string ClassUid { get; set; }
    }

    public class GetStudentListResponse : HttpResponse
    {
        public IList<StudentDataItem> Data { get; set; }
    }

    /// <summary>
    /// Asks the collector where to upload a question's picture.
    /// </summary>
    [Request(RequestMethod.Get, "picture/upload-address")]
    public class GetPictureUploadAddressRequest : HttpRequest
    {
    }

    /// <summary>
    /// The upload address with the credentials that go with the upload as form fields.
    /// </summary>
    public class GetPictureUploadAddressResponse : HttpResponse
    {
        public string Url { get; set; }

        public string AppId { get; set; }

        public string Token { get; set; }
    }

    public class PostStudentAssessmentResponse : HttpResponse
    {
    }
}
