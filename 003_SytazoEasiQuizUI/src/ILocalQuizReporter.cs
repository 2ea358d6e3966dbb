using System;
using Sytazo.EasiQuiz.Business;

namespace Sytazo.EasiQuiz.UI
{
    /// <summary>
    /// Keeps this session's rounds, assessments and sign-ins on this computer and makes the class
    /// report of them.
    /// </summary>
    public interface ILocalQuizReporter : IQuizReporter
    {
        /// <summary>
        /// Raised with the path of the report file once it is written.
        /// </summary>
        event Action<string> OnGenerateReport;

        /// <summary>
        /// Raised with the URI of the QR code image of the report's address; empty on failure.
        /// </summary>
        event Action<string> OnGenerateQrCode;

        void GenerateReport();

        void ReportSignIn(QuizReportItem reportItem);
    }
}
