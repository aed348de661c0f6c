/*
 * Keeps links a page follows inside the attached WebView rather than passing them to another app;
 * the page-start, page-finish and error callbacks only call the base class.
 */
using Android.Webkit;
using Android.Graphics;
using Android.Content;
using Android.Print;

namespace VallaVik.Fragments
{
    public class HybridWebViewClient : WebViewClient
    {
        public override bool ShouldOverrideUrlLoading(WebView view, string url)
        {
            // Returning true after loading marks the request as handled.
            view.LoadUrl(url);
            return true;
        }

        public override void OnPageStarted(WebView view, string url, Bitmap favicon)
        {
            base.OnPageStarted(view, url, favicon);
        }

        public override void OnPageFinished(WebView view, string url)
        {
            base.OnPageFinished(view, url);
        }
        public override void OnReceivedError(WebView view, [Android.Runtime.GeneratedEnum] ClientError errorCode, string description, string failingUrl)
        {
            base.OnReceivedError(view, errorCode, description, failingUrl);
        }
    }
}
