/*
 * Shows an employee's leave history in a list, optionally filtered by a From/To date range chosen
 * in date pickers. OnCreate reads the employee id from the "EmployeeLogin" preferences that the
 * employee login path writes. It then wires the pickers and the search button, and loads the list
 * once with no range. Every load, whether from OnCreate or from search, goes through
 * BindLoadLeaveRequests. That method sends the id and the two date texts to
 * EmployeeHttpService.LoadLeaveRequests and binds the returned list to a LeaveHistoryAdapter,
 * showing a progress dialog while it waits.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Widget;
using VallaVik.Adapter;
using VallaVik.HttpResponce;
using VallaVik.Model;
using System;
using System.Collections.Generic;

namespace VallaVik.Activities
{
    [Activity(Label = "LeaveRequestActivity")]
    public class LeaveRequestActivity : Activity
    {
        Button btnSearch;
        DateTime _selectedToDate;
        DateTime _selectedFromDate;
        string FromDate;
        string ToDate;
        ListView myLeavehistory;
        ProgressDialog progressDialog;
        ISharedPreferences SR, SN;
        string EmployeeId, LeaveFormat;
        private List<LeaveHistoryModel> leaveHistories = new List<LeaveHistoryModel>();
        TextView txtToDate, txtFromDate;
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            SetContentView(Resource.Layout.LeaveRequest_Activity);

            progressDialog = new ProgressDialog(this);
            progressDialog.SetMessage("Please Wait....");
            progressDialog.SetCanceledOnTouchOutside(false);

            // EmployeeId stays a string here and is converted on every load. If no employee is
            // stored it is "", so Convert.ToInt32 in BindLoadLeaveRequests throws and the user
            // sees only the generic alert.
            SR = Android.App.Application.Context.GetSharedPreferences("EmployeeLogin", FileCreationMode.Private);
            EmployeeId = SR.GetString("EmployeeId", "");

            myLeavehistory = FindViewById<ListView>(Resource.Id.listviewLeaveHistory);
            txtFromDate = FindViewById<TextView>(Resource.Id.txtFromDate);
            txtToDate = FindViewById<TextView>(Resource.Id.txtToDate);
            btnSearch = FindViewById<Button>(Resource.Id.btnGetLeaveHistory);

            // SetDate attaches click handlers to txtFromDate and txtToDate, so it must run after
            // both views are found above.
            SetDate();
            btnSearch.Click += (sender, e) =>
            {
                // The search runs only with both dates filled. An empty From date is reported
                // first. An empty To date is reported only when From is filled. With both filled,
                // the list reloads for that range.
                if (txtFromDate.Text == "" && txtToDate.Text != null)
                {
                    DialogHelper.ShowDialogAlert("Message", "Please Enter From Date", this);
                    return;
                }
                else if (txtToDate.Text == "" && txtFromDate.Text != null)
                {
                    DialogHelper.ShowDialogAlert("Message", "Please Enter To Date", this);
                    return;
                }
                else
                {
                    BindLoadLeaveRequests();
                }
            };

            // This first load runs with both date fields still empty, so the request sends the "No
            // Data" placeholder for both bounds.
            BindLoadLeaveRequests();
        }
        /// <summary>
        /// Each picker opens on today's date, not on the date picked before, because the field is
        /// reset to DateTime.Now just before the dialog is built. DatePickerDialog takes a
        /// zero-based month, hence Month - 1: March (3) is passed as 2. The chosen date is written
        /// back as dd/MM/yyyy, so 5 March 2024 shows as "05/03/2024". That text is what gets sent
        /// to the service.
        /// </summary>
        private void SetDate()
        {
            txtFromDate.Click += (sender, e) =>
            {
                _selectedFromDate = DateTime.Now;
                DatePickerDialog dialog = new DatePickerDialog(this, (senderTime, eDate) => { _selectedFromDate = eDate.Date; txtFromDate.Text = eDate.Date.ToString("dd/MM/yyyy"); }, _selectedFromDate.Year, _selectedFromDate.Month - 1, _selectedFromDate.Day);
                dialog.Show();
            };
            txtToDate.Click += (sender, e) =>
            {
                _selectedToDate = DateTime.Now;
                DatePickerDialog dialog = new DatePickerDialog(this, (senderTime, eDate) => { _selectedToDate = eDate.Date; txtToDate.Text = eDate.Date.ToString("dd/MM/yyyy"); }, _selectedToDate.Year, _selectedToDate.Month - 1, _selectedToDate.Day);
                dialog.Show();
            };
        }

        /// <summary>
        /// The dialog is shown before any work, and the finally block hides it on every path,
        /// including exceptions. The list field is replaced by each result.
        /// </summary>
        private async void BindLoadLeaveRequests()
        {
            try
            {
                progressDialog.Show();
                EmployeeHttpService LeaveRequest = new EmployeeHttpService();
                FromDate = txtFromDate.Text;
                ToDate = txtToDate.Text;
                // Both bounds become "No Data" only when both fields are empty. A range is sent
                // exactly as the displayed dd/MM/yyyy text.
                if (FromDate == "" && ToDate == "")
                {
                    FromDate = "No Data";
                    ToDate = "No Data";
                }

                leaveHistories = await LeaveRequest.LoadLeaveRequests(Convert.ToInt32(EmployeeId), FromDate, ToDate);

                // A null result shows "No Record Found". An empty but non-null list is still
                // bound, which leaves the ListView empty with no message.
                if (leaveHistories != null)
                {
                    bool Empflag = true;
                    progressDialog.Hide();
                    // The adapter receives the application context, not this activity, along with
                    // the fixed flag value true.
                    myLeavehistory.Adapter = new LeaveHistoryAdapter(Android.App.Application.Context, leaveHistories, Empflag);

                }
                else
                {
                    progressDialog.Hide();
                    DialogHelper.ShowDialogAlert("Message", "No Record Found", this);
                }
            }
            catch (Exception)
            {
                // Any failure lands here, from the id conversion, the network call or the adapter,
                // and shows one generic message.
                DialogHelper.ShowDialogAlert("Message", "Something is Wrong. Try Again!", this);
                progressDialog.Hide();
            }
            finally
            {
                // This runs after every branch, so the Hide calls in the branches above are
                // repeated here.
                progressDialog.Hide();
            }
        }
    }
}
