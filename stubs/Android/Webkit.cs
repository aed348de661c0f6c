// Stand-in for Android.Webkit: a WebView opens no page; it keeps the URL it was asked to load (the
// phone shows it) and tells its WebViewClient that the (empty) page started and finished.
using Android.Content;
using Android.Graphics;
using Android.Views;
using AndroidStub;

namespace Android.Webkit
{
    public enum ClientError { }

    public class WebSettings : Java.Lang.Object
    {
        public bool JavaScriptEnabled { get; set; }
        public bool BuiltInZoomControls { get; set; }
        public bool DisplayZoomControls { get; set; }
        public bool LoadWithOverviewMode { get; set; }
        public bool UseWideViewPort { get; set; }
    }

    public class WebViewClient : Java.Lang.Object
    {
        public virtual bool ShouldOverrideUrlLoading(WebView view, string url) => false;
        public virtual void OnPageStarted(WebView view, string url, Bitmap favicon) { }
        public virtual void OnPageFinished(WebView view, string url) { }
        public virtual void OnReceivedError(WebView view, [Android.Runtime.GeneratedEnum] ClientError errorCode, string description, string failingUrl) { }
    }

    public class WebView : ViewGroup
    {
        WebViewClient client;
        readonly System.Collections.Generic.List<string> history = new System.Collections.Generic.List<string>();
        public WebView(Context context) : base(context) { }

        public WebSettings Settings { get; } = new WebSettings();
        public string Url { get; private set; }
        public void SetWebViewClient(WebViewClient client) => this.client = client;

        public void LoadUrl(string url)
        {
            if (Url != null && Url != url) history.Add(Url);
            Url = url;
            var c = client;
            // No page is fetched: the client gets only these two callbacks, never an error or a
            // ShouldOverrideUrlLoading call.
            Looper.Main.Post(() => { c?.OnPageStarted(this, url, null); c?.OnPageFinished(this, url); });
        }

        public bool CanGoBack() => history.Count > 0;
        public void GoBack()
        {
            if (history.Count == 0) return;
            // Going back only moves Url here and tells the client nothing, unlike Android's
            // navigation.
            Url = history[^1];
            history.RemoveAt(history.Count - 1);
        }

        public Android.Print.PrintDocumentAdapter CreatePrintDocumentAdapter(string documentName) => new Android.Print.PrintDocumentAdapter(documentName);
    }
}
