/*
 * Posts answer data and quick answers to the EasiClass host. A request filter stamps every request
 * with the app code, a fixed app version and the current user's token.
 */
using Sytazo.EasiQuiz.UI.Models_;
using Sytazo.Net.Http;
using Sytazo.Net.WebServices;
using System.Threading.Tasks;
using Sytazo.Composition;

namespace Sytazo.EasiQuiz.UI
{
    public class EasiClassWebService : WebService, IEasiClassWebService
    {
        private const string AppCode = "x-app-code";
        private const string AppVersion = "x-app-version";
        private const string Token = "x-auth-token";
        private const string EasiClassHost = "https://student.example/";

        public EasiClassWebService() 
        {
            Host = WebServiceHosts.EasiClass ?? EasiClassHost;
            AddRequestFilter(new BasicHttpRequestFilter(request =>
            {
                request.HeaderCollection.Add(AppCode, "<app-code>");
                request.HeaderCollection.Add(AppVersion, "1.0.0");
                // The token is read from the container's UserInfo for each request, so a changed
                // token applies from the next call.
                request.HeaderCollection.Add(Token, Container.Current.Get<UserInfo>().Token);
            }));
        }

        public async Task SendAnswerDatas(PostStudentAnswerRequest request)
        {
            // The image URL is always cleared, so answers go out without a picture even when a
            // question path is set.
            request.ImgUrl = "";
            await PostAsync<PostStudentAnswerResponse>(request);
        }

        public async Task SendQuickAnswer(PostQuickAnswer request)
        {
            await PostAsync<PostQuickAnswerResponse>(request);
        }
    }
}
