/*
 * Lets the signed-in employee pick a date range and lists their attendance records for it. The two
 * date fields open pickers that write yyyy-MM-dd text into both the TextViews and the
 * FromDate/ToDate strings. The search button refuses to run until both strings are set;
 * BindLoadAttendanceHistory then sends the employee id and the two strings to EmployeeHttpService
 * and binds the rows to the list. Back returns to a new MainActivity as an employee rather than
 * simply closing.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using VallaVik.Adapter;
using VallaVik.HttpResponce;
using VallaVik.Model;

namespace VallaVik.Activities
{
    [Activity(Label = "AttendanceHistoryActivity")]
    public class AttendanceHistoryActivity : Activity
    {
        /// <summary>
        /// These strings stay empty until a date is picked. The search button checks them, not the
        /// TextViews, so text already shown in a date field does not count as a choice.
        /// </summary>
        string FromDate = "";
        string ToDate = "";
        TextView fromDate;
        TextView toDate;
        TextView txt_feedbacktitle;
        Button Historysearch;
        DateTime from_datetime;
        DateTime to_datetime;
        ISharedPreferences SR, SD;
        private string DepartmentId;
        private string EmployeeId;
        List<Users> ListTarget;
        ProgressDialog progressDialog;
        ListView Attendancehistory;
        string User;
        int UserId;
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.activity_attendance_history);
            progressDialog = new ProgressDialog(this);
            progressDialog.SetMessage("Please Wait....");
            progressDialog.SetCanceledOnTouchOutside(false);
            SR = Application.Context.GetSharedPreferences("EmployeeLogin", FileCreationMode.Private);
            EmployeeId = SR.GetString("EmployeeId", "");

            Attendancehistory = FindViewById<ListView>(Resource.Id.Attendancehistory);
            fromDate = FindViewById<TextView>(Resource.Id.fromDate);
            toDate = FindViewById<TextView>(Resource.Id.toDate);
            Historysearch = FindViewById<Button>(Resource.Id.Historysearch);


            SetDate();




            // From is checked first, so with neither date set only the From message appears.
            Historysearch.Click += (object sender, EventArgs e) =>
            {
                if (FromDate.Equals(""))
                {
                    DialogHelper.ShowDialogAlert("Message", "Please Enter From Date", this);
                }
                else if (ToDate.Equals(""))
                {
                    DialogHelper.ShowDialogAlert("Message", "Please Enter To Date", this);
                }
                else
                {
                    BindLoadAttendanceHistory();
                }


            };
        }



        private void SetDate()
        {
            fromDate.Click += (object sender, EventArgs e) => {

                // Resets to today on each click, so the picker always opens on the current date
                // rather than the last one picked; the month is passed zero-based.
                from_datetime = DateTime.Now;
                new DatePickerDialog(this, (senderTime, eTime) =>
                {
                    from_datetime = eTime.Date;
                    // The service receives exactly this yyyy-MM-dd text.
                    fromDate.Text = eTime.Date.ToString("yyyy-MM-dd");
                    FromDate = fromDate.Text;
                }, from_datetime.Year, from_datetime.Month - 1, from_datetime.Day).Show();

            };
            toDate.Click += (object sender, EventArgs e) => {

                to_datetime = DateTime.Now;
                new DatePickerDialog(this, (senderTime, eTime) =>
                {
                    to_datetime = eTime.Date;
                    toDate.Text = eTime.Date.ToString("yyyy-MM-dd");
                    ToDate = toDate.Text;

                }, to_datetime.Year, to_datetime.Month - 1, to_datetime.Day).Show();

            };

        }


        /// <summary>
        /// A null result shows a not-found message. Any exception, including one from a non-numeric
        /// EmployeeId, shows a generic error, and the finally block hides the dialog on every path.
        /// </summary>
        private async void BindLoadAttendanceHistory()
        {
            try
            {
                progressDialog.Show();
                var attHistory = new EmployeeHttpService();
                ListTarget = await attHistory.EmployeeAttendanceTableDetails(Convert.ToInt32(EmployeeId), FromDate, ToDate);

                if ((ListTarget != null))
                {
                    progressDialog.Hide();
                    // The adapter is given the application context rather than this activity.
                    Attendancehistory.Adapter = new EmployeeAttendanceHistoryTableAdapter(Android.App.Application.Context, ListTarget);

                }
                else
                {
                    DialogHelper.ShowDialogAlert("Message", "No new Attendance History Found!", this);
                    progressDialog.Hide();

                }



            }
            catch (Exception e)
            {
                DialogHelper.ShowDialogAlert("Message", "Something is Wrong. Try Again!", this);
                progressDialog.Hide();

            }
            finally
            {
                progressDialog.Hide();
            }

        }


        /// <summary>
        /// Starts MainActivity with User set to "Employee" and this employee's id as UserId, then
        /// finishes this activity, so Back lands on a fresh main screen.
        /// </summary>
        public override void OnBackPressed()
        {
            User = "Employee";
            Intent login = new Intent(this, typeof(MainActivity));
            login.AddFlags(ActivityFlags.NewTask);
            login.PutExtra("User", User);
            login.PutExtra("UserId", EmployeeId);
            StartActivity(login);
            this.Finish();
            base.OnBackPressed();

        }

    }
}
