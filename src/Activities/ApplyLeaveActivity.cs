/*
 * Collects a leave application from the signed-in employee and submits it through
 * EmployeeHttpService. OnCreate reads EmployeeId from the EmployeeLogin preferences, fills every
 * date field with today's date, and starts two independent async loads: the employee's leave
 * balances go into leaveStocks, and the leave types go into ListTarget and the leave spinner.
 * Choosing a leave type sets LeaveTypeId and swaps the format spinner's choices, and choosing a
 * format sets LeaveFormat. Those two fields then decide the half-day flag and the day count.
 * Pressing apply builds a Leave from the current field values and shows the service's reply in a
 * dialog.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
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
    [Activity(Label = "ApplyLeaveActivity",Theme = "@style/Theme.DesignDemo")]
    public class ApplyLeaveActivity : Activity
    {
        /// <summary>
        /// Holds only the placeholder, so the leave spinner has an adapter before the types arrive;
        /// LoadLeaveType replaces it with the names from ListTarget.
        /// </summary>
        string[] ArrSpinner = { "Select" };
        /// <summary>
        /// Only "Select" is offered as a format for leave types other than 1;
        /// spnLeave_ItemSelected falls back to this array.
        /// </summary>
        string[] ArrSpinner2 = { "Select" };

        EditText txtPurpose;
        ISharedPreferences SR, SN;
        private string EmployeeId;

        /// <summary>
        /// Offered only for leave type 1. GetNoOfDays and IsHalfDayApplied compare LeaveFormat
        /// against the exact text "Half", so renaming that entry changes their results.
        /// </summary>
        string[] ArrLeaveFormat = { "Select", "Half" , "Full" };
        /// <summary>
        /// Null until the format spinner reports a selection, then the chosen item text, which may
        /// be "Select".
        /// </summary>
        private String LeaveFormat;
        Spinner spnLeave, spnLeaveFormat;
        /// <summary>
        /// Once loaded, holds the leave types with a "SELECT" entry at index 0, and spinner
        /// positions index into it directly.
        /// </summary>
        private List<LeaveStockModel> ListTarget = new List<LeaveStockModel>();
        /// <summary>
        /// Set to 0 for the "SELECT" entry; 1 is the only value that enables the Half/Full choice.
        /// </summary>
        private Int32 LeaveTypeId;
        public ProgressDialog ProgressDialog;
        TextView etLeaveApplyDate, txtFromDate, txtToDate, txtLastWorkingDate, txtDateOfJoin;
        /// <summary>
        /// Leave balances with LeaveTypeId and LeaveBalance columns, filled by BindMyLeaves and
        /// filtered by HasStockBalance.
        /// </summary>
        DataTable leaveStocks = new DataTable();
        EditText txtClientRemark;
       
        /// <summary>
        /// Each picker handler resets its own field to today before opening, so these fields only
        /// carry a value between opening a dialog and its callback.
        /// </summary>
        private DateTime _selectedLeaveApplyDate, _selectedFromDate, _selectedToDate, _selectedLastWorkingDate, _selectedDateOfJoin;
        private Button btnApplyFeed, btnback;
        CheckBox IsAdjustment, isClassAdjusted, isExamDutyDuringLeave;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            SetContentView(Resource.Layout.activity_apply_leave);

            ProgressDialog = new ProgressDialog(this);
            ProgressDialog.SetMessage("Please Wait....");
            ProgressDialog.SetCanceledOnTouchOutside(false);

            SR = Application.Context.GetSharedPreferences("EmployeeLogin", FileCreationMode.Private);
            EmployeeId = SR.GetString("EmployeeId", "");

            spnLeave = FindViewById<Spinner>(Resource.Id.spnLeave);
            etLeaveApplyDate = FindViewById<TextView>(Resource.Id.etLeaveApplyDate);
            txtFromDate = FindViewById<TextView>(Resource.Id.txtFromDate);
            txtToDate = FindViewById<TextView>(Resource.Id.txtToDate);
            txtLastWorkingDate = FindViewById<TextView>(Resource.Id.txtLastWorkingDate);
            txtDateOfJoin = FindViewById<TextView>(Resource.Id.txtDateOfJoin);
            btnApplyFeed= FindViewById<Button>(Resource.Id.btnApplyFeed);

            spnLeaveFormat = FindViewById<Spinner>(Resource.Id.spnLeaveFormat);

            IsAdjustment = FindViewById<CheckBox>(Resource.Id.IsAdjustment);
            isClassAdjusted = FindViewById<CheckBox>(Resource.Id.isClassAdjusted);
            isExamDutyDuringLeave = FindViewById<CheckBox>(Resource.Id.isExamDutyDuringLeave);
            txtPurpose = FindViewById<EditText>(Resource.Id.txtPurpose);
            btnback = FindViewById<Button>(Resource.Id.btnback);
            // An async void call returns at its first await, so the rest of OnCreate runs while
            // the balances are still loading.
            BindMyLeaves();
            // All dates use dd/MM/yyyy. GetNoOfDays parses txtFromDate and txtToDate with that
            // exact pattern, so a different format here would make ParseExact throw.
            etLeaveApplyDate.Text = DateTime.Now.ToString("dd/MM/yyyy");

            txtFromDate.Text = DateTime.Now.ToString("dd/MM/yyyy");
            txtToDate.Text = DateTime.Now.ToString("dd/MM/yyyy");
            txtLastWorkingDate.Text = DateTime.Now.ToString("dd/MM/yyyy");
            txtDateOfJoin.Text = DateTime.Now.ToString("dd/MM/yyyy");
            SetDate();


            // Both spinners start with placeholder-only adapters. The real choices arrive when
            // LoadLeaveType completes and when a leave type is picked.
            spnLeaveFormat.Adapter = new ArrayAdapter<String>(this,
              Android.Resource.Layout.SimpleSpinnerDropDownItem, ArrSpinner2);
            
            spnLeave.Adapter = new ArrayAdapter<String>(this,
                Android.Resource.Layout.SimpleSpinnerDropDownItem, ArrSpinner);

            spnLeaveFormat.ItemSelected += spnLeaveFormat_ItemSelected;


            // LoadLeaveType attaches the leave spinner's ItemSelected handler only after
            // ListTarget is filled, because that handler indexes ListTarget by position.
            LoadLeaveType();
            btnApplyFeed.Click += BtnApplyFeed_Click;
            btnback.Click += Btnback_Click;
        }

        private void Btnback_Click(object sender, EventArgs e)
        {
            OnBackPressed();
        }

        private void spnLeaveFormat_ItemSelected(object sender, AdapterView.ItemSelectedEventArgs e)
        {
            Spinner spinner = (Spinner)sender;
            // Stores the displayed text, so picking "Select" sets LeaveFormat to "Select", which
            // GetNoOfDays and IsHalfDayApplied treat the same as "Full".
            LeaveFormat = spinner.GetItemAtPosition(e.Position).ToString();
        }

        private void BtnApplyFeed_Click(object sender, EventArgs e)
        {
           
            SaveLeaveApply();
        }

        /// <summary>
        /// Because this is async void, exceptions cannot reach the click handler, so the catch
        /// block is the only place where a conversion or service failure is reported.
        /// </summary>
        private async void SaveLeaveApply()
        {
            try
            {

                var leaveApply = new EmployeeHttpService();
                Leave leave = new Leave();
                leave.txtFromDate = txtFromDate.Text;
                leave.txtToDate = txtToDate.Text;
                // If no EmployeeId was stored, the empty default makes Convert.ToInt32 throw a
                // FormatException, and the catch block shows its message in the dialog.
                leave.EmployeeId = Convert.ToInt32(EmployeeId);
                leave.txtLastWorkingDate = txtLastWorkingDate.Text;
                leave.txtDateOfJoin = txtDateOfJoin.Text;
                leave.Purpose = txtPurpose.Text;
               
                // Derived from the LeaveTypeId and LeaveFormat left by the two spinners at the
                // moment of the click.
                leave.IsHalfDayApplied = IsHalfDayApplied();
                leave.LeaveFormat = LeaveFormat;

                // Each checkbox state is copied to the matching flag on the Leave.
                if (IsAdjustment.Checked)
                {
                    leave.IsAdjustment = true;
                }
                else
                {
                    leave.IsAdjustment = false;
                }
                if (isClassAdjusted.Checked)
                {
                    leave.isClassAdjusted = true;
                }
                else
                {
                    leave.isClassAdjusted = false;
                }
                if (isExamDutyDuringLeave.Checked)
                {
                    leave.isExamDutyDuringLeave = true;
                }
                else
                {
                    leave.isExamDutyDuringLeave = false;
                }

                leave.LeaveTypeId = LeaveTypeId;
                // A non-null reply is shown in the dialog as it is; a null reply gets a fixed
                // placeholder message instead.
                var leaveApp = await leaveApply.SaveLeaveApplyAsync(leave);
                if (leaveApp != null)
                {
                    DialogHelper.ShowDialogAlert("Message", leaveApp, this);
                }
                else
                {
                    DialogHelper.ShowDialogAlert("Message", "Under Working.......", this);
                }
            }
            catch (Exception ex)
            {
                DialogHelper.ShowDialogAlert("Message", ex.Message, this);
                ProgressDialog.Hide();


            }
            finally
            {
                ProgressDialog.Hide();
            }


        }




        /// <summary>
        /// Registers one click handler per date field. Each handler opens a DatePickerDialog on
        /// today's date and writes the picked date back as dd/MM/yyyy text.
        /// </summary>
        private void SetDate()
        {
            txtFromDate.Click += (object sender, EventArgs e) => {

                _selectedFromDate = DateTime.Now;
                // DatePickerDialog takes a zero-based month, hence Month - 1; for a March date it
                // receives 2.
                new DatePickerDialog(this, (senderTime, eTime) =>
                {
                    _selectedFromDate = eTime.Date;
                    txtFromDate.Text = eTime.Date.ToString("dd/MM/yyyy");

                }, _selectedFromDate.Year, _selectedFromDate.Month - 1, _selectedFromDate.Day).Show();

            };
            txtToDate.Click += (object sender, EventArgs e) => {

                _selectedToDate = DateTime.Now;
                new DatePickerDialog(this, (senderTime, eTime) =>
                {
                    _selectedToDate = eTime.Date;
                    txtToDate.Text = eTime.Date.ToString("dd/MM/yyyy");

                }, _selectedToDate.Year, _selectedToDate.Month - 1, _selectedToDate.Day).Show();

            };
            txtLastWorkingDate.Click += (object sender, EventArgs e) => {

                _selectedLastWorkingDate = DateTime.Now;
                new DatePickerDialog(this, (senderTime, eTime) =>
                {
                    _selectedLastWorkingDate = eTime.Date;
                    txtLastWorkingDate.Text = eTime.Date.ToString("dd/MM/yyyy");

                }, _selectedLastWorkingDate.Year, _selectedLastWorkingDate.Month - 1, _selectedLastWorkingDate.Day).Show();


            };
            txtDateOfJoin.Click += (object sender, EventArgs e) => {

                _selectedDateOfJoin = DateTime.Now;
                new DatePickerDialog(this, (senderTime, eTime) =>
                {
                    _selectedDateOfJoin = eTime.Date;
                    txtDateOfJoin.Text = eTime.Date.ToString("dd/MM/yyyy");

                }, _selectedDateOfJoin.Year, _selectedDateOfJoin.Month - 1, _selectedDateOfJoin.Day).Show();


            };

        }


        /// <summary>
        /// Fetches the employee's leave types and turns them into the leave spinner's choices. A
        /// null list shows an error and leaves the placeholder adapter in place with no selection
        /// handler attached.
        /// </summary>
        private async void LoadLeaveType()
        {
            try
            {
                var addTarget = new VallaVik.HttpResponce.EmployeeHttpService();
                ListTarget = await addTarget.LoadLeaveTypeAsync(Convert.ToInt32(EmployeeId));
                if (ListTarget != null)
                {




                    // The "SELECT" entry (id 0) goes at index 0 so that spinner position i maps
                    // directly to ListTarget[i] in spnLeave_ItemSelected.
                    ListTarget.Insert(0, new LeaveStockModel() { LeaveTypeId = 0, LeaveTypeName = "SELECT" });
                    // The spinner text comes from the same list that the handler indexes, so names
                    // and ids stay aligned position for position.
                    ArrSpinner = ListTarget.Select(x => x.LeaveTypeName).ToArray();
                    spnLeave.ItemSelected += spnLeave_ItemSelected;
                    var adapter = new ArrayAdapter<String>(this,
                    Android.Resource.Layout.SimpleSpinnerDropDownItem, ArrSpinner);
                    spnLeave.Adapter = adapter;
                    ProgressDialog.Hide();

                }
                else
                {
                    DialogHelper.ShowDialogAlert("Message", "Something is Wrong. Try Again!", this);
                }

            }
            catch (Exception ex)
            {
                DialogHelper.ShowDialogAlert("Message", "Something is Wrong. Try Again!", this);
                ProgressDialog.Hide();
            }
            finally
            {
                ProgressDialog.Hide();
            }
        }

        /// <summary>
        /// Maps the selected position to its LeaveTypeId and rebuilds the format spinner, with
        /// Half/Full choices for type 1 and the placeholder-only list otherwise. Replacing the
        /// adapter replaces the format items, and LeaveFormat changes only when that spinner
        /// reports a selection.
        /// </summary>
        private void spnLeave_ItemSelected(object sender, AdapterView.ItemSelectedEventArgs e)
        {

            Spinner spinner = (Spinner)sender;
            LeaveTypeId = Convert.ToInt32(ListTarget[e.Position].LeaveTypeId);
            if (LeaveTypeId == 1)
            {
                var adapterLeaveFormat = new ArrayAdapter<String>(this,
                    Android.Resource.Layout.SimpleSpinnerDropDownItem, ArrLeaveFormat);
                spnLeaveFormat.Adapter = adapterLeaveFormat;
            }
            else
            {
                var adapterLeaveFormat = new ArrayAdapter<String>(this,
                 Android.Resource.Layout.SimpleSpinnerDropDownItem, ArrSpinner2);
                spnLeaveFormat.Adapter = adapterLeaveFormat;
            }
        }

        /// <summary>
        /// Loads the stock balances into leaveStocks. It is the only loader here that calls Show on
        /// the dialog, and both branches and the finally block hide it.
        /// </summary>
        private async void BindMyLeaves()
        {
            try
            {
                ProgressDialog.Show();
                var stock = new EmployeeHttpService();
                leaveStocks = await stock.LoadStockBalanceDataTableAsync(Convert.ToInt32(EmployeeId));
                if (leaveStocks != null)
                {

                    ProgressDialog.Hide();
                   
                }
                else
                {
                    ProgressDialog.Hide();
                }

            }
            catch (Exception e)
            {
                DialogHelper.ShowDialogAlert("Message", "Something is Wrong. Try Again!", this);
                ProgressDialog.Hide();

            }
            finally
            {
                ProgressDialog.Hide();
            }
        }

        /// <summary>
        /// Returns false only when leaveStocks has a row for the current LeaveTypeId and the
        /// requested days exceed its LeaveBalance; with no matching row it returns true. For
        /// example, a balance of 2 and a three-day range give false.
        /// </summary>
        protected bool HasStockBalance()
        {
            DataView dv = new DataView(leaveStocks);
            // The filter text is the column name plus a numeric literal, such as "LeaveTypeId=3";
            // when several rows match, only the first row's balance is compared.
            dv.RowFilter = "LeaveTypeId=" + LeaveTypeId.ToString();
            if (dv.ToTable().Rows.Count > 0)
            {
                if (GetNoOfDays() > Convert.ToDecimal(dv.ToTable().Rows[0]["LeaveBalance"].ToString()))
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }
            return true;
        }

        /// <summary>
        /// Counts calendar days inclusively as the TotalDays difference plus one. For type 1 with
        /// "Half" the count is halved, so a three-day range gives (2 + 1) / 2 = 1.5, and every
        /// other case gives 3. A To date one day before From gives 0.
        /// </summary>
        protected decimal GetNoOfDays()
        {
            decimal noOfDays = 0;
            string[] formats = { "dd/MM/yyyy" };
            DateTime leaveStartDate = DateTime.ParseExact(txtFromDate.Text.Trim(), formats,
                            new CultureInfo("en-US"), DateTimeStyles.None);
            DateTime leaveEndDate = DateTime.ParseExact(txtToDate.Text.Trim(), formats,
                            new CultureInfo("en-US"), DateTimeStyles.None);
            if (LeaveTypeId == 1)
            {
                if (LeaveFormat == "Half")
                {
                    noOfDays = (decimal.Parse(leaveEndDate.Subtract(leaveStartDate).TotalDays.ToString()) + 1) / 2;

                }
                else
                {
                    noOfDays = decimal.Parse(leaveEndDate.Subtract(leaveStartDate).TotalDays.ToString()) + 1;
                }

            }
            else
            {
                noOfDays = decimal.Parse(leaveEndDate.Subtract(leaveStartDate).TotalDays.ToString()) + 1;
            }
            return noOfDays;
        }
        /// <summary>
        /// Returns true or false only for leave type 1, depending on whether "Half" was chosen.
        /// Every other type, including 0, returns null, so the Leave carries no half-day answer for
        /// those types.
        /// </summary>
        private bool? IsHalfDayApplied()
        {
            if (LeaveTypeId == 1)
            {
                if (LeaveFormat == "Half")
                {
                    return true;
                }
                else
                {
                    return false;
                }

            }
            else
            {
                return null;
            }
        }
    }
}
