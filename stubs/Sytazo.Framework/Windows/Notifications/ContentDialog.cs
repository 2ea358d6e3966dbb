// Stand-in for the vendor framework: ContentDialog, whose DefaultWindow is the window the
// framework's content dialogs take as their owner.
using System.Windows;

namespace Sytazo.Windows.Notifications
{
    /// <summary>
    /// The framework's content dialogs.
    /// </summary>
    public static class ContentDialog
    {
        /// <summary>
        /// The owner of a dialog shown without one; null shows it ownerless.
        /// </summary>
        public static Window DefaultWindow { get; set; }
    }
}
