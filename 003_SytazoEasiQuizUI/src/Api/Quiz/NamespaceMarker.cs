namespace Sytazo.EasiQuiz.Api.Quiz
{
    /// <summary>
    /// Makes the namespace of the host's quiz API exist, as the windows import it.
    /// </summary>
    internal static class NamespaceMarker
    {
    }
}
