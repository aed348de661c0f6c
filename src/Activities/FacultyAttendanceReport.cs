/*
 * Shows a faculty member's own attendance between two chosen dates. Tapping either date label
 * opens a date picker, and its callback writes the chosen date as yyyy-MM-dd into both the label
 * and the FromDate or ToDate string. The search button refuses to run until both strings are set.
 * BindLoadAttendanceHistory then sends the employee id from the "EmployeeLogin" preferences,
 * together with the two date strings, to EmployeeHttpService and binds the returned attendance
 * list to the ListView.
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
    [Activity(Label = "FacultyAttendanceReport")]
    public class FacultyAttendanceReport : Activity
    {
        private TextView fromDate, toDate;
        private Button Historysearch;
        private DateTime from_datetime, to_datetime;
        private ISharedPreferences SR, SD;

        String DepartmentId;
        string EmployeeId;

        /// <summary>
        /// Holds the list from the latest search; each search replaces it.
        /// </summary>
        private List<AttendanceHistoryModel> ListTarget;

        /// <summary>
        /// An empty string means "not chosen yet". Only the picker callbacks set these, and the
        /// search button checks them.
        /// </summary>
        private string FromDate = "";
        private string ToDate = "";

        ProgressDialog progressDialog;


        ListView Attendancehistory;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            SetContentView(Resource.Layout.activity_EmployeeAttendance_Report);

            progressDialog = new ProgressDialog(this);
            progressDialog.SetMessage("Please Wait....");
            progressDialog.SetCanceledOnTouchOutside(false);


            SR = Application.Context.GetSharedPreferences("EmployeeLogin", FileCreationMode.Private);
            // Empty when no id was saved; Convert.ToInt32 then throws inside
            // BindLoadAttendanceHistory's try block, which shows the generic error alert.
            EmployeeId = SR.GetString("EmployeeId", "");

            Attendancehistory = FindViewById<ListView>(Resource.Id.Attendancehistory);

            fromDate = FindViewById<TextView>(Resource.Id.fromDate);
            toDate = FindViewById<TextView>(Resource.Id.toDate);
            Historysearch = FindViewById<Button>(Resource.Id.Historysearch);

            // Wires the date pickers before any search can be made.
            SetDate();

            Historysearch.Click += (sender, e) =>
            {
                if(FromDate.Equals(""))
                {
                    DialogHelper.ShowDialogAlert("Message", "Please Enter From Date", this);
                }
                else if(ToDate.Equals(""))
                {
                    DialogHelper.ShowDialogAlert("Message", "Please Enter To Date", this);
                }
                else
                {

                    // Runs only when both dates are set; the code does not check that the
                    // from-date comes before the to-date.
                    BindLoadAttendanceHistory();
                }     
            };
        }

        private void SetDate()
        {
            fromDate.Click += (sender, e) =>
            {
                // The picker opens on today every time, not on the date picked before.
                from_datetime = DateTime.Now;

                // DatePickerDialog months are zero-based, hence Month - 1 in the arguments: March
                // is Month 3 and is passed as 2. The callback's eDate.Date is already a normal
                // DateTime.
                new DatePickerDialog(this, (senderTime, eDate) =>
                {
                    from_datetime = eDate.Date;
                    fromDate.Text = eDate.Date.ToString("yyyy-MM-dd");

                    // The request receives this yyyy-MM-dd text, not the DateTime.
                    FromDate = fromDate.Text;


                },
                          from_datetime.Year,
                          from_datetime.Month - 1,
                          from_datetime.Day).Show();

            };
            toDate.Click += (sender, e) =>
            {
                // Like the from-date picker, it reopens on today each time it is tapped.
                to_datetime = DateTime.Now;

                new DatePickerDialog(this, (senderTime, eDate) =>
                {
                    to_datetime = eDate.Date;
                    toDate.Text = eDate.Date.ToString("yyyy-MM-dd");

                    ToDate = toDate.Text;


                },
                          to_datetime.Year,
                          to_datetime.Month - 1,
                          to_datetime.Day).Show();
            };
        }

        /// <summary>
        /// Fetches and binds the list. A null response or a null AttendanceList shows "No Record
        /// Found"; an empty but non-null list is bound and shows no rows.
        /// </summary>
        private async void BindLoadAttendanceHistory()
        {
            try
            {
                progressDialog.Show();
                var httpService = new EmployeeHttpService();
                var response = await httpService.EmployeeAttendanceDetails(Convert.ToInt32(EmployeeId), FromDate,ToDate);
                
                if (response != null)
                {
                    ListTarget = response.AttendanceList;
                    if (ListTarget != null)
                    {
                        progressDialog.Hide();
                        // The adapter receives the application context rather than this activity.
                        Attendancehistory.Adapter = new EmployeeAttendanceHistoryAdapter(Application.Context, ListTarget);
                    }
                    else
                    {
                        progressDialog.Hide();
                        DialogHelper.ShowDialogAlert("Message", "No Record Found", this);
                    }
                }
                else
                {
                    progressDialog.Hide();
                    DialogHelper.ShowDialogAlert("Message", "No Record Found", this);
                }
               
            }
            catch (Exception ex)
            {
                DialogHelper.ShowDialogAlert("Message", "Something is Wrong. Try Again!", this);
                progressDialog.Hide();
            }
            finally
            {
                // Hides the dialog on every path, including ones that have already hidden it.
                progressDialog.Hide();
            }

        }
    }
}
