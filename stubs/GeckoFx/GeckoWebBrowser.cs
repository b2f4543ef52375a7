// Stand-in for GeckoFX's GeckoWebBrowser: a plain control that keeps the address it is sent to and
// reports the navigation as completed. It renders no page and runs no script.
using System;
using System.Windows.Forms;

namespace Gecko
{
    public class GeckoWebBrowser : Control
    {
        public delegate void JavascriptErrorEventHandler(object sender, JavascriptErrorEventArgs e);

        public event EventHandler<ConsoleMessageEventArgs> ConsoleMessage;
        public event JavascriptErrorEventHandler JavascriptError;
        public event EventHandler<Events.GeckoNavigationErrorEventArgs> NavigationError;
        public event EventHandler<Events.GeckoNSSErrorEventArgs> NSSError;
        public event EventHandler<Events.GeckoDocumentCompletedEventArgs> DocumentCompleted;

        public string Url { get; private set; }

        public void Navigate(string url)
        {
            Url = url;
            // DocumentCompleted fires synchronously inside Navigate, before it returns, whereas
            // GeckoFX raises it later once the page has loaded. The other events are never raised
            // here.
            DocumentCompleted?.Invoke(this, new Events.GeckoDocumentCompletedEventArgs(url));
        }
    }

    public class ConsoleMessageEventArgs : EventArgs
    {
        public ConsoleMessageEventArgs(string message) { Message = message; }
        public string Message { get; private set; }
    }

    public class JavascriptErrorEventArgs : EventArgs
    {
        public string Message { get; set; }
    }
}

namespace Gecko.Events
{
    public class GeckoNavigationErrorEventArgs : EventArgs
    {
        public string Uri { get; set; }
    }

    public class GeckoNSSErrorEventArgs : EventArgs
    {
        public bool Handled { get; set; }
    }

    public class GeckoDocumentCompletedEventArgs : EventArgs
    {
        public GeckoDocumentCompletedEventArgs(string url) { Uri = url; }
        public string Uri { get; private set; }
    }
}
