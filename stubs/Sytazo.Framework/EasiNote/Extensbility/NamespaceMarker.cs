// Stand-in for the vendor framework: makes the namespace Sytazo.EasiNote.Extensbility.Toolbox (the
// board toolbox's extensibility, which hosts QuizContent) exist, as the program imports it;
// nothing in it is used.
namespace Sytazo.EasiNote.Extensbility.Toolbox
{
    internal static class NamespaceMarker
    {
    }
}
