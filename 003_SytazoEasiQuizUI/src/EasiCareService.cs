/*
 * Client for the collector service: every outgoing request passes a filter that adds a
 * client_version cookie, timestamp, app key and version headers and an HMAC-SHA1 signature. The
 * signature covers the method, timestamp, request URI and body, and Sign also sends the URI and
 * method it signed as headers. A quiz post that has a picture first fetches upload credentials,
 * uploads the file through its own HttpClient in Upload, and then posts the answer with the
 * returned image URL. Class and student lists and assessments are plain GET or POST calls through
 * the WebService base.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Threading.Tasks;
using Sytazo.Composition;
using Sytazo.EasiQuiz.Protocol;
using Sytazo.IO;
using Sytazo.Net.Http;
using Sytazo.Net.WebServices;
using Newtonsoft.Json;
using UploadFileRequest = Sytazo.Pipe.Http.Request.UploadFileRequest;

namespace Sytazo.EasiQuiz.UI
{
    internal class EasiCareService : WebService
    {
        private const string AppKeyName = "appKey";
        private const string Time = "ts";
        private const string Signature = "signature";
        private const string RequestUri = "requestUri";
        private const string Method = "method";
        private const string Version = "version";

        private const string AppName = "<app-key>";
        private const string AppPassword = "<app-secret>";

        public EasiCareService() : base(new WebServiceSettings {ApiMonitorSetting = new ApiMonitorSettings()})
        {
            // A configured host takes precedence; the built-in collector address is used only when
            // none is set.
            Host = WebServiceHosts.EasiCare ?? "http://collector.example/easicare/collector/";
            
            AddRequestFilter(new BasicHttpRequestFilter(request =>
            {
                request.CookieCollection.Add(new Cookie("client_version", EQ.Info.Version));
                // The same timestamp goes into the ts header and into the signed string, so both
                // must come from this one value.
                var timestamp = (long)(DateTime.UtcNow - new DateTime(1970, 1, 1)).TotalMilliseconds;
                request.HeaderCollection.Add(Time, timestamp.ToString());
                request.HeaderCollection.Add(AppKeyName, AppName);
                request.HeaderCollection.Add(Version, EQ.Info.Version);
                // Sign runs after the other headers are added and itself adds the requestUri and
                // method headers; the signature header is added only when it is non-empty.
                var signature = Sign(request, timestamp);
                if (!string.IsNullOrEmpty(signature))
                {
                    request.HeaderCollection.Add(Signature, signature);
                }
            }));

            ApplyForTokenAsync();
        }

        private static async void ApplyForTokenAsync()
        {
            
        }

        private static string Sign(HttpRequest request, long timestamp)
        {
            // The UTF-8 body text is part of the signed string, and an empty JSON object "{}" is
            // signed as an empty string.
            var requestData = Encoding.UTF8.GetString(request.GetRequestData());
            requestData = requestData == "{}" ? string.Empty : requestData;
            // The method comes from the request type's RequestAttribute, upper-cased; a type
            // without that attribute is signed as GET.
            var requestMethod = request
                .GetType()
                .GetCustomAttributes<RequestAttribute>().FirstOrDefault()?
                .RequestMethod
                .ToString()
                .ToUpperInvariant() ?? "GET";
            // With an empty Url, the Api from RequestAttribute is used; either way it is prefixed
            // with the collector path, e.g. Api "x" gives "/easicare/collector/x".
            var uri = $"/easicare/collector/{(request.Url == string.Empty ? request.GetType().GetCustomAttributes<RequestAttribute>().FirstOrDefault()?.Api : request.Url)}";
            request.HeaderCollection.Add(RequestUri, uri);
            request.HeaderCollection.Add(Method, requestMethod);
            // The signed string is method:timestamp:uri:body, e.g.
            // "GET:123:/easicare/collector/x:" for an empty body, keyed with the app password.
            return Hmacsha1($"{requestMethod}:{timestamp}:{uri}:{requestData}", AppPassword);
        }

        /// <summary>
        /// Key and value are both UTF-8 encoded, and the digest is returned as Base64.
        /// </summary>
        private static string Hmacsha1(string value, string password)
        {
            using (var hmacsha1 = new HMACSHA1(Encoding.UTF8.GetBytes(password)))
            {
                var hashBytes = hmacsha1.ComputeHash(Encoding.UTF8.GetBytes(value));
                return Convert.ToBase64String(hashBytes);
            }
        }

        public async Task<GetClassListResponse> GetClassListAsync()
        {
            return await GetAsync<GetClassListResponse>(new GetClassListRequest());
        }

        public async Task<GetStudentListResponse> GetStudentListAsync(string classUid)
        {
            return await GetAsync<GetStudentListResponse>(new GetStudentListRequest(classUid));
        }

        public async Task<bool> PostQuizAsync(PostStudentAnswerRequest request)
        {
            // Returns false without sending anything, which makes EasiCareQuizReporter cache the
            // request.
            if (request.ClassUid == null)
            {
                return false;
            }

            // Without a picture there is nothing to upload, and the answer is posted with an empty
            // image URL.
            if (request.QuestionPath == null)
            {
                request.ImgUrl = "";
                return (await PostAsync<PostStudentAnswerResponse>(request)).Success;
            }

            // The upload address, app id and token come from the service; if this call fails, the
            // answer is not posted.
            var response = await GetAsync<GetPictureUploadAddressResponse>(new GetPictureUploadAddressRequest());
            if (!response.Success)
            {
                return false;
            }

            // Upload blocks on its HTTP calls with .Result, so it runs on a thread-pool thread.
            var url = await Task.Run(() =>
            {
                var uploadRequest = new BasicUploadFileRequest(response.Url, new Dictionary<string, string>
                {
                    { "appid", response.AppId },
                    { "token", response.Token }
                });
                uploadRequest.FilePath = request.QuestionPath;
                return Upload(uploadRequest);
            });
            // Upload returns an empty string on any failure, which aborts the post and returns
            // false.
            if (string.IsNullOrEmpty(url))
            {
                return false;
            }

            request.ImgUrl = url;
            return (await PostAsync<PostStudentAnswerResponse>(request)).Success;
        }

        public async Task<bool> PostAssessmentAsync(PostStudentAssessmentRequest postStudentAssessmentRequest)
        {
			return (await PostAsync<PostStudentAssessmentResponse>(postStudentAssessmentRequest)).Success;
        }

        /// <summary>
        /// Sends the form parameters and the file as multipart/form-data and returns the url field
        /// of the JSON reply; any exception, including a non-success status or bad JSON, ends in an
        /// empty string.
        /// </summary>
        public static string Upload(UploadFileRequest uploadFileRequest)
        {
            try
            {
                // The timeout is the file size in KB divided by 10, in seconds, with a floor of
                // 100: a 2 MB file gives 2048 / 10 = 204.8 s, and a 500 KB file gets 100 s.
                using (var httpClient = new HttpClient())
                {
                    //设置发送文本超时
                    httpClient.Timeout = TimeSpan.FromSeconds(Math.Max(new FileInfo(uploadFileRequest.FilePath).Length / 1024.0 / 10, 100));

                    var multipartFormDataContent = new MultipartFormDataContent();
                    //设置文本参数
                    foreach (var param in uploadFileRequest.GetParams())
                    {
                        multipartFormDataContent.Add(new StringContent(param.Value, Encoding.UTF8), param.Key);
                    }

                    //设置文件
                    using (var fileStream = File.OpenRead(uploadFileRequest.FilePath))
                    {
                        // Content-Disposition is written by hand to carry FileKey as the field
                        // name and the file's name without its directory.
                        var streamContent = new StreamContent(fileStream);
                        streamContent.Headers.ContentType = new MediaTypeHeaderValue("application/octet-stream");
                        streamContent.Headers.TryAddWithoutValidation("Content-Disposition",
                            $"form-data; name=\"{uploadFileRequest.FileKey}\"; filename=\"{Path.GetFileName(uploadFileRequest.FilePath)}\"");
                        multipartFormDataContent.Add(streamContent);

                        var requestMessage = new HttpRequestMessage(HttpMethod.Post, uploadFileRequest.GetRequestUrl())
                        {
                            Content = multipartFormDataContent
                        };

                        requestMessage.Headers.TryAddWithoutValidation("Charsert", "UTF-8");
                        requestMessage.Headers.TryAddWithoutValidation("Cache-Control", "no-cache");
                        requestMessage.Headers.TryAddWithoutValidation("Pragma", "no-cache");

                        // The blocking wait keeps the send inside the using blocks, so the file
                        // stream stays open until the response arrives.
                        var result = httpClient.SendAsync(requestMessage).Result;

                        // A non-success status throws HttpRequestException, which the outer
                        // handler logs at info level and turns into an empty string.
                        result.EnsureSuccessStatusCode();

                        var json = result.Content.ReadAsStringAsync().Result;
                        try
                        {
                            // The anonymous template tells DeserializeAnonymousType to read only a
                            // string url field from the reply.
                            var anony = new {url = ""};
                            anony = JsonConvert.DeserializeAnonymousType(json, anony);
                            return anony.url;
                        }
                        catch (Exception e)
                        {
                            Log.Error(e);
                            return string.Empty;
                        }
                    }
                }
            }
            catch (HttpRequestException requestException)
            {
                Log.Info(requestException);
                return string.Empty;
            }
            catch (Exception e)
            {
                Log.Error(e);
                return string.Empty;
            }
        }
    }

    /// <summary>
    /// Upload request whose URL and form parameters are fixed at construction; GetParams returns
    /// the given dictionary itself, not a copy.
    /// </summary>
    public class BasicUploadFileRequest : UploadFileRequest
    {
        private readonly string _uploadUrl;
        private readonly IDictionary<string, string> _dictionary;

        public BasicUploadFileRequest(string uploadUrl, IDictionary<string, string> dictionary)
        {
            _uploadUrl = uploadUrl;
            _dictionary = dictionary;
        }

        public override string GetRequestUrl()
        {
            return _uploadUrl;
        }

        public override IDictionary<string, string> GetParams()
        {
            return _dictionary;
        }
    }
}
