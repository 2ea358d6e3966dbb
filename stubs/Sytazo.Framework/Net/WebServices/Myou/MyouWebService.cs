// Stand-in for the vendor telemetry SDK (Myou): records every usage event and error it is sent,
// with the app id, as one JSON line in Myou.txt in the log folder instead of uploading it.
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Sytazo.Net.WebServices.Myou
{
    /// <summary>
    /// Takes usage events; the Immediately forms are sent without waiting for the next batch.
    /// </summary>
    public interface IEventReporter
    {
        void ReportEvent(string eventId);

        void ReportEvent(string eventId, string eventValue);

        void ReportEvent<T>(string eventId, T eventValue) where T : struct;

        void ReportEvent(string eventId, Dictionary<string, object> eventParams);

        void ReportEventImmediately(string eventId);

        void ReportEventImmediately(string eventId, string eventValue);

        void ReportEventImmediately<T>(string eventId, T eventValue) where T : struct;

        void ReportEventImmediately(string eventId, Dictionary<string, object> eventParams);
    }

    /// <summary>
    /// Takes errors with their priority.
    /// </summary>
    public interface IErrorReporter
    {
        Task ReportErrorAsync(UnhandledExceptionEventArgs args);

        Task ReportErrorAsync(Exception exception, string tips, ErrorPriority priority, string context);

        Task ReportErrorWithAttachmentAsync(Exception exception, string tips, ErrorPriority priority,
            IDictionary<string, string> properties, string attachmentPath);
    }

    public enum ErrorPriority
    {
        Piority1,
        Piority2,
        Piority3
    }

    /// <summary>
    /// The telemetry client of one app id. Every call is recorded as it comes, so nothing is held
    /// back for FlushCacheData or CacheData.
    /// </summary>
    public class MyouWebService : IEventReporter, IErrorReporter
    {
        private string _appId;

        /// <summary>
        /// The file the events and errors are recorded in.
        /// </summary>
        public static string RecordFile => StandInRecord.PathOf("Myou.txt");

        public void SetAppId(string appId)
        {
            _appId = appId;
        }

        public void ReportEvent(string eventId)
        {
            RecordEvent(eventId, null, false);
        }

        public void ReportEvent(string eventId, string eventValue)
        {
            RecordEvent(eventId, eventValue, false);
        }

        public void ReportEvent<T>(string eventId, T eventValue) where T : struct
        {
            RecordEvent(eventId, eventValue, false);
        }

        public void ReportEvent(string eventId, Dictionary<string, object> eventParams)
        {
            RecordEvent(eventId, eventParams, false);
        }

        public void ReportEventImmediately(string eventId)
        {
            RecordEvent(eventId, null, true);
        }

        public void ReportEventImmediately(string eventId, string eventValue)
        {
            RecordEvent(eventId, eventValue, true);
        }

        public void ReportEventImmediately<T>(string eventId, T eventValue) where T : struct
        {
            RecordEvent(eventId, eventValue, true);
        }

        public void ReportEventImmediately(string eventId, Dictionary<string, object> eventParams)
        {
            RecordEvent(eventId, eventParams, true);
        }

        public Task ReportErrorAsync(UnhandledExceptionEventArgs args)
        {
            StandInRecord.Append("Myou.txt", new { AppId = _appId, Error = args.ExceptionObject?.ToString(), args.IsTerminating });
            return Task.CompletedTask;
        }

        public Task ReportErrorAsync(Exception exception, string tips, ErrorPriority priority, string context)
        {
            StandInRecord.Append("Myou.txt", new { AppId = _appId, Error = exception?.ToString(), Tips = tips, Priority = priority.ToString(), Context = context });
            return Task.CompletedTask;
        }

        public Task ReportErrorWithAttachmentAsync(Exception exception, string tips, ErrorPriority priority,
            IDictionary<string, string> properties, string attachmentPath)
        {
            StandInRecord.Append("Myou.txt", new { AppId = _appId, Error = exception?.ToString(), Tips = tips, Priority = priority.ToString(), Properties = properties, Attachment = attachmentPath });
            return Task.CompletedTask;
        }

        public void FlushCacheData()
        {
        }

        public void CacheData()
        {
        }

        private void RecordEvent(string eventId, object value, bool immediately)
        {
            StandInRecord.Append("Myou.txt", new { AppId = _appId, Event = eventId, Value = value, Immediately = immediately });
        }
    }
}
