/*
 * Shows a report in a WebView and lets the user send it to the Android print framework. The page
 * URL is the DownloadLink extra followed by the EmployeeId stored in preferences. The floating
 * button opens a confirmation dialog, and Download builds a print adapter from the loaded WebView
 * content. The document name comes from EmpCode and the FileName extra.
 */
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Print;
using Android.Views;
using Android.Webkit;
using Google.Android.Material.FloatingActionButton;
using VallaVik.HttpResponce;
using VallaVik.Model;
using System;
using System.Linq;

namespace VallaVik.Activities
{
    [Activity(Label = "EmployeeDownloadReportActivity")]
    public class EmployeeDownloadReportActivity : Activity
    {
        WebView webview;
        private ISharedPreferences SE;
        private string StudentName, EmpCode, EmployeeId, url;
        public FloatingActionButton fab_download;
        string DownloadLink,DownloadTitle, FileName;
        
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.activity_employeedownloadreport);
            webview = FindViewById<WebView>(Resource.Id.webview_Empreportgenarate);
            fab_download = FindViewById<FloatingActionButton>(Resource.Id.fab);
            DownloadTitle = Intent.GetStringExtra("DownloadTitle");
            DownloadLink = Intent.GetStringExtra("DownloadLink");
            FileName = Intent.GetStringExtra("FileName");
            SE = this.GetSharedPreferences("EmployeeLogin", FileCreationMode.Private);
            EmpCode = SE.GetString("EmpCode", "");
            EmployeeId = SE.GetString("EmployeeId", "");
            // Convert.ToInt32 turns the stored id into a number that is appended to the link, so
            // "42" appends 42. An empty or missing id throws FormatException here.
            url = DownloadLink+Convert.ToInt32(EmployeeId);

            // This is the same view as webview, and printing later reads from the webview field.
            WebView myWebView = (WebView)FindViewById(Resource.Id.webview_Empreportgenarate);
            // JavaScript is enabled, and HybridWebViewClient receives the page loading callbacks.
            myWebView.Settings.JavaScriptEnabled = true;
            myWebView.SetWebViewClient(new HybridWebViewClient());
            myWebView.LoadUrl(url);

            fab_download.Click += (o, e) =>
            {
                // Declared as null first so the Close lambda can capture it. Create assigns it
                // before any button can be tapped.
                Android.App.AlertDialog dialog = null;
                Android.App.AlertDialog.Builder alert = new Android.App.AlertDialog.Builder(this);
                alert.SetTitle("Downlaod Report");
                alert.SetMessage("Do you want to download your report?");
                alert.SetPositiveButton("Download", (senderAlert, args) =>
                {

                    // With EmpCode "E1" and FileName "Salary" this is "E1_Salary.pdf". It names
                    // the document that the adapter produces, while the print job itself is called
                    // "MyPrintJob".
                    string jobName = EmpCode +"_"+ FileName + ".pdf";
                    PrintManager printManager = (PrintManager)GetSystemService(Context.PrintService);
                    PrintDocumentAdapter printAdapter;
                    //this code will create a print adapter from our webview content
                    printAdapter = webview.CreatePrintDocumentAdapter(jobName);
                    PrintAttributes.Builder printBuilder = new PrintAttributes.Builder();
                    // Uses default print attributes, and the system print dialog lets the user
                    // choose the destination and settings.
                    printManager.Print("MyPrintJob", printAdapter, printBuilder.Build());

                });
                alert.SetNegativeButton("Close", (senderAlert, args) =>
                {
                    dialog.Dismiss();
                });

                dialog = alert.Create();
                dialog.Show();
            };

        }

    }
}
