using System.Runtime.InteropServices;

namespace Sytazo.EasiQuiz.UI
{
    /// <summary>
    /// Base of the objects a page's script reaches as window.external; its public methods are
    /// the calls the page may make.
    /// </summary>
    [ComVisible(true)]
    public class BrowserCallback
    {
    }
}
