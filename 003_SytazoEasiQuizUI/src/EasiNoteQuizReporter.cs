/*
 * Combines several reporters into one and forwards each report to every ready reporter in argument
 * order. Calls are awaited one after another, so each post finishes before the next starts, and an
 * exception from one propagates and skips the remaining reporters.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Sytazo.EasiQuiz.Business;

namespace Sytazo.EasiQuiz.UI
{
    public class EasiNoteQuizReporter : IQuizReporter
    {
        private readonly IList<IQuizReporter> _quizReporters;

        /// <summary>
        /// The reporters are copied into a new list, so later changes to the passed array have no
        /// effect.
        /// </summary>
        public EasiNoteQuizReporter(params IQuizReporter[] reporters)
        {
            _quizReporters = new List<IQuizReporter>();
            foreach (var reporter in reporters)
            {
                _quizReporters.Add(reporter);
            }
        }

        /// <summary>
        /// True when at least one inner reporter is ready; with no reporters it is false.
        /// </summary>
        public bool IsReady => _quizReporters.Any(r => r.IsReady);

        public async Task ReportQuizAsync(QuizReportItem reportItem)
        {
            // A reporter that is not ready is skipped; the later ones still get this report.
            foreach (var reporter in _quizReporters)
            {
                if (!reporter.IsReady)
                {
                    continue;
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
                    continue;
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
                    continue;
                }
                await reporter.ReportTestDatasAsync(reportItem);
            }
        }
    }
}
