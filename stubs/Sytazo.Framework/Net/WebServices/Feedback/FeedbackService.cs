// Stand-in for the vendor feedback service client: records every feedback it is sent as one JSON
// line in Feedback.txt in the log folder instead of uploading it.
using System.Collections.Generic;

namespace Sytazo.Net.WebServices.Feedback
{
    /// <summary>
    /// Sends users' feedback to the feedback service of one app.
    /// </summary>
    public class FeedbackService
    {
        private readonly string _host;
        private readonly string _appKey;

        public FeedbackService(string host, int retryTimes, string appKey, string appSecret)
        {
            _host = host;
            _appKey = appKey;
        }

        /// <summary>
        /// The file the feedback is recorded in.
        /// </summary>
        public static string RecordFile => StandInRecord.PathOf("Feedback.txt");

        /// <summary>
        /// True when the feedback was taken.
        /// </summary>
        public bool Commit(UserInfo user, string title, string content, IList<string> attachments,
            IList<string> tags, IList<CustomInfo> customInfos)
        {
            return StandInRecord.Append("Feedback.txt",
                new { Host = _host, AppKey = _appKey, Title = title, Content = content, Attachments = attachments, Tags = tags });
        }
    }

    /// <summary>
    /// The user the feedback comes from.
    /// </summary>
    public class UserInfo
    {
    }

    /// <summary>
    /// An extra field of a feedback.
    /// </summary>
    public class CustomInfo
    {
    }
}
