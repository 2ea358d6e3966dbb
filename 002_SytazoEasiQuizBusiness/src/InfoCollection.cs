/*
 * Collects usage events, error reports and user feedback, and forwards them to remote services.
 * One MyouWebService, given an app id chosen by hardware type in the constructor, is both the
 * event reporter and the error reporter, and its cached data is flushed through
 * DispatcherTask.Start. The ReportEvent overloads pass straight through. The ReportError overloads
 * log locally first and never let a reporting failure escape. FeedBack sends through a separate
 * FeedbackService on a worker thread and hands the outcome back on the UI dispatcher.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using Sytazo.IO;
using Sytazo.Net;
using Sytazo.Net.WebServices.Myou;
using Sytazo.Net.WebServices.Feedback;
using Sytazo.Windows.Threading;
using Myou;
using Myou.Utils;

namespace Sytazo.EasiQuiz.Business
{
    public class InfoCollection : IInfoCollection, IEventReporter
    {
        /// <summary>
        /// Only FeedBack uses this service; events and errors go through the Myou web service
        /// instead.
        /// </summary>
        private readonly FeedbackService _feedbackService =
            new FeedbackService("feedback.example/api", 3, "YOUR_FEEDBACK_APP_KEY", "YOUR_FEEDBACK_APP_SECRET");

        private readonly IEventReporter _eventReporter;
        private readonly IErrorReporter _errorReporter;
        private readonly MyouWebService _myouWebService;
        private readonly string _noChannelName;

        public InfoCollection()
        {
            _noChannelName = "NoChannel";
            var webservice = new MyouWebService();
            if (EasiNote.Utils.HardwareRecognizer.IsIwb)
                webservice.SetAppId("YOUR_IWB_APP_ID");
            else
                webservice.SetAppId("YOUR_APP_ID");
            _myouWebService = webservice;
            _eventReporter = webservice;
            _errorReporter = webservice;
            // Passes 20000 and the flush of cached data to DispatcherTask.Start, so no caller has
            // to flush buffered events.
            DispatcherTask.Start(20000, _myouWebService.FlushCacheData);
        }

        private void MyouService_Crashed(object sender, CrashEventArgs e)
        {
            // The trace comes from this handler's own stack at the time it runs. Frames with no
            // file name add only the method and a line break; other frames add their full
            // StackFrame text.
            var sf = new StackTrace(true).GetFrames();
            string trace = string.Empty;
            if (sf != null)
                trace = sf.Aggregate(trace,
                            (current, stackFrame) =>
                                current +
                                (stackFrame.GetFileName() == null
                                     ? stackFrame.GetMethod() + Environment.NewLine
                                     : stackFrame.ToString()));
            else
                trace = "StackFrame is null";
            MyouService.PostException(new Exception(trace), "Crashed","");
            e.CrashInfoList.Add(trace);
        }

        private string GetChannelName()
        {
            // Takes the directory two levels above the startup path. For "C:\A\B\C" the inner call
            // yields "C:\A\B" and the outer yields "C:\A", where app-package.json is looked for.
            var sParentDirectory = Path.GetDirectoryName(Path.GetDirectoryName(EQ.Path.ApplicationStartupPath));
            if (sParentDirectory == null)
            {
                return _noChannelName;
            }
            var sPackageFilePath = Path.Combine(sParentDirectory, "app-package.json");
            if (!File.Exists(sPackageFilePath))
            {
                return _noChannelName;
            }
            // A missing parent, a missing file, or any read or parse failure all fall back to
            // "NoChannel".
            try
            {
                var channel = JsonUtil.ToObject<Channel>(File.ReadAllText(sPackageFilePath));
                return channel.ChannelName;
            }
            catch (Exception ex)
            {
                Log.Error("Get Channel Info Error", ex);
                return _noChannelName;
            }
        }

        public void ReportEvent(string eventId)
        {
            _eventReporter.ReportEvent(eventId);
        }


        /// <summary>
        /// This overload and the ones below trim the event id, while ReportEvent(string) forwards
        /// it unchanged. A null id throws from Trim here.
        /// </summary>
        public void ReportEvent(string eventId, string eventValue)
        {
            _eventReporter.ReportEvent(eventId.Trim(), eventValue);
        }

        public void ReportEvent<T>(string eventId, T eventValue) where T : struct
        {
            _eventReporter.ReportEvent(eventId.Trim(), eventValue);
        }

        public void ReportEvent(string eventId, Dictionary<string, object> eventParams)
        {
            _eventReporter.ReportEvent(eventId.Trim(), eventParams);
        }

        public void ReportEventImmediately(string eventId)
        {
            _eventReporter.ReportEventImmediately(eventId.Trim());
        }

        public void ReportEventImmediately<T>(string eventId, T eventValue) where T : struct
        {
            _eventReporter.ReportEventImmediately(eventId.Trim(), eventValue);
        }

        public void ReportEventImmediately(string eventId, string eventValue)
        {
            _eventReporter.ReportEventImmediately(eventId.Trim(), eventValue);
        }

        public void ReportEventImmediately(string eventId, Dictionary<string, object> eventParams)
        {
            _eventReporter.ReportEventImmediately(eventId.Trim(), eventParams);
        }

        public void CacheData()
        {
            _myouWebService.CacheData();
        }

        /// <summary>
        /// Any failure while logging or reporting is logged as a warning and swallowed, so the
        /// returned task does not fault.
        /// </summary>
        public async Task ReportError(UnhandledExceptionEventArgs args)
        {
            try
            {
                Log.Error(args.ExceptionObject.ToString());
                await _errorReporter.ReportErrorAsync(args);
            }
            catch (Exception ex)
            {
                Log.Warn(ex);
            }
        }

        public async Task ReportError(
            Exception exception, string tips = "", ErrorPriority priority = ErrorPriority.Piority2,
            string context = "")
        {
            try
            {
                Log.Error(exception);
                await _errorReporter.ReportErrorAsync(exception, tips, priority, context);
                // The marker is appended only after the report completes without throwing, so each
                // successful report adds one "0" to sniffer.txt in the log folder.
                File.AppendAllText(Path.Combine(Log.LogFolder, "sniffer.txt"), "0");
            }
            catch (Exception ex)
            {
                Log.Warn(ex);
            }
        }

        public async Task ReportError(
            Exception exception, string tips, ErrorPriority priority,
            IDictionary<string, string> properties,
            string attachmentPath)
        {
            try
            {
                Log.Error(exception);
                await _errorReporter.ReportErrorWithAttachmentAsync(exception, tips, priority, properties,
                    attachmentPath);
                File.AppendAllText(Path.Combine(Log.LogFolder, "sniffer.txt"), "0");
            }
            catch (Exception ex)
            {
                Log.Warn(ex);
            }
        }

        public void FeedBack(
            string content,
            IList<string> attachments,
            Action<bool> sentAction)
        {
            // Work runs on a thread-pool thread and the method returns at once; the caller learns
            // the result only through sentAction.
            Task.Run(
                () =>
                    {
                        var sendsucceed = false;
                        try
                        {
                            var title = "";
                            // Longer content is cut to its first 200 characters plus "...", so 250
                            // characters give a 203-character title. The full content is still
                            // sent as the body.
                            if (content.Length > 200)
                                title = content.Substring(0, 200) + "...";
                            else
                                title = content;
                            content = string.Format("{0}",content);
                            sendsucceed = _feedbackService.Commit(new UserInfo(), title, content, attachments, new List<string>(), new List<CustomInfo>());
                        }
                        catch (ArgumentException)
                        {
                            sendsucceed = false;
                        }
                        catch (Exception)
                        {
                            sendsucceed = false;
                        }
                        finally
                        {
                            // Because this runs in finally, sentAction is called once whether
                            // sending succeeded or threw. Dispatcher.Invoke runs it on the UI
                            // thread while the worker waits.
                            Application.Current.Dispatcher.Invoke(
                                () =>
                                    {
                                        sentAction.Invoke(sendsucceed);
                                    });
                        }
                    });
        }
    }
}
