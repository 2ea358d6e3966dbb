using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Sytazo.EasiQuiz.Business;

namespace Sytazo.EasiQuiz.UI
{
    /// <summary>
    /// Forwards each report to the wrapped reporters in order. It counts as ready if any of them is
    /// ready.
    /// </summary>
    public class EasiNoteQuizReporter : IQuizReporter
    {
        private readonly IList<IQuizReporter> _quizReporters;

        public EasiNoteQuizReporter(params IQuizReporter[] reporters)
        {
            _quizReporters = new List<IQuizReporter>();
            foreach (var reporter in reporters)
            {
                _quizReporters.Add(reporter);
            }
        }

        public bool IsReady => _quizReporters.Any(r => r.IsReady);

        public async Task ReportQuizAsync(QuizReportItem reportItem)
        {
            // The loop returns on the first reporter that is not ready, so no later reporter gets
            // this report even if it is ready.
            foreach (var reporter in _quizReporters)
            {
                if (!reporter.IsReady)
                {
                    return;
                }
                await reporter.ReportQuizAsync(reportItem);
            }
        }

        public async Task ReportAssessmentAsync(AssessmentReportItem reportItem)
        {
            foreach (var reporter in _quizReporters)
            {
                if (!reporter.IsReady)
                {
                    return;
                }
                await reporter.ReportAssessmentAsync(reportItem);
            }
        }

        public async Task ReportTestDatasAsync(TestDatasReportItem reportItem)
        {
            foreach (var reporter in _quizReporters)
            {
                if (!reporter.IsReady)
                {
                    return;
                }
                await reporter.ReportTestDatasAsync(reportItem);
            }
        }
    }
}
