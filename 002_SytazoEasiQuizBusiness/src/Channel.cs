namespace Sytazo.EasiQuiz.Business
{
    /// <summary>
    /// The distribution channel the program was installed from (app-package.json).
    /// </summary>
    public class Channel
    {
        public string ChannelName { get; set; }
    }
}
