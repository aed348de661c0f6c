/*
 * Shows an attendance QR code page in a WebView for one class period. OnCreate builds a header
 * line from today's date and the teacher's name stored in the EmployeeLogin preferences. It then
 * reads the period details from the launching intent and loads a page whose query string carries
 * all of them. Back steps through the WebView's history before leaving the activity.
 */
using System;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Webkit;
using Android.Widget;

namespace VallaVik.Activities
{
    [Activity(Label = "AttendanceQRCodeActivity")]
    public class AttendanceQRCodeActivity : Activity
    {
        WebView webView;
        string TeacherId_FK;
        string SessionId;
        string YearId;
        string SemNo;
        string SubjectType;
        string SubjectId;
        string SectionId;
        string Paper;
        string Period;
        string EMPCode;
        string Date;
        string FirstName, LastName, MiddleName, TeacharName, SubjectName, PaperName, timestamp;
        Android.Content.ISharedPreferences sp;
        TextView teacherName, subjectName, paperName;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            SetContentView(Resource.Layout.activity_attendance_qrcode);

            sp = Application.Context.GetSharedPreferences("EmployeeLogin", FileCreationMode.Private);
            FirstName = sp.GetString("FirstName", "");
            MiddleName = sp.GetString("MiddleName", "");
            LastName = sp.GetString("LastName", "");

            String todayDate= DateTime.Now.ToString("dd-MM-yyyy");

            teacherName = FindViewById<TextView>(Resource.Id.teacherName);
            subjectName = FindViewById<TextView>(Resource.Id.subjectName);
            paperName = FindViewById<TextView>(Resource.Id.paperName);

            teacherName.Text = todayDate+ " - Teacher: " + FirstName + " " + MiddleName + " " + LastName;

            // Joins the parts with single spaces, so an empty MiddleName leaves two spaces between
            // the first and last names.
            TeacharName = Convert.ToString(FirstName + " " + MiddleName + " " + LastName);
            // A missing integer extra defaults to 0 and is sent as "0". String extras can be null,
            // and EncodeQueryValue turns a null into an empty value.
            TeacherId_FK = Convert.ToString(Intent.GetIntExtra("TeacherId_FK",0));
            SessionId = Convert.ToString(Intent.GetIntExtra("SessionId", 0));
            YearId = Convert.ToString(Intent.GetIntExtra("YearId", 0));
            SemNo= Convert.ToString(Intent.GetIntExtra("SemNo", 0));
            SubjectType = Intent.GetStringExtra("SubjectType");
            SubjectId = Convert.ToString(Intent.GetIntExtra("SubjectId", 0));
            SectionId = Convert.ToString(Intent.GetIntExtra("SectionId", 0));
            Paper= Convert.ToString(Intent.GetIntExtra("Paper", 0));
            Period = Convert.ToString(Intent.GetIntExtra("Period", 0));
            EMPCode = Intent.GetStringExtra("EMPCode");
            Date = Intent.GetStringExtra("Date");

            SubjectName = Intent.GetStringExtra("subjectName");
            PaperName = Intent.GetStringExtra("paperName");
            timestamp = Intent.GetStringExtra("timestamp");

            subjectName.Text = "Subject Name :" + SubjectName;
            paperName.Text = "Paper Name :" + PaperName;
            webView = FindViewById<WebView>(Resource.Id.webView);

            webView.Settings.JavaScriptEnabled = true;
            webView.Settings.BuiltInZoomControls = true;
            webView.Settings.DisplayZoomControls = false;
            webView.Settings.UseWideViewPort = true;
            webView.Settings.LoadWithOverviewMode = true;

            // With a WebViewClient set, links and redirects load inside this WebView instead of
            // being handed to another app.
            webView.SetWebViewClient(new WebViewClient());

            // Every value passes through EncodeQueryValue, so characters such as & or spaces
            // cannot break the query; Remark is always sent empty.
            string URL = "https://uat.school-portal.example/GenerateQRCode.aspx?TeacherId_FK=" + EncodeQueryValue(TeacherId_FK) + "&SessionId=" + EncodeQueryValue(SessionId) + "&YearId=" + EncodeQueryValue(YearId) + "&SemNo=" + EncodeQueryValue(SemNo) + "&SubjectType=" + EncodeQueryValue(SubjectType) + "&SubjectId=" + EncodeQueryValue(SubjectId) + "&SectionId=" + EncodeQueryValue(SectionId) + "&Paper=" + EncodeQueryValue(Paper) + "&Period=" + EncodeQueryValue(Period) + "&EMPCode=" + EncodeQueryValue(EMPCode) + "&Date=" + EncodeQueryValue(Date) + "&Remark=&TeacharName=" + EncodeQueryValue(TeacharName) + "&SubjectName=" + EncodeQueryValue(SubjectName) + "&PaperName=" + EncodeQueryValue(PaperName) + "&Timestamp="+ EncodeQueryValue(timestamp) + "";
            webView.LoadUrl(URL);
        }

        /// <summary>
        /// Maps null to an empty string and percent-encodes it with Uri.EscapeDataString; for
        /// example, "A &amp; B" becomes "A%20%26%20B".
        /// </summary>
        private static string EncodeQueryValue(string value)
        {
            return Uri.EscapeDataString(value ?? "");
        }

        /// <summary>
        /// Goes back through pages already loaded in the WebView first, and closes the activity
        /// only when there is no earlier page.
        /// </summary>
        public override void OnBackPressed()
        {
            if (webView.CanGoBack())
            {
                webView.GoBack();
            }
            else
            {
                base.OnBackPressed();
            }
        }
    }
}
