using EasiQuiz.Protocol.Messages;

namespace Sytazo.EasiQuiz
{
    /// <summary>
    /// Opens the link to the board on the ports the start arguments gave, and closes it on exit.
    /// </summary>
    internal class ApiExtension : IExtension
    {
        public void Attach(App app)
        {
            QuizCommunication.Connect(GlobalValues.Ports);
        }

        public void Detach(App app)
        {
            QuizCommunication.Close();
        }
    }
}
