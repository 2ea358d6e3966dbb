// Stand-in for the vendor framework: makes the namespace EasiNote.Resources exist, as the
// program imports it; nothing in it is used.
namespace EasiNote.Resources
{
    internal static class NamespaceMarker
    {
    }
}
