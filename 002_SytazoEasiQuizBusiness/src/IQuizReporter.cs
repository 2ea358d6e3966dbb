using System.Threading.Tasks;

namespace Sytazo.EasiQuiz.Business
{
    /// <summary>
    /// Takes the result of a round, an assessment or a test once it has ended.
    /// </summary>
    public interface IQuizReporter
    {
        /// <summary>
        /// Whether reports are taken now; callers skip a reporter that is not ready.
        /// </summary>
        bool IsReady { get; }

        Task ReportQuizAsync(QuizReportItem reportItem);

        Task ReportAssessmentAsync(AssessmentReportItem reportItem);

        Task ReportTestDatasAsync(TestDatasReportItem reportItem);
    }
}
