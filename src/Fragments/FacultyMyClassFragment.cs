/*
 * Builds a faculty-wise class attendance report for a chosen teacher and date range. OnCreateView
 * reads the signed-in EmployeeId, sets the range to the last year by default and starts
 * BindFaculty, which fills the teacher spinner. The spinner is enabled only for id 1; everyone
 * else is fixed to their own entry. The search button copies the selected teacher and dates into
 * atsummary and calls LoadList, which fetches the report from EmployeeHttpService and binds it to
 * the ListView.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Timers;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Util;
using Android.Views;
using Android.Widget;
using VallaVik.Adapter;
using VallaVik.HttpResponce;
using VallaVik.Model;
using Newtonsoft.Json;
using Java.Lang;

namespace VallaVik.Fragments
{
    /// <summary>
    /// A portion of user interface, or behavior that can be plugged, or reused, into an Activity.
    /// </summary>
    public class FacultyMyClassFragment : FragmentBase
    {
        /// <summary>
        /// Kept index-aligned with the spinner entries, including the "SELECT" row at 0, so a
        /// spinner position indexes straight into it.
        /// </summary>
        private List<EmployeeAll> employees = new List<EmployeeAll>();
        /// <summary>
        /// One request object is reused for every search; Search_Click overwrites each field it
        /// sends.
        /// </summary>
        private StudentAttendanceListModel atsummary = new StudentAttendanceListModel();
        ISharedPreferences SR;
        Button search;

        TextView textToDate, textFromDate;
        Spinner spnTeacher;

        DateTime _selectedToDate,_selectedFromDate;

        int SessionId;
        int EmployeeId;
        string User;
        string UserId;
        private ProgressDialog _ProgressDialog;
        LinearLayout lin_report;
        ListView Class_Header;
        List<StudentAttendanceListModel> ListTarget;

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
        }

        public override Android.Views.View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            View view = inflater.Inflate(Resource.Layout.layout_faculty_myclass_report, container, false);
            spnTeacher = view.FindViewById<Spinner>(Resource.Id.spnTeacher);
            textFromDate = view.FindViewById<TextView>(Resource.Id.textFromDate);
            textToDate = view.FindViewById<TextView>(Resource.Id.textToDate);
            search = view.FindViewById<Button>(Resource.Id.search);
            Class_Header = view.FindViewById<ListView>(Resource.Id.Class_Header);
            lin_report = view.FindViewById<LinearLayout>(Resource.Id.lin_report);
            _ProgressDialog = new ProgressDialog(ContainerActivity);
            _ProgressDialog.SetMessage("Please Wait....");
            _ProgressDialog.SetCanceledOnTouchOutside(false);
            SR = Application.Context.GetSharedPreferences("EmployeeLogin", FileCreationMode.Private);
            UserId = SR.GetString("EmployeeId", "");


            SetFromDateSelectedEvent();
            SetToDateSelectedEvent();
            // A "/" in the format string is replaced by the culture's date separator, so a device
            // using "-" would produce dashes; the Replace turns them back into slashes.
            textFromDate.Text = DateTime.Now.AddYears(-1).ToString("MM/dd/yyyy");
            textFromDate.Text = textFromDate.Text.Replace("-", "/");
            textToDate.Text = DateTime.Now.ToString("MM/dd/yyyy");
            textToDate.Text = textToDate.Text.Replace("-", "/");
            // Today rather than Now, so the default range carries no time of day, like the dates
            // the pickers return.
            _selectedFromDate = DateTime.Today.AddYears(-1);
            _selectedToDate = DateTime.Today;
            if (Convert .ToInt32 (UserId) == 1)
            {
                spnTeacher.Enabled = true;
            }
            else
                spnTeacher.Enabled = false;

            BindFaculty();
            
            search.Click += Search_Click;

            return view;
        }

        private async void BindFaculty()
        {
            try
            {
                employees = await new EmployeeHttpService().GetFacultyAsync();

                if (employees != null)
                {
                    // The placeholder with id 0 keeps spinner positions equal to list indexes;
                    // choosing it makes a search send EmployeeId 0.
                    employees.Insert(0, new EmployeeAll() { EmployeeId = 0, EmployeeName = "SELECT" });

                    string[] employeeNames = employees.Select(x => x.EmployeeName).ToArray();
                    // The handler keeps EmployeeId in step with the spinner, including the
                    // preselection made below for users other than id 1.
                    spnTeacher.ItemSelected += spnTeacher_ItemSelected;
                    var adapter = new ArrayAdapter<string>(ContainerActivity, Android.Resource.Layout.SimpleListItem1, employeeNames);
                    spnTeacher.Adapter = adapter;
                    if (Convert.ToInt32(UserId) != 1)
                    {
                        var signedInEmployee = new EmployeeAll();

                        // Finds the signed-in employee by id. If they are not in the faculty list,
                        // [0] throws and the catch shows the generic alert.
                        signedInEmployee = employees.Where(x => x.EmployeeId == Convert.ToInt32(UserId)).ToList()[0];
                        spnTeacher.SetSelection(employees.IndexOf(signedInEmployee));
                    }
                    ContainerActivity.ProgressDialog.Hide();
                }
                else
                {
                    DialogHelper.ShowDialogAlert("Message", "Something is wrong!", ContainerActivity);
                }
            }
            catch (System.Exception ex)
            {
                ContainerActivity.ProgressDialog.Hide();
                DialogHelper.ShowDialogAlert("Message", "Something is wrong!", ContainerActivity);
            }
            finally { ContainerActivity.ProgressDialog.Hide(); }
        }

        private void spnTeacher_ItemSelected(object sender, AdapterView.ItemSelectedEventArgs e)
        {
            Spinner spinner = (Spinner)sender;
            // e.Position is valid as an index here only because employees and employeeNames share
            // the same order.
            EmployeeId = Convert.ToInt32(employees[e.Position].EmployeeId);
        }

        private async void Search_Click(object sender, EventArgs e)
        {
            // Subject, year, semester and session filters are sent as empty or zero; only the
            // teacher and the date range come from the screen.
            atsummary.SubjectType = "";
            atsummary.SubjectId = 0;
            atsummary.YearId = 0;
            atsummary.SemNo = 0;
            atsummary.EmployeeId = EmployeeId;
            atsummary.SessionId = 0;

            atsummary.ToDate = _selectedToDate;
            atsummary.FromDate = _selectedFromDate;

            // LoadList is async void and not awaited, so this handler returns at once and errors
            // surface only through LoadList's own catch.
            LoadList();
        }

        private async void LoadList()
        {
            try
            {
                _ProgressDialog.Show();
                ListTarget = await new EmployeeHttpService().AppStudentAttendance_FacultyWiseClassReport(atsummary);
                if (ListTarget != null)
                {
                    lin_report.Visibility = ViewStates.Visible;
                    Class_Header.Adapter = new Faculty_ClassReportAdapter(Android.App.Application.Context, ListTarget);
                    _ProgressDialog.Hide();
                }
                else
                {
                    lin_report.Visibility = ViewStates.Gone;
                    _ProgressDialog.Hide();
                    DialogHelper.ShowDialogAlert("Message", "No Class  Records Found!", ContainerActivity);

                }
            }
            catch (System.Exception ex)
            {
                _ProgressDialog.Hide();
                DialogHelper.ShowDialogAlert("Message", "Something is wrong!", ContainerActivity);
            }

            finally { _ProgressDialog.Hide(); }
        }
        private void SetFromDateSelectedEvent()
        {
            textFromDate.Click += (object sender, EventArgs e) =>
            {
                // Each click restarts the picker at the current date instead of the last choice.
                _selectedFromDate = DateTime.Now;
                // DatePickerDialog months run from 0 to 11, while DateTime.Month runs from 1 to
                // 12, hence Month - 1: a March date passes 2.
                new DatePickerDialog(this.ContainerActivity, (senderTime, eDate) =>
                {
                    this._selectedFromDate = eDate.Date;
                 
                    // The picked date gets the same format and separator fix as the default text
                    // in OnCreateView.
                    textFromDate.Text = eDate.Date.ToString("MM/dd/yyyy");
                    textFromDate.Text = textFromDate.Text.Replace("-", "/");
                    
                }, _selectedFromDate.Year, _selectedFromDate.Month - 1, _selectedFromDate.Day).Show();
            };
        }
        private void SetToDateSelectedEvent()
        {
            textToDate.Click += (object sender, EventArgs e) =>
            {
                // Works like the from-date picker: the dialog opens on today, and the chosen date
                // goes to _selectedToDate.
                _selectedToDate = DateTime.Now;
                new DatePickerDialog(this.ContainerActivity, (senderTime, eDate) =>
                {
                    this._selectedToDate = eDate.Date;

                    textToDate.Text = eDate.Date.ToString("MM/dd/yyyy");
                    textToDate.Text = textToDate.Text.Replace("-", "/");

                }, _selectedToDate.Year, _selectedToDate.Month - 1, _selectedToDate.Day).Show();
            };
        }
    }
}
