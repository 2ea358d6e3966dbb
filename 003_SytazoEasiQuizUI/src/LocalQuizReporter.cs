using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security;
using System.Text;
using System.Threading.Tasks;
using QRCoder;
using Sytazo.Composition;
using Sytazo.EasiQuiz.Business;
using Sytazo.IO;
using Sytazo.Quiz;
using Sytazo.Windows.Localization;

namespace Sytazo.EasiQuiz.UI
{
    /// <summary>
    /// Keeps this session's rounds, assessments and sign-ins as they are reported, and writes them
    /// as the class report: a local HTML file and a QR code image of its address.
    /// </summary>
    public class LocalQuizReporter : ILocalQuizReporter
    {
        private readonly object _sync = new object();
        private readonly List<QuizReportItem> _reportItems = new List<QuizReportItem>();
        private readonly string _reportFolder;

        public LocalQuizReporter() : this(EQ.Path.TempFolder)
        {
        }

        /// <summary>
        /// The report and its QR code image are written into reportFolder.
        /// </summary>
        internal LocalQuizReporter(string reportFolder)
        {
            _reportFolder = reportFolder;
        }

        public event Action<string> OnGenerateReport;

        public event Action<string> OnGenerateQrCode;

        /// <summary>
        /// Always ready: the report stays on this computer.
        /// </summary>
        public bool IsReady => true;

        public Task ReportQuizAsync(QuizReportItem reportItem)
        {
            Record(reportItem);
            return Task.FromResult(0);
        }

        public Task ReportAssessmentAsync(AssessmentReportItem reportItem)
        {
            Record(reportItem);
            return Task.FromResult(0);
        }

        public Task ReportTestDatasAsync(TestDatasReportItem reportItem)
        {
            Record(reportItem);
            return Task.FromResult(0);
        }

        public void ReportSignIn(QuizReportItem reportItem)
        {
            Record(reportItem);
        }

        /// <summary>
        /// Writes the report, raises OnGenerateReport with its path, then raises OnGenerateQrCode
        /// with the URI of the QR code image, or an empty string when either step failed. May run
        /// on any thread.
        /// </summary>
        public void GenerateReport()
        {
            var qrCodeUri = string.Empty;
            try
            {
                Directory.CreateDirectory(_reportFolder);
                var name = "Report_" + DateTime.Now.ToString("yyyyMMdd_HHmmss_fff");
                var reportPath = Path.Combine(_reportFolder, name + ".html");
                File.WriteAllText(reportPath, BuildReport(), Encoding.UTF8);
                OnGenerateReport?.Invoke(reportPath);

                var qrCodePath = Path.Combine(_reportFolder, name + ".png");
                File.WriteAllBytes(qrCodePath, PngByteQRCodeHelper.GetQRCode(new Uri(reportPath).AbsoluteUri, QRCodeGenerator.ECCLevel.Q, 10));
                qrCodeUri = new Uri(qrCodePath).AbsoluteUri;
            }
            catch (Exception ex)
            {
                Log.Error("生成课堂报告失败", ex);
            }
            OnGenerateQrCode?.Invoke(qrCodeUri);
        }

        private void Record(QuizReportItem reportItem)
        {
            lock (_sync)
            {
                _reportItems.Add(reportItem);
            }
        }

        /// <summary>
        /// One section per recorded item, in the order they came; students are named from the
        /// current roster, by id when not on it.
        /// </summary>
        private string BuildReport()
        {
            List<QuizReportItem> reportItems;
            lock (_sync)
            {
                reportItems = _reportItems.ToList();
            }
            var clients = Container.Current.Get<IQuizServiceManager>()?.Clients ?? new List<QuizClient>();
            Func<string, string> nameOf = id => clients.FirstOrDefault(c => c.Id == id)?.UserName ?? id;

            var title = Lang.Get("Lang.Quizs.ReportSaveName");
            var html = new StringBuilder();
            html.Append("<!DOCTYPE html><html><head><meta charset=\"utf-8\"><meta name=\"viewport\" content=\"width=device-width\">");
            html.Append("<title>").Append(Encode(title)).Append("</title>");
            html.Append("<style>table{border-collapse:collapse}td,th{border:1px solid #ccc;padding:4px 8px}</style></head><body>");
            html.Append("<h1>").Append(Encode(title)).Append("</h1><p>").Append(DateTime.Now.ToString("yyyy-MM-dd HH:mm")).Append("</p>");
            if (reportItems.Count == 0)
            {
                html.Append("<p>本节课还没有记录</p>");
            }

            var number = 0;
            foreach (var item in reportItems)
            {
                number++;
                html.Append("<h2>").Append(number).Append(". ").Append(Encode(TitleOf(item))).Append("</h2>");
                var assessment = item as AssessmentReportItem;
                if (item.InteractionType == QuizType.SignIn)
                {
                    html.Append("<p>签到 ").Append(item.UserAnswerMapping.Count).Append(" 人：")
                        .Append(Encode(string.Join("、", item.UserAnswerMapping.Keys.Select(nameOf)))).Append("</p>");
                    continue;
                }
                if (assessment != null && !string.IsNullOrEmpty(assessment.AssessmentMember))
                {
                    html.Append("<p>被评价：").Append(Encode(nameOf(assessment.AssessmentMember))).Append("</p>");
                }

                // A right answer is one with the same options as the key, in any order.
                var rightAnswer = string.Concat(item.RightAnswer.OrderBy(o => o));
                if (assessment == null)
                {
                    html.Append("<p>正确答案：").Append(rightAnswer.Length == 0 ? "未设置" : Encode(rightAnswer)).Append("</p>");
                }
                html.Append("<table><tr><th>学生</th><th>").Append(assessment == null ? "答案" : "分数").Append("</th>");
                html.Append(rightAnswer.Length == 0 ? "</tr>" : "<th>结果</th></tr>");
                foreach (var userAnswer in item.UserAnswerMapping)
                {
                    html.Append("<tr><td>").Append(Encode(nameOf(userAnswer.Key))).Append("</td><td>").Append(Encode(userAnswer.Value)).Append("</td>");
                    if (rightAnswer.Length != 0)
                    {
                        html.Append("<td>").Append(string.Concat((userAnswer.Value ?? "").OrderBy(c => c)) == rightAnswer ? "✓" : "✗").Append("</td>");
                    }
                    html.Append("</tr>");
                }
                html.Append("</table>");
            }
            html.Append("</body></html>");
            return html.ToString();
        }

        private static string TitleOf(QuizReportItem item)
        {
            if (item is AssessmentReportItem)
            {
                return "评价";
            }
            if (item is TestDatasReportItem)
            {
                return "测验";
            }
            switch (item.InteractionType)
            {
                case QuizType.Single:
                    return "单选题";
                case QuizType.Multiple:
                    return "多选题";
                case QuizType.Judge:
                    return "判断题";
                case QuizType.SignIn:
                    return "签到";
                default:
                    return item.InteractionType.ToString();
            }
        }

        /// <summary>
        /// Escapes only the markup characters, so names stay readable in the file.
        /// </summary>
        private static string Encode(string text)
        {
            return SecurityElement.Escape(text);
        }
    }
}
