// Stand-in for the vendor framework: puts data on the system clipboard, retrying while another program holds it.
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows;

namespace Sytazo.EasiNote.Utils.Drawing
{
    /// <summary>
    /// Clipboard access that survives the clipboard being briefly locked by another program.
    /// </summary>
    public static class ClipboardHelper
    {
        /// <summary>
        /// Puts <paramref name="data"/> on the clipboard (kept after the program exits); a locked
        /// clipboard is tried again up to <paramref name="retryTimes"/> times, 100 ms apart, and a
        /// last failure is dropped.
        /// </summary>
        public static void SetDataObject(object data, int retryTimes)
        {
            for (var i = 0; i <= retryTimes; i++)
            {
                try
                {
                    Clipboard.SetDataObject(data, true);
                    return;
                }
                catch (ExternalException)
                {
                    Thread.Sleep(100);
                }
            }
        }
    }
}
