// Stand-in for the vendor framework: makes the namespace Sytazo.EasiUI exist, as the program
// imports it; nothing in it is used.
namespace Sytazo.EasiUI
{
    internal static class NamespaceMarker
    {
    }
}
