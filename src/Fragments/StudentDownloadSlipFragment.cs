/*
 * Shows the logged-in student's document verification slip in a WebView and lets the student print
 * or save it. The student id and code come from the "Login" shared preferences: the id builds the
 * page address and the code names the output file. The floating button opens a confirmation dialog
 * whose Download button hands the WebView's current page to the activity's print manager.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Print;
using Android.Runtime;
using Android.Views;
using Android.Webkit;
using Android.Widget;
using Google.Android.Material.FloatingActionButton;
using System;
using System.Text;

namespace VallaVik.Fragments
{
    public class StudentDownloadSlipFragment : FragmentBase
    {
        private WebView webview;
        public FloatingActionButton fab_download;
        private string url;
        private string StudentId;
        private string StudentCode;
        private ISharedPreferences SR;

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
        }
        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var view = inflater.Inflate(Resource.Layout.fragment_student_downloadslip, container, false);

            webview = (WebView)view.FindViewById(Resource.Id.hybridWebView);
            fab_download = view.FindViewById<FloatingActionButton>(Resource.Id.download_fab);

            SR = Android.App.Application.Context.GetSharedPreferences("Login", FileCreationMode.Private);
            StudentId = SR.GetString("StudentId", "");
            StudentCode = SR.GetString("StudentCode", "");

            // A missing StudentId falls back to an empty string, which Convert.ToInt32 rejects
            // with a FormatException, so the view is never returned; a stored "42" gives
            // ...?StudentId=42.
            url = "https://erp.example/erp/StudentPortal/DocVerificationSlip.aspx?StudentId=" + Convert.ToInt32(StudentId).ToString();

            var hybridWebView = (WebView)view.FindViewById(Resource.Id.hybridWebView);
            hybridWebView.Settings.JavaScriptEnabled = true;
            hybridWebView.SetWebViewClient(new HybridWebViewClient());
            hybridWebView.LoadUrl(url);

            fab_download.Click += (o, e) =>
            {
                // Declared before the builder so the Close lambda can capture it; Create below
                // assigns it before the dialog can be shown or clicked.
                Android.App.AlertDialog dialog = null;
                AlertDialog.Builder builder = new AlertDialog.Builder(this.ContainerActivity);
                builder.SetTitle("Downlaod Slip Message");
                builder.SetMessage("Do you want to download your Slip?");

                builder.SetPositiveButton("Download", (senderAlert, args) =>
                {
                    // For student code "AB12" the print job gets the document name
                    // "AB12_DocVerificationSlip.pdf".
                    var fileName = StudentCode+"_DocVerificationSlip.pdf";

                    PrintManager printMgr = this.ContainerActivity.printMgr;
                    printMgr.Print("MyPrintJob", hybridWebView.CreatePrintDocumentAdapter(fileName), new Android.Print.PrintAttributes.Builder().Build());
                    printMgr.Dispose();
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
}
