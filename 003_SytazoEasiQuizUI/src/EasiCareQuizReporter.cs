/*
 * Sends class quiz answers and peer assessments for the current class's students to the collector
 * service, and caches any request whose post returns false. A caller first passes the class and
 * its roster to SetCurrentClass; until that class has a Uid, every report method returns without
 * doing anything. Each report gives every student an answer by matching the student's Number, as
 * text, against the keys of the answer mapping. Timestamps come from GetTime, which adds stopwatch
 * time to a server time set by SyncTime, or reads the local UTC clock before any sync. Class and
 * student lists are fetched through the same service and rewrapped as success or failure
 * responses.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Threading.Tasks;
using Sytazo.Composition;
using Sytazo.EasiQuiz.Business;
using Sytazo.IO;

namespace Sytazo.EasiQuiz.UI
{
    public class EasiCareQuizReporter : IEasiCareQuizReporter
    {
        /// <summary>
        /// _service performs all posts and list queries; _cache keeps requests that could not be
        /// posted, and FlushCacheData forwards to it.
        /// </summary>
        private readonly EasiCareService _service = new EasiCareService();
        private readonly EasiCareCache _cache = new EasiCareCache();
        /// <summary>
        /// Roster given together with the current class; each report builds one entry per student
        /// in this list.
        /// </summary>
        private IList<StudentDataItem> _students;
        private readonly Stopwatch _stopwatch = new Stopwatch();
        /// <summary>
        /// Server clock in milliseconds captured by SyncTime; zero means no sync yet, and GetTime
        /// then falls back to the local clock.
        /// </summary>
        private long _serverTime;
        public ClassDataItem CurrentClass { get; private set; }

        /// <summary>
        /// A null class also yields false through the null-conditional, so reports are dropped
        /// until a class with a Uid is set.
        /// </summary>
        public bool IsReady => CurrentClass?.Uid != null;

        public void SetCurrentClass(ClassDataItem currentClass, IList<StudentDataItem> students)
        {
            CurrentClass = currentClass;
            _students = students;
            // Also pushes the class name to the QuizContentViewModel resolved from the container,
            // using an empty string when the class is null.
            Container.Current.Get<QuizContentViewModel>().ClassName = currentClass?.Name ?? string.Empty;
        }

        public void FlushCacheData()
        {
            _cache.FlushCacheData();
        }

        public async Task ReportQuizAsync(QuizReportItem reportItem)
        {
            if (!IsReady)
            {
                return;
            }

            // Only the first picture path is reported; with no pictures it is null, and
            // PostQuizAsync then posts without uploading an image.
            var questionPath = reportItem.PicturePathList.FirstOrDefault();
            // The KeyValuePair default from FirstOrDefault has a null Value, so a student missing
            // from the mapping gets "" rather than null; student 7 matches key "7".
            var answerList = _students
                .Select(s => new StudentAnswerItem(s.Uid, s.Name,
                    reportItem.UserAnswerMapping.FirstOrDefault(i => i.Key == s.Number.ToString()).Value ?? ""))
                .ToList();

            var request = new PostStudentAnswerRequest
            {
                QuestionPath = questionPath,
                QuestionType = (int) reportItem.InteractionType,
                RightAnswer = reportItem.RightAnswer,
                StudentAnswerList = answerList,
                ClassUid = CurrentClass.Uid,
                CreateTime = GetTime().ToString()
            };
            // A false result, such as a missing class Uid or a failed upload, sends the whole
            // request to the cache instead.
            if (await _service.PostQuizAsync(request))
            {
                return;
            }

            await _cache.CacheData(request);
        }

        public async Task ReportAssessmentAsync(AssessmentReportItem reportItem)
        {
            if (!IsReady)
            {
                return;
            }

            var studentAssessmentItems = _students.Select(s => new StudentAssessmentItem(
                    s.Uid, s.Name,
                    reportItem.UserAnswerMapping.FirstOrDefault(i => i.Key == s.Number.ToString()).Value ?? "")
            )
                .ToList();

            // The assessed student is the one whose Number matches AssessmentMember; if none
            // matches, nothing is posted or cached.
            var studentUid = _students.FirstOrDefault(s => s.Number.ToString() == reportItem.AssessmentMember)?.Uid;

            if (studentUid == null)
            {
                return;
            }

            var studentName = _students.FirstOrDefault(s => s.Number.ToString() == reportItem.AssessmentMember)?.Name;

            var request = new PostStudentAssessmentRequest
            {
                StudentAssessments = studentAssessmentItems,
                TargetStudentName = studentName,
                TargetStudentUid = studentUid,
                ClassUid = CurrentClass.Uid,
                CreateTime = GetTime().ToString()
            };
            
            if (await _service.PostAssessmentAsync(request))
            {
                return;
            }

            await _cache.CacheData(request);
        }

        public async Task ReportTestDatasAsync(TestDatasReportItem reportItem)
        {
            await Task.Delay(0);
        }

        /// <summary>
        /// The cast gives both branches of the conditional the same type, so a failure carries only
        /// the status code.
        /// </summary>
        public async Task<Response<IList<ClassDataItem>>> GetClassListAsync()
        {
            var response = await _service.GetClassListAsync();
            return response.Success
                ? new SuccessResponse<IList<ClassDataItem>>(response.Data)
                : (Response<IList<ClassDataItem>>) new FailureResponse(response.StatusCode);
        }

        public async Task<Response<IList<StudentDataItem>>> GetStudentListAsync(string classUid)
        {
            var response = await _service.GetStudentListAsync(classUid);
            return response.Success
                ? new SuccessResponse<IList<StudentDataItem>>(response.Data)
                : (Response<IList<StudentDataItem>>) new FailureResponse(response.StatusCode);
        }

        /// <summary>
        /// Restarting the stopwatch here makes GetTime measure elapsed time from this server
        /// timestamp.
        /// </summary>
        public void SyncTime(long timestamp)
        {
            _serverTime = timestamp;
            _stopwatch.Restart();
        }

        /// <summary>
        /// Example: after SyncTime(5000), 250 ms later this returns 5250; SyncTime(0) behaves as if
        /// no sync had happened.
        /// </summary>
        private long GetTime()
        {
            if (_serverTime == 0)
            {
                return (long)(DateTime.UtcNow - new DateTime(1970, 1, 1)).TotalMilliseconds;
            }
            else
            {
                return _serverTime + _stopwatch.ElapsedMilliseconds;
            }
        }
    }
}
