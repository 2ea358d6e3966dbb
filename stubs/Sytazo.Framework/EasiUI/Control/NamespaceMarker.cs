// Stand-in for the vendor framework: makes the namespace Sytazo.EasiUI.Control exist, as the
// random pick window imports it; nothing in it is used.
namespace Sytazo.EasiUI.Control
{
    internal static class NamespaceMarker
    {
    }
}
