// Stand-in for the class-record service (the collector): serves the teacher's classes and their
// students from a data file, hands out a picture upload address, stores uploaded pictures in a
// folder and keeps the posted answers and assessments.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using Newtonsoft.Json.Linq;

namespace WebServices
{
    /// <summary>
    /// The collector at Address + "easicare/collector/"; pictures are uploaded to Address + "upload"
    /// and served from Address + "pictures/".
    /// </summary>
    public sealed class CollectorServer : StandInServer
    {
        private const string Root = "/easicare/collector/";

        private readonly JArray _classes;
        private readonly string _pictureFolder;
        private readonly List<string> _tokens = new List<string>();
        private readonly List<JObject> _answers = new List<JObject>();
        private readonly List<JObject> _assessments = new List<JObject>();
        private readonly List<string> _pictures = new List<string>();

        /// <summary>
        /// The data file is a JSON array of classes:
        /// [{"Uid":"c1","Name":"1A","Students":[{"Uid":"s1","Name":"Ann","Number":"1"}]}].
        /// </summary>
        public CollectorServer(string dataFile, string pictureFolder)
        {
            _classes = JArray.Parse(File.ReadAllText(dataFile));
            _pictureFolder = pictureFolder;
            Directory.CreateDirectory(pictureFolder);
        }

        /// <summary>
        /// The address the collector's requests go to.
        /// </summary>
        public string Host => Address + Root.TrimStart('/');

        public IList<JObject> Answers => Copy(_answers);

        public IList<JObject> Assessments => Copy(_assessments);

        /// <summary>
        /// The files of the uploaded pictures.
        /// </summary>
        public IList<string> Pictures => Copy(_pictures);

        protected override void Answer(HttpListenerContext context, string path)
        {
            var request = context.Request;
            var call = request.HttpMethod + " " + path;
            switch (call)
            {
                case "GET " + Root + "class/list":
                    Write(context, new { success = true, data = _classes.Select(c => new { uid = c["Uid"], name = c["Name"] }) });
                    Tell(call + ": " + _classes.Count + " classes");
                    break;
                case "GET " + Root + "class/students":
                    var uid = request.QueryString["ClassUid"];
                    var found = _classes.FirstOrDefault(c => (string)c["Uid"] == uid);
                    Write(context, found == null ? (object)new { success = false } : new { success = true, data = found["Students"] }, found == null ? 404 : 200);
                    Tell(call + " of " + uid + (found == null ? ": no such class" : ""));
                    break;
                case "GET " + Root + "picture/upload-address":
                    var token = Guid.NewGuid().ToString("N");
                    Keep(_tokens, token);
                    Write(context, new { success = true, url = Address + "upload", appId = "stand-in", token });
                    Tell(call);
                    break;
                case "POST " + Root + "answer":
                    Keep(_answers, ReadJson(request));
                    Write(context, new { success = true });
                    Tell(call + ": answers of class " + _answers.Last()["ClassUid"]);
                    break;
                case "POST " + Root + "assessment":
                    Keep(_assessments, ReadJson(request));
                    Write(context, new { success = true });
                    Tell(call + ": assessment of " + _assessments.Last()["TargetStudentName"]);
                    break;
                case "POST /upload":
                    Upload(context);
                    break;
                default:
                    if (request.HttpMethod == "GET" && path.StartsWith("/pictures/", StringComparison.Ordinal))
                    {
                        ServePicture(context, path.Substring("/pictures/".Length));
                        break;
                    }

                    Write(context, new { success = false }, 404);
                    Tell(call + ": not found");
                    break;
            }
        }

        /// <summary>
        /// Takes a multipart form with the appid and token given out and one file; answers its
        /// address as {"url": ...}.
        /// </summary>
        private void Upload(HttpListenerContext context)
        {
            byte[] body;
            using (var buffer = new MemoryStream())
            {
                context.Request.InputStream.CopyTo(buffer);
                body = buffer.ToArray();
            }

            var boundary = context.Request.ContentType.Split(';')
                .Select(p => p.Trim())
                .First(p => p.StartsWith("boundary=", StringComparison.OrdinalIgnoreCase))
                .Substring("boundary=".Length).Trim('"');
            var parts = Multipart.Read(body, boundary);
            var token = parts.FirstOrDefault(p => p.Name == "token");
            if (token == null || !Copy(_tokens).Contains(Encoding.UTF8.GetString(token.Data)))
            {
                Write(context, new { success = false }, 401);
                Tell("POST /upload: unknown token");
                return;
            }

            var file = parts.First(p => p.FileName != null);
            var name = Guid.NewGuid().ToString("N") + Path.GetExtension(file.FileName);
            var picture = Path.Combine(_pictureFolder, name);
            File.WriteAllBytes(picture, file.Data);
            Keep(_pictures, picture);
            Write(context, new { url = Address + "pictures/" + name });
            Tell("POST /upload: " + file.FileName + " as " + name + ", " + file.Data.Length + " bytes");
        }

        private void ServePicture(HttpListenerContext context, string name)
        {
            var picture = Path.Combine(_pictureFolder, Path.GetFileName(name));
            if (!File.Exists(picture))
            {
                context.Response.StatusCode = 404;
                return;
            }

            var bytes = File.ReadAllBytes(picture);
            context.Response.ContentType = "application/octet-stream";
            context.Response.ContentLength64 = bytes.Length;
            context.Response.OutputStream.Write(bytes, 0, bytes.Length);
        }
    }
}
