using System.Runtime.CompilerServices;

// The tests drive the internal view models under the windows.
[assembly: InternalsVisibleTo("EasiQuiz.Tests")]

namespace Sytazo.EasiQuiz.UI.Properties
{
    /// <summary>
    /// Makes the namespace the assessment view model imports exist; nothing in it is used.
    /// </summary>
    internal static class PropertiesNamespace
    {
    }
}
