/*
 * Supplies a WebView client that keeps links the page follows inside the same WebView rather than
 * handing them to another app; its page-start, page-finish and error callbacks defer to the base
 * behaviour.
 */
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Webkit;
using Android.Widget;

namespace VallaVik.Activities
{
         public class HybridWebViewClient : WebViewClient
        {
            /// <summary>
            /// Loading the URL into this same view and returning true tells the WebView the
            /// navigation is already handled, so no external browser is started.
            /// </summary>
            public override bool ShouldOverrideUrlLoading(WebView view, string url)
            {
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
            public override void OnReceivedError(WebView view, [GeneratedEnum] ClientError errorCode, string description, string failingUrl)
            {
                base.OnReceivedError(view, errorCode, description, failingUrl);
            }
        }
}
