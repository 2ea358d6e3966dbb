/*
 * Static helpers that send protocol messages through QuizCommunication; GetClassClientInfo uses
 * the same generic Send to request class and client information.
 */
using Sytazo.EasiQuiz.Protocol;
using EasiQuiz.Protocol.Messages;

namespace Sytazo.EasiQuiz.UI.Manager
{
    public class CommandContainer
    {
        public const int QuizInitError = 1;

        public static void GetClassClientInfo()
        {
            // 请求班级及客户端信息
            CommandContainer.Send(new SendRequestClassClientInfo());
        }

        public static void Send<T>(T message) where T : QuizMessage
        {
            QuizCommunication.SendMessage(message);
        }
    }
}
