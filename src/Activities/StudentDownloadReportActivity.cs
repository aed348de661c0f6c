/*
 * Shows a student's report page in a WebView and can print it. The page address is DownloadLink
 * from the intent with the logged-in StudentId from the Login preferences appended. The floating
 * download button is hidden at start. Its click asks for confirmation, then hands the WebView's
 * print adapter to the system PrintManager under a job name built from the student code and
 * FileName.
 */
using System;
using System.Text;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Print;
using Android.Views;
using Android.Webkit;
using Android.Widget;
using static Android.Print.PrintAttributes;
using static Android.Print.PrintAttributes.Builder;
using Google.Android.Material.FloatingActionButton;

namespace VallaVik.Activities
{
    [Activity(Label = "StudentDownloadReportActivity")]
    public class StudentDownloadReportActivity : Activity
    {
        WebView webview;
        public FloatingActionButton fab_download;
        ISharedPreferences SR;
        string StudentName, StudentCode, StudentId;
        string url,DownloadLink,DownloadTitle,FileName;
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.StudentDownloadReport);
           
            webview = FindViewById<WebView>(Resource.Id.webview);
            fab_download = FindViewById<FloatingActionButton>(Resource.Id.fab_download);
           
            DownloadTitle = Intent.GetStringExtra("DownloadTitle");
            DownloadLink = Intent.GetStringExtra("DownloadLink");
            FileName = Intent.GetStringExtra("FileName");
            SR = Android.App.Application.Context.GetSharedPreferences("Login", FileCreationMode.Private);
            StudentName = SR.GetString("StudentName", "");
            StudentCode = SR.GetString("StudentCode", "");
            StudentId = SR.GetString("StudentId", "");

          
            fab_download.Visibility = ViewStates.Gone;

            // Converting to int and back removes padding from the stored id. For example, "0042"
            // becomes "42", so the address is DownloadLink followed by "42".
            url = DownloadLink + Convert.ToInt32(StudentId).ToString();
          
            // This is the same view as the webview field, looked up again; printing later uses the
            // field.
            WebView myWebView = (WebView)FindViewById(Resource.Id.webview);
            // JavaScript is turned on before the load, so scripts on the report page can run.
            myWebView.Settings.JavaScriptEnabled = true;
            myWebView.SetWebViewClient(new HybridWebViewClient());
            myWebView.LoadUrl(url);

            fab_download.Click += (o, e) =>
            {
                AlertDialog dialog = null;
                AlertDialog.Builder alert = new AlertDialog.Builder(this);
                alert.SetTitle("Downlaod Report");
                alert.SetMessage("Do you want to download your report?");
                alert.SetPositiveButton("Download", (senderAlert, args) =>
                {                  
                    // For example, StudentCode "S101" and FileName "Marksheet" give
                    // "S101_Marksheet.pdf", the document name the print adapter offers.
                    string jobName = StudentCode + "_" + FileName + ".pdf";
                    PrintManager printManager = (PrintManager)this.GetSystemService(Context.PrintService);
                    // Print opens the system print dialog with default attributes, where the user
                    // chooses a printer or saving as PDF.
                    printManager.Print("MyPrintJob", webview.CreatePrintDocumentAdapter(jobName), new PrintAttributes.Builder().Build());
                });
                alert.SetNegativeButton("Close", (senderAlert, args) =>
                {
                    // dialog is assigned before Show, so it is already set by the time Close can
                    // be pressed.
                    dialog.Dismiss();
                });
                dialog = alert.Create();
                dialog.Show();
            };
        }
    }
}
