using System.Threading.Tasks;
using Sytazo.EasiQuiz.Business;

namespace Sytazo.EasiQuiz.UI
{
    /// <summary>
    /// Sends the class's answers to the class answer service.
    /// </summary>
    public interface IEasiClassReporter
    {
        bool IsReady { get; }

        Task ReportStudentsAnswerAsync(QuizReportItem reportItem);

        Task ReportQuickAnswer(string studentUid);
    }
}
