/*
 * Shows one employee's leave request for review and sends the reviewer's decision back to the
 * server. OnCreate reads the request from the Intent extras and the logged-in user from the
 * EmployeeLogin preferences. It then starts independent async loads for the applicant's details
 * (which then loads leave types), the leave statuses and the applicant's balance table. Spinner
 * handlers keep LeaveTypeId, LeaveStatusId and LeaveFormat in fields that the save path reads
 * later. On apply, the dates are checked, the requested day count is compared with the balance for
 * the chosen type, and a Leave model is posted. All loads share one ProgressDialog, and each one
 * hides it as it ends.
 */
using System;
using Android.App;
using Android.OS;
using Android.Widget;
using VallaVik.Model;
using Android.Content;
using System.Data;
using System.Linq;
using Android.Views;
using System.Collections.Generic;
using static Android.App.DatePickerDialog;
using System.Globalization;
using VallaVik.HttpResponce;

namespace VallaVik.Activities
{
    [Activity(Label = "SingleLeaveRequestActivity")]
    public class SingleLeaveRequestActivity : Activity
    {
        private EditText txtPurpose;
        private EditText txtComment;
        private ISharedPreferences SR, SN;
        /// <summary>
        /// Strings taken from the Intent extras, except two: LeaveFormat follows the format spinner
        /// and is null until its handler first runs, and EmployeeId is the logged-in user's id from
        /// preferences.
        /// </summary>
        private String EmployeeId, LeaveFormat, CreatedOn,  LeaveTypeName, LeaveManager, LeaveStatus, NoOfDays, StartDate, EndDate, Comment, Purpose, IsDirectorApproved;
        Spinner spnLeave, spnLeaveFormat, spnStatus;
        /// <summary>
        /// Replaced by the status names once they load; built from ListTargetStatus in the same
        /// order, so a spinner position maps straight back to a status id.
        /// </summary>
        private string[] ArrSpinner = { "Select" };
        /// <summary>
        /// Replaced by the leave type names once they load, in the same order as ListTarget.
        /// </summary>
        private string[] ArrLeaveType = { "Select" };
        /// <summary>
        /// Single-entry list shown in the format spinner for any leave type other than 1.
        /// </summary>
        private string[] ArrSpinner2 = { "Select" };
        /// <summary>
        /// Entries are compared as exact strings: GetPosition matches the server's LeaveFormat
        /// against them, and GetNoOfDays and IsHalfDayApplied test for "Half".
        /// </summary>
        private string[] ArrLeaveFormat = { "Select", "Half", "Full" };
        /// <summary>
        /// ApplicatorId is the applicant whose details and balances are loaded; LeaveTypeId and
        /// LeaveStatusId follow the spinners and are what the save sends.
        /// </summary>
        private int LeaveTypeId, LeaveStatusId, ApplicatorId, LeaveId;
        /// <summary>
        /// Shown once in LoadEmpBasicInformation; every load hides it in its finally block.
        /// </summary>
        public ProgressDialog ProgressDialog;
        TextView etLeaveApplyDate, txtFromDate, txtToDate, txtLastWorkingDate, txtDateOfJoin;
        TextView FullName, Code, Designation, Department;
        EditText txtClientRemark;
        DateTime _selectedLeaveApplyDate, _selectedFromDate, _selectedToDate, _selectedLastWorkingDate, _selectedDateOfJoin;
        private Button btnApplyFeed, btnback;

        List<LeaveStockModel> ListTarget = new List<LeaveStockModel>();
        List<LeaveStatusModel> ListTargetStatus = new List<LeaveStatusModel>();
        /// <summary>
        /// Balance table from the server, filtered by LeaveTypeId and read through its LeaveBalance
        /// column in HasStockBalance; it starts as an empty table until BindMyLeaves assigns the
        /// reply.
        /// </summary>
        DataTable leaveStocks = new DataTable();
        private CheckBox IsAdjustment, isClassAdjusted, isExamDutyDuringLeave, isPrincipalApproved;
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.singleleaverequest_layout);
            this.ProgressDialog = new ProgressDialog(this);
            this.ProgressDialog.SetMessage("Please Wait....");
            this.ProgressDialog.SetCanceledOnTouchOutside(false);

            // Missing int extras default to 0; missing string extras come back null.
            ApplicatorId = Intent.GetIntExtra("ApplicatorId", 0);
            LeaveId = Intent.GetIntExtra("LeaveId", 0);
            CreatedOn = Intent.GetStringExtra("CreatedOn");
            LeaveTypeName = Intent.GetStringExtra("LeaveTypeName");
            LeaveManager = Intent.GetStringExtra("LeaveManager");
            LeaveStatus = Intent.GetStringExtra("LeaveStatus");
            NoOfDays = Intent.GetStringExtra("NoOfDays");
            StartDate = Intent.GetStringExtra("StartDate");
            EndDate = Intent.GetStringExtra("EndDate");
            Comment = Intent.GetStringExtra("Comment");
            Purpose = Intent.GetStringExtra("Purpose");
            IsDirectorApproved = Intent.GetStringExtra("IsDirectorApproved");
            // The id read here belongs to the logged-in reviewer and is sent as EmployeeId on
            // save, separate from ApplicatorId.
            SR = Android.App.Application.Context.GetSharedPreferences("EmployeeLogin", FileCreationMode.Private);
            EmployeeId = SR.GetString("EmployeeId", "");

            var empRole = SR.GetString("EmpRole", "");
            spnLeave = FindViewById<Spinner>(Resource.Id.spinnerLeaveType);
            etLeaveApplyDate = FindViewById<TextView>(Resource.Id.LeaveApplyDate);
            txtFromDate = FindViewById<TextView>(Resource.Id.txtFromDate);
            txtToDate = FindViewById<TextView>(Resource.Id.txtToDate);
            btnApplyFeed = FindViewById<Button>(Resource.Id.btnApplyFeed);
            spnLeaveFormat = FindViewById<Spinner>(Resource.Id.spinnerLeaveFormat);
            IsAdjustment = FindViewById<CheckBox>(Resource.Id.chkAdjust);
            isClassAdjusted = FindViewById<CheckBox>(Resource.Id.chkClassAdjust);
            isExamDutyDuringLeave = FindViewById<CheckBox>(Resource.Id.chkExam);
            txtPurpose = FindViewById<EditText>(Resource.Id.txtPurpose);
            btnback = FindViewById<Button>(Resource.Id.btnBack);
            spnStatus = FindViewById<Spinner>(Resource.Id.spinnerStatus);
            FullName = FindViewById<TextView>(Resource.Id.FullName);
            Code = FindViewById<TextView>(Resource.Id.Code);
            Designation = FindViewById<TextView>(Resource.Id.Designation);
            Department = FindViewById<TextView>(Resource.Id.Department);
            isPrincipalApproved = FindViewById<CheckBox>(Resource.Id.chkPrincpal);
            txtComment = FindViewById<EditText>(Resource.Id.txtComment);
            // Substring test on the stored role text, so the principal-approval checkbox shows
            // whenever these characters appear anywhere in it.
            if (empRole.Contains("410"))
            {
                isPrincipalApproved.Visibility = ViewStates.Visible;
            }
            else
            {
                isPrincipalApproved.Visibility = ViewStates.Gone;
            }
            btnback.Click += Btnback_Click;
            // Purpose is shown read-only, while Comment stays editable and its edited text is what
            // the save sends.
            txtPurpose.Text = Purpose;
            txtPurpose.Enabled = false;
            txtComment.Text = Comment;
            // None of these calls awaits the others, so their results can arrive in any order;
            // only LoadLeaveType waits, because LoadEmpBasicInformation starts it after its own
            // reply.
            SetDate();
            LoadEmpBasicInformation();
            BindLeaveStatus();
            BindMyLeaves();
            btnApplyFeed.Click += BtnApplyFeed_Click;
        }

        private void Btnback_Click(object sender, EventArgs e)
        {
            OnBackPressed();
        }

        private void BtnApplyFeed_Click(object sender, EventArgs e)
        {
            SaveLeaveDirectorApprove();
        }

        /// <summary>
        /// Requires both date texts to be filled, checks the requested days against the balance,
        /// then copies every form value into a Leave model and posts it. When HasStockBalance
        /// returns false, the method ends without showing any message.
        /// </summary>
        private async void SaveLeaveDirectorApprove()
        {
            if (txtFromDate.Text == "")
            {
                DialogHelper.ShowDialogAlert("Message", "Please Enter From Date", this);
                return;
            }
            else if (txtToDate.Text == "")
            {
                DialogHelper.ShowDialogAlert("Message", "Please Enter To Date", this);
                return;
            }
            if (HasStockBalance())
            {
                var model = new VallaVik.Model.Leave();
                model.LeaveId = LeaveId;
                // Sends the logged-in reviewer's id rather than ApplicatorId.
                model.EmployeeId = Convert.ToInt32(EmployeeId);
                model.LeaveTypeId = LeaveTypeId;
                model.txtFromDate = txtFromDate.Text;
                model.txtToDate = txtToDate.Text;
                // Recomputed from the current date texts and format, giving the same value
                // HasStockBalance has just compared.
                model.NoOfDays = GetNoOfDays();
                model.LeaveStatusId = LeaveStatusId;
                model.Purpose = txtPurpose.Text.Trim();
                model.Comment = txtComment.Text.Trim();
                if (isClassAdjusted.Checked == true)
                {
                    model.isClassAdjusted = true;
                }
                else
                {
                    model.isClassAdjusted = false;
                }
                if (isExamDutyDuringLeave.Checked == true)
                {
                    model.isExamDutyDuringLeave = true;
                }
                else
                {
                    model.isExamDutyDuringLeave = false;
                }
                if (IsAdjustment.Checked == true)
                {
                    model.IsAdjustment = true;
                }
                else
                {
                    model.IsAdjustment = false;
                }
                if (isPrincipalApproved.Checked == true)
                {
                    model.isPrincipalApproved = true;
                }
                else
                {
                    model.isPrincipalApproved = false;
                }
                // Null for any type other than 1; see IsHalfDayApplied.
                model.IsHalfDayApplied = IsHalfDayApplied();
                model.Count = 0;
                this.ProgressDialog.Show();
                try
                {
                    var _mainservices = new EmployeeHttpService();
                    // Only the exact string "Success" is checked; any other reply, null included, is
                    // shown as a failure. The finally block hides the dialog whatever the result.
                    var status = await _mainservices.SaveLeaveDirectorApproveAsync(model);
                    if (status == "Success")
                    {
                        this.ProgressDialog.Hide();
                    }
                    else
                    {
                        DialogHelper.ShowDialogAlert("Message", "Something is Wrong. Try Again!", this);
                    }
                }
                catch (Exception ex)
                {
                    DialogHelper.ShowDialogAlert("Message", "Something is Wrong. Try Again!", this);
                    this.ProgressDialog.Hide();
                }
                finally
                {
                    this.ProgressDialog.Hide();
                }
            }
            
        }

        /// <summary>
        /// Gives true or false only for leave type 1, according to whether the format spinner last
        /// reported "Half"; every other type gives null. If the format handler has not run yet,
        /// LeaveFormat is null and type 1 gives false.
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

        /// <summary>
        /// Fetches the applicant's profile for this leave and fills the header and form. It calls
        /// LoadLeaveType only afterwards, because that method preselects the type whose id equals
        /// the LeaveTypeId set here.
        /// </summary>
        private async void LoadEmpBasicInformation()
        {
            Employee objEmployee = new Employee();
            this.ProgressDialog.Show();
            try
            {
                var _mainservices = new EmployeeHttpService();
                objEmployee = await _mainservices.LoadEmpBasicInformation(Convert.ToInt32(ApplicatorId), LeaveId);
                if (objEmployee != null)
                {
                    FullName.Text = objEmployee.FullName;
                    Code.Text = objEmployee.EmpCode;
                    Designation.Text = objEmployee.Designation;
                    Department.Text = objEmployee.Department;
                    LeaveTypeId = objEmployee.LeaveTypeId;
                    // The checkboxes are only ever ticked here and never cleared, so a false flag
                    // keeps the layout's default state.
                    if (objEmployee.IsAdjustment)
                    {
                        IsAdjustment.Checked = true;
                    }
                    if (objEmployee.isClassAdjusted)
                    {
                        isClassAdjusted.Checked = true;
                    }
                    if (objEmployee.isExamDutyDuringLeave)
                    {
                        isExamDutyDuringLeave.Checked = true;
                    }
                    etLeaveApplyDate.Text = objEmployee.CreatedOn;
                    // The dates arrive as strings and are shown unchanged; GetNoOfDays later
                    // parses them as dd/MM/yyyy.
                    txtFromDate.Text = objEmployee.StartDate;
                    txtToDate.Text = objEmployee.EndDate;
                    var adapter1 = new ArrayAdapter<string>(this, Android.Resource.Layout.SimpleSpinnerDropDownItem, ArrLeaveFormat);
                    spnLeaveFormat.Adapter = adapter1;
                    // GetPosition returns -1 when the server's LeaveFormat is not one of Select,
                    // Half or Full.
                    var spinnerPosition1 = adapter1.GetPosition(objEmployee.LeaveFormat);
                    spnLeaveFormat.SetSelection(spinnerPosition1);
                    spnLeaveFormat.ItemSelected += spnLeaveFormat_ItemSelected;
                    LoadLeaveType();
                    
                    this.ProgressDialog.Hide();
                    
                }
            }
            catch (Exception ex)
            {
                this.ProgressDialog.Hide();
            }
            finally
            {
                this.ProgressDialog.Hide();
            }
        }
        /// <summary>
        /// Each tap on a date field opens the picker at today's date, not at the date already in
        /// the field. The chosen date is written back as dd/MM/yyyy, the pattern GetNoOfDays
        /// parses.
        /// </summary>
        private void SetDate()
        {
            txtFromDate.Click += (sender, e) =>
            {

                _selectedFromDate = DateTime.Now;
                DatePickerDialog dialog = new DatePickerDialog(this, (senderTime, eDate) =>
                {
                    _selectedFromDate = eDate.Date;
                    txtFromDate.Text = eDate.Date.ToString("dd/MM/yyyy");
                }, _selectedFromDate.Year, _selectedFromDate.Month - 1, _selectedFromDate.Day);
                dialog.Show();
            };
            txtToDate.Click += (sender, e) =>
            {

                _selectedToDate = DateTime.Now;
                DatePickerDialog dialog = new DatePickerDialog(this, (senderTime, eDate) =>
                {
                    _selectedToDate = eDate.Date;
                    txtToDate.Text = eDate.Date.ToString("dd/MM/yyyy");
                }, _selectedToDate.Year, _selectedToDate.Month - 1, _selectedToDate.Day);
                dialog.Show();
            };
        }
        private void spnLeaveFormat_ItemSelected(object sender, AdapterView.ItemSelectedEventArgs e)
        {
            Spinner spinner = (Spinner)sender;
            // Stores the displayed text, so LeaveFormat holds "Select", "Half" or "Full" from the
            // full list, or "Select" from ArrSpinner2.
            LeaveFormat = spinner.GetItemAtPosition(e.Position).ToString();
        }
        /// <summary>
        /// Loads all leave statuses, fills the status spinner and preselects the entry whose name
        /// equals the LeaveStatus extra.
        /// </summary>
        private async void BindLeaveStatus()
        {
            
            try
            {
                ListTargetStatus = await new EmployeeHttpService().LoadLeaveTypeStatus();
                if (ListTargetStatus != null)
                {
                    ArrSpinner = ListTargetStatus.Select(x => x.LeaveStatus).ToArray();
                    spnStatus.ItemSelected += new EventHandler<AdapterView.ItemSelectedEventArgs>(spnLeaveStatus_ItemSelected);
                    var adapter = new ArrayAdapter<string>(this, Android.Resource.Layout.SimpleSpinnerDropDownItem, ArrSpinner);
                    spnStatus.Adapter = adapter;
                    var spinnerPosition = adapter.GetPosition(LeaveStatus);
                    spnStatus.SetSelection(spinnerPosition);
                    this.ProgressDialog.Hide();
                    
                }

            }
            catch (Exception ex)
            {
                
                this.ProgressDialog.Hide();
            }
            finally
            {
                this.ProgressDialog.Hide();
            }
        }
        private void spnLeaveStatus_ItemSelected(object sender, AdapterView.ItemSelectedEventArgs e)
        {
            Spinner spinner = (Spinner)sender;
            // Positions line up with ListTargetStatus because ArrSpinner was built from it in the
            // same order; for example, position 2 takes the third status's id.
            LeaveStatusId = Convert.ToInt32(ListTargetStatus[e.Position].LeaveStatusId);
        }
        /// <summary>
        /// Loads the leave types available to the applicant and preselects the one matching the
        /// LeaveTypeId from LoadEmpBasicInformation. The adapter holds only names, so the match
        /// goes from id to name to position.
        /// </summary>
        private async void LoadLeaveType()
        {
            
            try
            {
                ListTarget = await new EmployeeHttpService().LoadLeaveTypeAsync(Convert.ToInt32(ApplicatorId));
                if (ListTarget != null)
                {
                    ArrLeaveType = ListTarget.Select(x => x.LeaveTypeName).ToArray();
                    spnLeave.ItemSelected += new EventHandler<AdapterView.ItemSelectedEventArgs>(spnLeaveType_ItemSelected);
                    var adapter = new ArrayAdapter<string>(this, Android.Resource.Layout.SimpleSpinnerDropDownItem, ArrLeaveType);
                    spnLeave.Adapter = adapter;
                    // Find looks up by id and GetPosition then looks up by name, so if two types
                    // share a name the first of them is selected.
                    var spinnerPosition = adapter.GetPosition(ListTarget.Find(x => x.LeaveTypeId == LeaveTypeId).LeaveTypeName);
                    spnLeave.SetSelection(spinnerPosition);
                    this.ProgressDialog.Hide();
                    
                }

            }
            catch (Exception ex)
            {
                
                this.ProgressDialog.Hide();
            }
            finally
            {
                this.ProgressDialog.Hide();
            }
        }
        /// <summary>
        /// Changing the type swaps the format adapter. For type 1 the format already chosen stays
        /// selected; for other types only "Select" is offered, so LeaveFormat becomes "Select" and
        /// counts use full days.
        /// </summary>
        private void spnLeaveType_ItemSelected(object sender, AdapterView.ItemSelectedEventArgs e)
        {
            Spinner spinner = (Spinner)sender;
            // Same index mapping as the status spinner: position i is ListTarget[i].
            LeaveTypeId = Convert.ToInt32(ListTarget[e.Position].LeaveTypeId);
            if (LeaveTypeId == 1)
            {
                var adapter2 = new ArrayAdapter<string>(this, Android.Resource.Layout.SimpleSpinnerDropDownItem, ArrLeaveFormat);
                spnLeaveFormat.Adapter = adapter2;
                spnLeaveFormat.SetSelection(adapter2.GetPosition(LeaveFormat));
            }
            else
            {
                var adapter1 = new ArrayAdapter<string>(this, Android.Resource.Layout.SimpleSpinnerDropDownItem, ArrSpinner2);
                spnLeaveFormat.Adapter = adapter1;
            }
        }
        /// <summary>
        /// Fetches the applicant's balance per leave type for HasStockBalance; only a thrown
        /// exception raises an alert here.
        /// </summary>
        private async void BindMyLeaves()
        {
           
            try
            {
                leaveStocks = await new EmployeeHttpService().LoadStockBalanceDataTableAsync(Convert.ToInt32(ApplicatorId));
                if (leaveStocks != null)
                {
                    this.ProgressDialog.Hide();
                }
            }
            catch (Exception ex)
            {
                DialogHelper.ShowDialogAlert("Message", "Something is Wrong. Try Again!", this);
                this.ProgressDialog.Hide();
            }
            finally
            {
                this.ProgressDialog.Hide();
            }
        }
        /// <summary>
        /// Filters the balance table to the current LeaveTypeId and compares GetNoOfDays with the
        /// first matching row's LeaveBalance; a type with no row counts as having enough. Example:
        /// type 2 with balance 2 and dates 01/03/2024 to 03/03/2024 needs 3 days, so the result is
        /// false; with a balance of 3 it is true.
        /// </summary>
        protected Boolean HasStockBalance()
        {
            DataView view = new DataView(leaveStocks);
            // Builds an expression such as LeaveTypeId=2; the id is an int, so no quoting is
            // needed.
            view.RowFilter = "LeaveTypeId=" + this.LeaveTypeId.ToString() + "";
            if (view.ToTable().Rows.Count > 0)
            {
                // The balance passes through a string to Convert.ToDecimal, so the column must
                // hold a number readable in the current culture.
                if (GetNoOfDays() > Convert.ToDecimal(view.ToTable().Rows[0]["LeaveBalance"].ToString()))
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }
            else
            {
                return true;
            }
        }
        /// <summary>
        /// Counts calendar days from the two date fields, both ends included and weekends not
        /// excluded, and halves the count only for type 1 with format Half. Example: 01/03/2024 to
        /// 04/03/2024 are 3 days apart, giving 4 days, or 2 for a half-day type 1; the same date
        /// twice gives 1, or 0.5.
        /// </summary>
        protected decimal GetNoOfDays()
        {
            decimal count = 0;
            String[] formats = { "dd/MM/yyyy" }; 
            String fromDateText = txtFromDate.Text.Trim(); 
            String toDateText = txtToDate.Text.Trim(); 
            // Throws a FormatException for an empty or differently formatted date. Callers do not
            // catch it; SaveLeaveDirectorApprove asks for an empty date before calling.
            DateTime leaveStartDate = DateTime.ParseExact(fromDateText, formats, new CultureInfo("en-US"), DateTimeStyles.None); 
            DateTime leaveEndDate = DateTime.ParseExact(toDateText, formats, new CultureInfo("en-US"), DateTimeStyles.None);
            if (LeaveTypeId == 1)
            {
                if (LeaveFormat == "Half")
                {
                    // TotalDays is a double; it is turned into a string and parsed back as a
                    // decimal before the end day is added.
                    count = (decimal.Parse(leaveEndDate.Subtract(leaveStartDate).TotalDays.ToString()) + 1) / 2;
                }
                else
                {
                    count = decimal.Parse(leaveEndDate.Subtract(leaveStartDate).TotalDays.ToString()) + 1;

                }

            }
            else
            {

                count = decimal.Parse(leaveEndDate.Subtract(leaveStartDate).TotalDays.ToString()) + 1;
            }

            return count;
        }
    }
}
