// Stand-in for the class answer service: keeps the class answers and quick answers posted to it.
using System.Collections.Generic;
using System.Net;
using Newtonsoft.Json.Linq;

namespace WebServices
{
    /// <summary>
    /// The class answer service at Address.
    /// </summary>
    public sealed class ClassAnswerServer : StandInServer
    {
        private readonly List<JObject> _answers = new List<JObject>();
        private readonly List<JObject> _quickAnswers = new List<JObject>();

        public IList<JObject> Answers => Copy(_answers);

        public IList<JObject> QuickAnswers => Copy(_quickAnswers);

        protected override void Answer(HttpListenerContext context, string path)
        {
            var call = context.Request.HttpMethod + " " + path;
            switch (call)
            {
                case "POST /answer":
                    var answer = ReadJson(context.Request);
                    Keep(_answers, answer);
                    Tell(call + ": answers of class " + answer["ClassUid"]);
                    break;
                case "POST /quick-answer":
                    var quick = ReadJson(context.Request);
                    Keep(_quickAnswers, quick);
                    Tell(call + ": first was " + quick["StudentUid"]);
                    break;
                default:
                    Write(context, new { success = false }, 404);
                    Tell(call + ": not found");
                    return;
            }

            Write(context, new { success = true });
        }
    }
}
