// Stand-in for the vendor framework: makes the namespace Sytazo.EasiUI.Controls exist, as the
// program imports it; nothing in it is used.
namespace Sytazo.EasiUI.Controls
{
    internal static class NamespaceMarker
    {
    }
}
