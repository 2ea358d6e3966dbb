namespace Sytazo.EasiQuiz.UI.Quiz
{
    /// <summary>
    /// Makes the namespace of the quiz windows' helpers exist, as the windows import it.
    /// </summary>
    internal static class NamespaceMarker
    {
    }
}
