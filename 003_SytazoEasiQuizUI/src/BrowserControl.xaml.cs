using System;
using System.Windows.Controls;
using System.Windows.Navigation;

namespace Sytazo.EasiQuiz.UI
{
    /// <summary>
    /// A web page shown in the window; the page's script calls back into the program through
    /// the callback object and the program calls the page's script functions by name.
    /// </summary>
    public partial class BrowserControl : UserControl
    {
        public BrowserControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Raised each time a page has finished loading.
        /// </summary>
        public event EventHandler OnDocumentCompleted;

        public void Navigate(string url)
        {
            WebBrowser.Navigate(url);
        }

        /// <summary>
        /// The callback becomes the page's window.external.
        /// </summary>
        public void SetCallback(BrowserCallback callback)
        {
            WebBrowser.ObjectForScripting = callback;
        }

        /// <summary>
        /// Calls a global function of the loaded page.
        /// </summary>
        public void InvokeJsMethod(string name, params object[] args)
        {
            WebBrowser.InvokeScript(name, args);
        }

        private void WebBrowser_OnLoadCompleted(object sender, NavigationEventArgs e)
        {
            OnDocumentCompleted?.Invoke(this, EventArgs.Empty);
        }
    }
}
