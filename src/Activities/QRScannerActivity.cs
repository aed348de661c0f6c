/*
 * Lets a student scan a QR code and mark themselves present for the class it describes. The scan
 * handler splits the code text on '|' and needs at least sixteen parts. It keeps the request
 * values and the timestamp in fields and shows a title. The present button is revealed only when
 * the timestamp parses and is no more than an hour old. The present handler then builds an
 * attendance model from those fields plus the student id read from the Login preferences in
 * OnCreate, and posts it. Present therefore depends on a successful scan having filled the fields
 * first.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Widget;
using VallaVik.HttpResponce;
using VallaVik.Model;
using System;
using System.Collections.Generic;
using System.Text;

namespace VallaVik.Activities
{
    [Activity(Label = "QRScannerActivity")]
    public class QRScannerActivity : Activity
    {
        List<StudentAttendanceListModel> students = new List<StudentAttendanceListModel>();
        EmployeeHttpService service = new EmployeeHttpService();
        Button scanButton, present;
        TextView detailsTitle;
        private string StudentId, teacherId, sessionId, yearId, semNo, subjectType, subjectId, sectionId, paper, period, empCode, date, remark, Timestamp;
        ISharedPreferences SR;
        ProgressDialog _progressDialog;
        protected override async void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.activity_QRScanner);
            scanButton = FindViewById<Button>(Resource.Id.scanButton);
            present = FindViewById<Button>(Resource.Id.btnPresent);
            detailsTitle = FindViewById<TextView>(Resource.Id.tvDtTitle);

            SR = Android.App.Application.Context.GetSharedPreferences("Login", FileCreationMode.Private);
            // Falls back to "0" when no StudentId is stored, and that value is sent unchanged in
            // the attendance post.
            StudentId = SR.GetString("StudentId", "0");

            // Set event handlers
            scanButton.Click += ScanButton_Click;
            present.Click += Present_Click;
        }

        private async void Present_Click(object sender, EventArgs e)
        {
            LinearLayout loadingLayout = FindViewById<LinearLayout>(Resource.Id.loadingLayout);
            loadingLayout.Visibility = ViewStates.Visible;

            var item = new StudentAttendanceListModel();
            // These conversions run before the try block; a null field, as before any scan,
            // converts to 0, while non-numeric QR text makes Convert.ToInt32 throw.
            item.TeacherId_FK = Convert.ToInt32(teacherId);
            item.SessionId = Convert.ToInt32(sessionId);
            item.YearId = Convert.ToInt32(yearId);
            if (semNo != "0") { item.SemNo = Convert.ToInt32(semNo); } else { item.SemNo = 0; }
            item.SubjectType = subjectType;
            item.SubjectId = Convert.ToInt32(subjectId);
            item.SectionId = Convert.ToInt32(sectionId);
            // Paper may carry the placeholder "SELECT" as well as "0"; both mean no paper and
            // become 0, so "SELECT" gives 0 and "3" gives 3.
            if (paper != "SELECT" && paper != "0") { item.Paper = Convert.ToInt32(paper); } else { item.Paper = 0; }
            item.Period = Convert.ToInt32(period);
            item.EMPCode = empCode;
            item.Date = date;
            item.Remark = remark;
            // Only one entry is added: the scanning student, marked present with the string
            // "True".
            var stu = new StudentAttendanceQR();
            stu.StudentId = StudentId;
            stu.IsPresent = "True";
            item.Students.Add(stu);
            try
            {
                // The service's reply is shown to the user as-is, and the loading layout is hidden
                // again in every branch and in finally.
                string response = await service.PostStudentAttendanceAppSubmitAsync(item);
                if (response != null)
                {
                    loadingLayout.Visibility = ViewStates.Gone;
                    DialogHelper.ShowDialogAlert("Response", response, this);
                }
                else
                {
                    loadingLayout.Visibility = ViewStates.Gone;
                    DialogHelper.ShowDialogAlert("Something is Wrong", response, this);
                }
            }
            catch (Exception)
            {
                loadingLayout.Visibility = ViewStates.Gone;
                DialogHelper.ShowDialogAlert("Something is Wrong!", "submitstudents.MSGReturn", this);
                return;
            }


            finally { loadingLayout.Visibility = ViewStates.Gone; }

        }

        private async void ScanButton_Click(object sender, EventArgs e)
        {
            LinearLayout loadingLayout = FindViewById<LinearLayout>(Resource.Id.loadingLayout);
            loadingLayout.Visibility = ViewStates.Visible;

            // The scanner is initialised with the application before each scan; a null result,
            // meaning no code was read, skips all parsing and only hides the loading layout.
            ZXing.Mobile.MobileBarcodeScanner.Initialize(Application);
            ZXing.Mobile.MobileBarcodeScanner scanner = new ZXing.Mobile.MobileBarcodeScanner();
            var result = await scanner.Scan();
            loadingLayout.Visibility = ViewStates.Gone;
            if (result != null)
            {
                loadingLayout.Visibility = ViewStates.Gone;
                present.Visibility = ViewStates.Visible;
                Toast.MakeText(this, "Scanned Successfully", ToastLength.Long).Show();
                var wholeresult = result.Text.Split('|');
                // Fields are positional: parts 0 to 11 feed the attendance post, 12 to 14 are
                // display names for the title, and 15 is the generation timestamp. Fewer than
                // sixteen parts is rejected and any extra parts are ignored.
                if (wholeresult.Length < 16)
                {
                    DialogHelper.ShowDialogAlert("Error", "Invalid QR code.", this);
                    present.Visibility = ViewStates.Gone;
                    return;
                }
                teacherId = wholeresult[0];
                sessionId = wholeresult[1];
                yearId = wholeresult[2];
                semNo = wholeresult[3];
                subjectType = wholeresult[4];
                subjectId = wholeresult[5];
                sectionId = wholeresult[6];
                paper = wholeresult[7];
                period = wholeresult[8];
                empCode = wholeresult[9];
                date = wholeresult[10];
                remark = wholeresult[11];
                string sessionname = wholeresult[12];
                string subjectname = wholeresult[13];
                string facultyname = wholeresult[14];
                Timestamp = wholeresult[15];
                detailsTitle.Text = sessionname + " | " + subjectname + " | " + facultyname;
                // Parse the timestamp
                if (DateTime.TryParse(Timestamp, out DateTime qrGenerationTime))
                {
                    // Calculate the time difference in hours
                    var timeDifference = DateTime.Now - qrGenerationTime;

                    // Both times are local DateTime values. For example, a code made at 10:00 and
                    // scanned at 11:01 gives 1.02 hours and is refused, while one scanned at 10:59
                    // gives 0.98 and is accepted. A timestamp later than now gives a negative gap
                    // and is also accepted.
                    if (timeDifference.TotalHours > 1)
                    {
                        // Show an alert and hide the present button
                        DialogHelper.ShowDialogAlert("Warning", "The QR code is older than 1 hour and cannot be accepted.", this);
                        present.Visibility = ViewStates.Gone;
                    }
                    else
                    {
                        // Show the present button if the timestamp is valid
                        present.Visibility = ViewStates.Visible;
                    }
                }
                else
                {
                    // An unreadable timestamp hides the button even though the other fields were
                    // already stored from this scan.
                    DialogHelper.ShowDialogAlert("Error", "Invalid QR code timestamp.", this);
                    present.Visibility = ViewStates.Gone;
                }

            }

            loadingLayout.Visibility = ViewStates.Gone;
        }

    }
}
