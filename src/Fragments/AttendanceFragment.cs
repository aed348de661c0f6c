/*
 * Lets a student pick a day and shows that day's attendance in a list. OnCreateView finds the
 * views, defaults AttendanceDate to today and reads StudentId from the "Login" shared preferences.
 * Tapping the date label or its layout opens DatePickerDialogFragment with this fragment as
 * listener, and OnDateSet stores the chosen day. The search button then calls LoadAttendance,
 * which sends StudentId and AttendanceDate to StudentHttpService and binds the result to the list
 * through AttendenceAdapter.
 */
using Android.OS;
using Android.Views;
using Android.Widget;
using AndroidX.Fragment.App;
using VallaVik.Adapter;
using VallaVik.HttpResponce;
using VallaVik.Model;
using Java.Lang;
using Android.Content;
using System.Collections.Generic;
using System;
using Android.App;

namespace VallaVik.Fragments
{
    public class AttendanceFragment : FragmentBase, DatePickerDialog.IOnDateSetListener
    {
        TextView fromDate;
        Button search;
        DateTime _selectedStartDate;
        DateTime date;
        LinearLayout _layoutDatePickerAttendance;
        ListView _listViewTarget;
       
        ISharedPreferences SR;
        string StudentId;
        /// <summary>
        /// Request date as a yyyy-MM-dd string; LoadAttendance reads only this, never the label
        /// text.
        /// </summary>
        string AttendanceDate;
        


        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
        }
        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            View root = inflater.Inflate(Resource.Layout.activity_attendance, container, false);

             fromDate = root.FindViewById<TextView>(Resource.Id.txtfromDate);
             search = root.FindViewById<Button>(Resource.Id.search);
            _layoutDatePickerAttendance = root.FindViewById<LinearLayout>(Resource.Id.layoutDatePickerAttendance);
            _listViewTarget = root.FindViewById<ListView>(Resource.Id.listViewTarget);


            _layoutDatePickerAttendance.Click += _layoutDatePickerAttendance_Click;
            fromDate.Click += fromDate_Click;
            // Until a date is picked, the label and the request both use today's date.
            fromDate.Text = "Date: " + DateTime.Now.ToString("dd-MM-yyyy");
            AttendanceDate = DateTime.Now.ToString("yyyy-MM-dd");

            search.Click += Search_Click;

            SR = Application.Context.GetSharedPreferences("Login", FileCreationMode.Private);
            // A missing key gives an empty string, which makes Convert.ToInt32 in LoadAttendance
            // throw, so the generic error alert is shown.
            StudentId = SR.GetString("StudentId", "");

            return root;
        }

        private void Search_Click(object sender,EventArgs e)
        {
            // Blocks the request only when the label text equals the placeholder; any other text
            // runs the search with the current AttendanceDate.
            if (fromDate.Text == "Enter Date")
            {
                DialogHelper.ShowDialogAlert("Error", "Please Enter a Date", ContainerActivity);
                return;
            }

           

            LoadAttendance();
        }

        private void _layoutDatePickerAttendance_Click(object sender, EventArgs e)
        {
            // Both click targets open the picker at today's date, not at the last chosen day.
            DatePickerDialogFragment frag = new DatePickerDialogFragment(this.Activity, DateTime.Now, this);
            frag.Show(this.FragmentManager, null);
        }

        private void fromDate_Click(object sender, EventArgs e)
        {
            DatePickerDialogFragment frag = new DatePickerDialogFragment(this.Activity, DateTime.Now, this);
            frag.Show(this.FragmentManager, null);
        }

        public void OnDateSet(DatePicker view, int year, int month, int dayOfMonth)
        {
            // DatePicker months are zero-based, so picker month 0 becomes DateTime month 1. The
            // label switches to the year-first format the request string uses.
            date = new DateTime(year, month + 1,dayOfMonth) ;
            fromDate.Text = "Date: " + date.ToString("yyyy-MM-dd");

            AttendanceDate = date.ToString("yyyy-MM-dd");
        }


        /// <summary>
        /// async void, so exceptions never reach Search_Click and are handled only by the catch
        /// below. A null list shows "No Data Found"; an empty non-null list is bound and shows no
        /// rows.
        /// </summary>
        private async void LoadAttendance()
        {
            try
            {

                StudentHttpService services = new StudentHttpService();
                List<StudentAttendance> StudentList = new List<StudentAttendance>();

                StudentList = await services.GetAttendancelistAsync(Convert.ToInt32(StudentId),AttendanceDate);

                if (StudentList != null)
                {
                    _listViewTarget.Adapter = new AttendenceAdapter(Application.Context, StudentList);
                    return;
                }
                DialogHelper.ShowDialogAlert("Error", "No Data Found", ContainerActivity);
                

            }
            catch (System.Exception ex)
            {
                DialogHelper.ShowDialogAlert("Error", "Some error occured . Please try again!", ContainerActivity);
            }
        }


        
    }

    /// <summary>
    /// Holds its context, date and listener in fields set by the constructor. A dialog rebuilt by
    /// the system through the parameterless constructor uses its activity and its target fragment.
    /// </summary>
    public class DatePickerDialogFragment : Android.App.DialogFragment
    {
        #region Constructor

        public DatePickerDialogFragment()
        {
        }

        public DatePickerDialogFragment(
            Context context,
            DateTime date,
            DatePickerDialog.IOnDateSetListener listener)
        {
            _context = context;
            _date = date;
            _listener = listener;
            // Registers the listener as target only when it is an Android.App.Fragment; otherwise
            // the cast passes null.
            SetTargetFragment(listener as Android.App.Fragment, 0);
        }

        #endregion Constructor

        #region Overriden Methods

        /// <summary>
        /// Constructor fields win over the activity and target fragment. DatePickerDialog takes a
        /// zero-based month, so _date.Month 1 is passed as 0, matching the +1 in OnDateSet.
        /// </summary>
        public override Dialog OnCreateDialog(Bundle savedState)
        {
            var datePickerDialog = new DatePickerDialog(
                _context ?? Activity,
                _listener ?? TargetFragment as DatePickerDialog.IOnDateSetListener,
                _date.Year,
                _date.Month - 1,
                _date.Day);

            return datePickerDialog;
        }

        #endregion Overriden Methods

        #region Private Fields

        private readonly Context _context;
        /// <summary>
        /// Keeps DateTime's default value when the parameterless constructor is used.
        /// </summary>
        private DateTime _date;
        private readonly DatePickerDialog.IOnDateSetListener _listener;

        #endregion Private Fields
    }





}
