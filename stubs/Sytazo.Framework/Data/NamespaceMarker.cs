// Stand-in for the vendor framework: makes the namespace Sytazo.Data exist, as the program imports
// it; nothing in it is used.
namespace Sytazo.Data
{
    internal static class NamespaceMarker
    {
    }
}
