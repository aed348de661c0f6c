/*
 * Shows a student's document verification slip page in a WebView and lets the student print it.
 * OnCreateView builds the page address from StudentId in the Login preferences and loads it with
 * JavaScript enabled through HybridSlipWebViewClient. It also wires the floating button to a
 * confirmation dialog whose Download choice sends the WebView's print adapter to
 * ContainerActivity.printMgr. HybridSlipWebViewClient keeps link navigation inside the same
 * WebView and otherwise defers to the base behavior.
 */
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Print;
using Android.Views;
using Android.Webkit;
using Google.Android.Material.FloatingActionButton;
using System;
namespace VallaVik.Fragments
{
    public class StudentDownloadReportFragment : FragmentBase
    {
        private WebView webreport;
        public FloatingActionButton fab_download;
        private ISharedPreferences SR;
        private string StudentName, StudentCode, StudentId, url;
        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
        }
        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            View view = inflater.Inflate(Resource.Layout.student_report_download_report, container, false);
            webreport = (WebView)view.FindViewById(Resource.Id.ReportWebview);
            fab_download = view.FindViewById<FloatingActionButton>(Resource.Id.fab_downloadReport);
            SR = Android.App.Application.Context.GetSharedPreferences("Login", FileCreationMode.Private);
            StudentName = SR.GetString("StudentName", "");
            StudentCode = SR.GetString("StudentCode", "");
            StudentId = SR.GetString("StudentId", "");

            // StudentId goes through an int conversion and back to text, so a stored "0042" is
            // sent as "42".
            url = "https://college-erp.example/erp/StudentPortal/DocVerificationSlip.aspx?StudentId=" + Convert.ToInt32(StudentId).ToString();

            // Finds the same view as webreport; only this reference has its settings, client and
            // page set.
            WebView mWebView = (WebView)view.FindViewById(Resource.Id.ReportWebview);
            mWebView.Settings.JavaScriptEnabled = true;
            mWebView.SetWebViewClient(new HybridSlipWebViewClient());
            mWebView.LoadUrl(url);

            // The dialog variable is captured by the Close handler and assigned before Show, so it
            // is non-null when Close is tapped.
            fab_download.Click += (o, e) =>
            {
                Android.App.AlertDialog dialog = null;
                Android.App.AlertDialog.Builder builder = new Android.App.AlertDialog.Builder(ContainerActivity);
                builder.SetTitle("Downlaod Slip Message");
                builder.SetMessage("Do you want to download your Slip?");
                builder.SetPositiveButton("Download", (senderAlert, args) =>
                {
                    // The name is used for the print document. For example, StudentCode "S12"
                    // gives "S12_DocVerificationSlip.pdf". The default print attributes leave page
                    // options to the system print flow.
                    var filename = StudentCode + "_DocVerificationSlip.pdf";
                    ContainerActivity.printMgr.Print("MyPrintJob", mWebView.CreatePrintDocumentAdapter(filename), new PrintAttributes.Builder().Build());
                });

                builder.SetNegativeButton("Close", (senderAlert, args) =>
                {
                    dialog.Dismiss();
                });

                dialog = builder.Create();
                dialog.Show();
            };


            return view;
        }
    }
    /// <summary>
    /// Keeps navigation from the slip page inside the WebView that shows it.
    /// </summary>
    public class HybridSlipWebViewClient : WebViewClient
    {
        /// <summary>
        /// Loading the new address in the same view and returning true marks the navigation as
        /// handled, so it does not leave for another app.
        /// </summary>
        public override bool ShouldOverrideUrlLoading(WebView view, string url)
        {
            view.LoadUrl(url);
            return true;
        }

        /// <summary>
        /// Pass-through; no extra work happens when a page starts loading.
        /// </summary>
        public override void OnPageStarted(WebView view, string url, Bitmap favicon)
        {
            base.OnPageStarted(view, url, favicon);
        }

        /// <summary>
        /// Pass-through; no extra work happens when a page finishes loading.
        /// </summary>
        public override void OnPageFinished(WebView view, string url)
        {
            base.OnPageFinished(view, url);
        }
       
        /// <summary>
        /// Errors get the base handling only; no message is shown to the user.
        /// </summary>
        public override void OnReceivedError(WebView view, ClientError errorCode, string description, string failingUrl)
        {
            base.OnReceivedError(view, errorCode, description, failingUrl);
        }
    }
}
