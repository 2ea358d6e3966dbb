// Stand-in for the vendor framework: makes the namespace Sytazo.Windows exist, as the program
// imports it; nothing in it is used.
namespace Sytazo.Windows
{
    internal static class NamespaceMarker
    {
    }
}
