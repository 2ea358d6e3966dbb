/*
 * Reports students' quiz answers and quick answers to the EasiClass web service. The class Uid is
 * read from QuizStateManager and the students from the quiz service manager's connected clients on
 * every call, so each report reflects the state at that moment. Answers are matched by client Id
 * and sent without an image or caching, and the service result is not checked.
 */
using Sytazo.EasiQuiz.Business;
using Sytazo.Quiz;
using System.Threading.Tasks;
using System.Linq;
using System.Collections.Generic;
using Sytazo.Composition;
using Sytazo.EasiQuiz.UI.Manager;
using System;
using Sytazo.EasiQuiz.Protocol;

namespace Sytazo.EasiQuiz.UI
{
    public class EasiClassReporter : IEasiClassReporter
    {
        /// <summary>
        /// Resolved from the container once, when the reporter is created.
        /// </summary>
        private readonly IQuizServiceManager _quizServiceManager = Container.Current.Get<IQuizServiceManager>();
        private readonly IEasiClassWebService _service = new EasiClassWebService();

        private string _classUid => QuizStateManager.ClassUid;
        private IList<QuizClient> _students => _quizServiceManager.Clients;

        public bool IsReady => !string.IsNullOrEmpty(QuizStateManager.ClassUid);

        public async Task ReportStudentsAnswerAsync(QuizReportItem reportItem)
        {
            if (!IsReady)
            { 
                return;
            }
            // Only the first path is kept; SendAnswerDatas clears the image URL before posting.
            var questionPath = reportItem.PicturePathList.FirstOrDefault();

            // One entry per connected client; its Id as text is looked up in the mapping, and a
            // missing key gives an empty answer.
            var answerList = _students
                .Select(s => new StudentAnswerItem(
                    s.Id,
                    s.UserName,
                    reportItem.UserAnswerMapping.FirstOrDefault(i => i.Key == s.Id.ToString()).Value ?? ""
               ))
               .ToList();

            var request = new PostStudentAnswerRequest
            {
                QuestionPath = questionPath,
                QuestionType = (int)reportItem.InteractionType,
                RightAnswer = reportItem.RightAnswer,
                StudentAnswerList = answerList,
                ClassUid = _classUid,
                CreateTime = GetTime().ToString()
            };

            await _service.SendAnswerDatas(request);
        }

        /// <summary>
        /// No IsReady check: quick answers are sent whatever the class state.
        /// </summary>
        public async Task ReportQuickAnswer(string studentUid)
        {
            var request = new PostQuickAnswer
            {
                StudentUid = studentUid
            };
            await _service.SendQuickAnswer(request);
        }

        /// <summary>
        /// 获取毫秒格式的时间戳
        /// </summary>
        /// <returns></returns>
        private long GetTime()
        {
            return (long)(DateTime.UtcNow - new DateTime(1970, 1, 1)).TotalMilliseconds;
        }
    }
}
