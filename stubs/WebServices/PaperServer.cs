// Stand-in for the pop quiz's paper site: lists the exam papers of a data file and serves each
// paper's page and its answer page, whose scripts talk to the program through window.external.
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace WebServices
{
    /// <summary>
    /// The paper site at Address: "/exampaper" lists the papers, "/paper?id=n" shows the n-th paper
    /// (with its right answers when showanswer=1) and "/answer?id=n" the students' answers to it.
    /// The pages are plain ES5 for the Internet Explorer engine of WPF's WebBrowser.
    /// </summary>
    public sealed class PaperServer : StandInServer
    {
        /// <summary>
        /// The pages' script: escapes text, shows the title and calls the program, which an
        /// ordinary browser lacks (tell then answers false).
        /// </summary>
        private const string Common =
@"function esc(s) { return String(s).replace(/&/g, '&amp;').replace(/</g, '&lt;').replace(/>/g, '&gt;').replace(/""/g, '&quot;'); }
function show(title) { document.getElementById('title').innerHTML = esc(title); }
function tell(name, json) {
    try {
        if (window.external && typeof window.external[name] !== 'undefined') { window.external[name](json); return true; }
    } catch (e) { }
    return false;
}
";

        private readonly JArray _papers;

        /// <summary>
        /// The data file is a JSON array of papers, numbered from 1 in its order:
        /// [{"Title":"Unit 1","Questions":[{"Number":"1","Kind":"single","Answer":"A"}]}].
        /// </summary>
        public PaperServer(string papersFile)
        {
            _papers = JArray.Parse(File.ReadAllText(papersFile));
        }

        protected override void Answer(HttpListenerContext context, string path)
        {
            var query = context.Request.QueryString;
            var call = context.Request.HttpMethod + " " + path;
            int id;
            var paper = int.TryParse(query["id"], out id) && id >= 1 && id <= _papers.Count ? _papers[id - 1] : null;
            string page = null;
            switch (call)
            {
                case "GET /exampaper":
                    page = PaperList();
                    break;
                case "GET /paper":
                    page = paper == null ? null : PaperPage(paper, query["showanswer"] == "1");
                    break;
                case "GET /answer":
                    page = paper == null ? null : AnswerPage(paper);
                    break;
            }

            if (page == null)
            {
                WriteText(context, "Not found", "text/plain; charset=utf-8", 404);
                Tell(call + context.Request.Url.Query + ": not found");
                return;
            }

            WriteText(context, page, "text/html; charset=utf-8");
            Tell(call + context.Request.Url.Query);
        }

        /// <summary>
        /// Each paper with a start button handing the program its QuizData JSON (BeginTest); an
        /// ordinary browser opens the paper page instead.
        /// </summary>
        private string PaperList()
        {
            var body = new StringBuilder();
            var quizzes = new List<string>();
            for (var i = 0; i < _papers.Count; i++)
            {
                var paper = _papers[i];
                quizzes.Add(JsonConvert.SerializeObject(new
                {
                    questions = RightAnswers(paper),
                    num = paper["Questions"].Count(),
                    title = (string)paper["Title"],
                    useing_url = "/paper?id=" + (i + 1),
                    answer_url = "/answer?id=" + (i + 1)
                }));
                body.Append("<p>" + Html((string)paper["Title"]) + " (" + paper["Questions"].Count() + " questions) <button onclick='begin(" + i + ")'>Start</button></p>");
            }

            return Page("Papers", body.ToString(), "var quizzes = " + Script(quizzes) + @";
function begin(i) { if (!tell('BeginTest', quizzes[i])) { location.href = JSON.parse(quizzes[i]).useing_url + '&showanswer=1'; } }");
        }

        /// <summary>
        /// The questions; inittitle shows the title and, the first time, hands the program the
        /// right answers (GetRightAnswersFromWeb, as QuestionAnswerItems).
        /// </summary>
        private static string PaperPage(JToken paper, bool showAnswer)
        {
            var body = new StringBuilder();
            foreach (var question in paper["Questions"])
            {
                body.Append("<p>Question " + Html((string)question["Number"]) + " (" + Html((string)question["Kind"]) + ")"
                    + (showAnswer ? ": " + Html((string)question["Answer"]) : "") + "</p>");
            }

            return Page((string)paper["Title"], body.ToString(), "var answers = " + Script(JsonConvert.SerializeObject(new { answerList = RightAnswers(paper) })) + @";
var sent = false;
function inittitle(title) {
    show(title);
    if (!sent) { sent = true; tell('GetRightAnswersFromWeb', answers); }
}");
        }

        /// <summary>
        /// init(json) shows each question's right answer and the students' answers to it, from the
        /// program's PopQuizAnswerDetailViewModel JSON.
        /// </summary>
        private static string AnswerPage(JToken paper)
        {
            return Page((string)paper["Title"], "<div id='detail'>No answers yet.</div>", "var right = " + Script(RightAnswers(paper)) + @";
function inittitle(title) { show(title); }
function init(json) {
    var data = typeof json === 'string' ? JSON.parse(json) : json, given = {}, html = '<p>' + esc(data.total) + ' students</p>', i, j, list;
    for (i = 0; i < data.questions.length; i++) { given[data.questions[i].index] = data.questions[i].answers; }
    for (i = 0; i < right.length; i++) {
        list = given[right[i].index] || [];
        html += '<h2>Question ' + esc(right[i].index) + ', right answer ' + esc(right[i].answer) + '</h2><ul>';
        for (j = 0; j < list.length; j++) {
            html += '<li>' + esc(list[j].name) + ': ' + esc(list[j].answer) + (list[j].answer === right[i].answer ? ' &#10003;' : '') + '</li>';
        }
        html += '</ul>';
    }
    document.getElementById('detail').innerHTML = html;
}");
        }

        private static string Page(string title, string body, string script)
        {
            return "<!DOCTYPE html>\n<html><head><meta charset='utf-8'><meta http-equiv='X-UA-Compatible' content='IE=edge'><title>"
                + Html(title) + "</title></head>\n<body><h1 id='title'>" + Html(title) + "</h1>\n" + body
                + "\n<script>\n" + Common + script + "\n</script></body></html>";
        }

        /// <summary>
        /// The questions' numbers and right answers: [{"index":"1","answer":"A"}].
        /// </summary>
        private static object RightAnswers(JToken paper)
        {
            return paper["Questions"].Select(q => new { index = (string)q["Number"], answer = (string)q["Answer"] }).ToList();
        }

        private static string Html(string text)
        {
            return WebUtility.HtmlEncode(text);
        }

        /// <summary>
        /// The value as a JavaScript literal safe inside a script element.
        /// </summary>
        private static string Script(object value)
        {
            return JsonConvert.SerializeObject(value, new JsonSerializerSettings { StringEscapeHandling = StringEscapeHandling.EscapeHtml });
        }
    }
}
