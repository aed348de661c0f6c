/*
 * Shows the student's digital ID card in a WebView, using the numeric StudentId from the "Login"
 * preferences to build the page address. A print flow like the slip screen's is wired to the
 * floating button and names the file after the student code. The button is hidden when the view is
 * created, so the flow can be reached only if something makes it visible.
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
    public class StudentICardFragment : FragmentBase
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
            var view = inflater.Inflate(Resource.Layout.fragment_indenithyproof, container, false);

            webview = (WebView)view.FindViewById(Resource.Id.hybridWebView);
            fab_download = view.FindViewById<FloatingActionButton>(Resource.Id.download_fab);

             SR= Android.App.Application.Context.GetSharedPreferences("Login", FileCreationMode.Private);
            StudentId = SR.GetString("StudentId", "");
            StudentCode = SR.GetString("StudentCode", "");

            // Hidden before its Click handler is attached; the handler stays subscribed but cannot
            // fire while the button is gone.
            fab_download.Visibility = ViewStates.Gone;

            // An empty or non-numeric StudentId makes Convert.ToInt32 throw a FormatException
            // here, so no view is returned.
            url = "https://erp.example/erp/StudentPortal/StudentDigitalIDCard.aspx?StudentId=" + Convert.ToInt32(StudentId).ToString();

            var hybridWebView = (WebView)view.FindViewById(Resource.Id.hybridWebView);
            hybridWebView.Settings.JavaScriptEnabled = true;
            hybridWebView.SetWebViewClient(new HybridWebViewClient());
            hybridWebView.LoadUrl(url);

            fab_download.Click += (o, e) =>
            {
                // Captured by the Close lambda and assigned by Create before the dialog can
                // appear.
                Android.App.AlertDialog dialog = null;
                AlertDialog.Builder builder = new AlertDialog.Builder(this.ContainerActivity);
                builder.SetTitle("I_Card Dowload Message");
                builder.SetMessage("Do you want to download your I-Card?");

                builder.SetPositiveButton("Download", (senderAlert, args) =>
                {
                    // Student code "AB12" gives the document name "AB12_I_Card.pdf".
                    var fileName = StudentCode + "_I_Card.pdf";

                    this.ContainerActivity.printMgr.Print("MyPrintJob", hybridWebView.CreatePrintDocumentAdapter(fileName), new Android.Print.PrintAttributes.Builder().Build());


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
