namespace Sytazo.EasiQuiz.UI.Quiz
{
    /// <summary>
    ///     抢答结果: the student who answered first.
    /// </summary>
    public class QuickViewModel
    {
        public string Name { get; set; }
    }
}
