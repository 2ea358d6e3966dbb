namespace Sytazo.EasiQuiz.UI.EventReport_
{
    /// <summary>
    /// The state a choice button shows; its name is the button's Tag, which the style triggers on.
    /// </summary>
    public enum ChoiceResult
    {
        None,
        Ok,
        Y,
        N
    }
}
