/*
 * Lists an employee's leave history, optionally limited to a from/to range chosen through date
 * pickers. The employee id is read from the EmployeeLogin preferences. BindLeaveHistory runs once
 * on create with both boxes blank and again on each valid Search. It sends the box texts to
 * EmployeeHttpService and binds the returned list to the list view.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using VallaVik.HttpResponce;
using VallaVik.Model;

namespace VallaVik.Activities
{
    [Activity(Label = "LeaveHistoryActivity")]
    public class LeaveHistoryActivity : Activity
    {
        private Button btnSearch;
        private DateTime _selectedToDate, _selectedFromDate;
        private string FromDate, ToDate;
        List<LeaveHistoryModel> leaveHistories = new List<LeaveHistoryModel>();
        ListView myLeavehistory;
        ProgressDialog progressDialog;
        ISharedPreferences SR, SN;
        String EmployeeId;
        string LeaveFormat;
        TextView txtToDate;
        TextView txtFromDate;
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.Activity_LeaveHistory);


             progressDialog = new ProgressDialog(this);
            progressDialog.SetMessage("Please Wait....");
            progressDialog.SetCanceledOnTouchOutside(false);

            SR = Android.App.Application.Context.GetSharedPreferences("EmployeeLogin", FileCreationMode.Private);
            // Kept as a string and converted only when the history is requested.
            EmployeeId = SR.GetString("EmployeeId", "");


            myLeavehistory = FindViewById<ListView>(Resource.Id.myLeavehistory);
            txtFromDate = FindViewById<TextView>(Resource.Id.txtFromDate);
            txtToDate = FindViewById<TextView>(Resource.Id.txtToDate);
            btnSearch = FindViewById<Button>(Resource.Id.btnSearch);
            SetDate();
            // With the Text checks as written, an empty From box is reported first, then an empty
            // To box. Search therefore loads only when both dates are set.
            btnSearch.Click += (sender, e) =>
            {
                if (txtFromDate.Text=="" && txtToDate.Text != null)
                {
                    DialogHelper.ShowDialogAlert("Message", "Please Enter From Date",this);
                }
                else if (txtToDate.Text == "" && txtFromDate.Text != null)
                {
                    DialogHelper.ShowDialogAlert("Message", "Please Enter To Date", this);

                }
                else
                {
                    BindLeaveHistory();
                }
            };
                // The first load runs with both boxes blank, which BindLeaveHistory turns into the
                // "No Data" values.
                BindLeaveHistory();
        }

        private void SetDate()
        {
            txtFromDate.Click += (sender, e) =>
            {
                // The picker always opens on today, not on the date chosen last time.
                _selectedFromDate = DateTime.Now;
                DatePickerDialog dialog = new DatePickerDialog(this, (senderTime, eDate) =>
                {
                    _selectedFromDate = eDate.Date;
                    // Written as two-digit day and month with a four-digit year, and sent to the
                    // server as that text.
                    txtFromDate.Text = eDate.Date.ToString("dd/MM/yyyy");
                }, _selectedFromDate.Year, _selectedFromDate.Month - 1, _selectedFromDate.Day);
                dialog.Show();
            };

            txtToDate.Click += (sender, e) =>
            {
                _selectedToDate = DateTime.Now;
            DatePickerDialog dialog= new DatePickerDialog(this, (senderTime, eDate) =>
            {
                _selectedToDate = eDate.Date;
                txtToDate.Text = eDate.Date.ToString("dd/MM/yyyy");
            },_selectedToDate.Year, _selectedToDate.Month - 1, _selectedToDate.Day);
                dialog.Show();
            };
        }


        private async void BindLeaveHistory()
        {
            try
            {
                progressDialog.Show();
                EmployeeHttpService HttpService = new EmployeeHttpService();

                FromDate = txtFromDate.Text;
                ToDate = txtToDate.Text;

                // Both blank means no filter, so "No Data" is sent for both dates.
                if (FromDate == "" && ToDate == "")
                {
                    FromDate = "No Data";
                    ToDate = "No Data";
                }

                // An empty or non-numeric EmployeeId makes Convert.ToInt32 throw, which lands in
                // the catch below and shows the generic message.
                leaveHistories = await HttpService.LoadLeaveHistory(Convert.ToInt32(EmployeeId), FromDate, ToDate);

                if (leaveHistories != null)
                {
                    progressDialog.Hide();

                    myLeavehistory.Adapter = new VallaVik.Adapter.LeaveHistoryAdapter(Android.App.Application.Context, leaveHistories, false);
                }
                else
                {
                    progressDialog.Hide();

                    // A null result is reported as no records.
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
                progressDialog.Hide();
            }
        }
    }
}
