/*
 * Contract for the collector behind EQ.Collection: on top of IEventReporter it adds CacheData,
 * three ReportError overloads that return a Task, and FeedBack, which takes the feedback text,
 * attachment paths and a bool callback.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Sytazo.Net.WebServices.Myou;

namespace Sytazo.EasiQuiz.Business
{
    /// <summary>
    /// The program's usage events, errors and users' feedback.
    /// </summary>
    public interface IInfoCollection : IEventReporter
    {
        void CacheData();

        Task ReportError(UnhandledExceptionEventArgs args);

        Task ReportError(Exception exception, string tips = "", ErrorPriority priority = ErrorPriority.Piority2,
            string context = "");

        Task ReportError(Exception exception, string tips, ErrorPriority priority,
            IDictionary<string, string> properties, string attachmentPath);

        void FeedBack(string content, IList<string> attachments, Action<bool> sentAction);
    }
}
