namespace Sytazo.EasiQuiz.UI.Properties
{
    /// <summary>
    /// Makes the namespace the assessment view model imports exist; nothing in it is used.
    /// </summary>
    internal static class PropertiesNamespace
    {
    }
}
