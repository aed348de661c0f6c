/*
 * Shows a class report for one faculty member: the attendance rows for a subject, session, year
 * and semester within a date range. OnCreate copies these values from the Intent into a
 * StudentAttendanceListModel, fixing Paper at 0. LoadList posts the model through
 * EmployeeHttpService.AppStudentAttendance_FacultyWiseClassReport and binds the resulting list to
 * the ListView.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.OS;
using Android.Runtime;
using Android.Widget;
using VallaVik.Adapter;
using VallaVik.HttpResponce;
using VallaVik.Model;

namespace VallaVik.Activities
{
    [Activity(Label = "Faculty_ClassReportActivity")]
    public class Faculty_ClassReportActivity : Activity
    {
        private List<StudentAttendanceListModel> ListTarget;
        /// <summary>
        /// The request model, filled once in OnCreate and reused as it is by LoadList.
        /// </summary>
        StudentAttendanceListModel atsummary = new StudentAttendanceListModel();

        int SessionId;
        int yearid;
        int semid;
        int subjectId;
        int EmployeeId;
        DateTime ToDate;
        DateTime FromDate;
        string SubTypeId;
        string StudentCode;

        ProgressDialog _ProgressDialog;

        ListView Class_Header;


        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.facultyclassreport);

            _ProgressDialog = new ProgressDialog(this);
            _ProgressDialog.SetMessage("Please Wait....");
            _ProgressDialog.SetCanceledOnTouchOutside(false);

            Class_Header = FindViewById<ListView>(Resource.Id.Class_Header);

            // A missing int extra becomes 0 and is sent as 0.
            SessionId = Intent.GetIntExtra("SessionId", 0);
            yearid = Intent.GetIntExtra("YearId", 0);
            semid = Intent.GetIntExtra("semid", 0);
            SubTypeId = Intent.GetStringExtra("SubTypeId");
            subjectId = Intent.GetIntExtra("subjectId", 0);
            EmployeeId = Intent.GetIntExtra("EmployeeId", 0);
            // Convert.ToDateTime turns a null string into DateTime.MinValue, and it throws in
            // OnCreate when the text does not parse as a date.
            ToDate = Convert.ToDateTime(Intent.GetStringExtra("ToDate"));
            FromDate = Convert.ToDateTime(Intent.GetStringExtra("FromDate"));
            atsummary.SubjectType = SubTypeId;
            atsummary.SubjectId = subjectId;
            atsummary.YearId = yearid;
            atsummary.EmployeeId = EmployeeId;
            atsummary.SessionId = SessionId;
            atsummary.SemNo = semid;
            atsummary.ToDate = ToDate;
            atsummary.FromDate = FromDate;
            // Every request from this screen uses paper 0.
            atsummary.Paper = 0;
            LoadList();
        }

        private async void LoadList()
        {
            try
            {
                _ProgressDialog.Show();
                var httpService = new EmployeeHttpService();

                // The service returns the list directly.
                var response = await httpService.AppStudentAttendance_FacultyWiseClassReport(atsummary);

                ListTarget = response;
                // A null list shows the no-records alert; an empty list is bound and shows no
                // rows.
                if (ListTarget != null)
                {

                    Class_Header.Adapter = new Faculty_ClassReportAdapter(Application.Context, ListTarget);
                    _ProgressDialog.Hide();

                }
                else
                {
                    _ProgressDialog.Hide();
                    DialogHelper.ShowDialogAlert("Message", "No Class  Records Found!", this);

                }




            }
            catch (Exception ex)
            {
                // Every exception during the request or the binding ends with this message.
                _ProgressDialog.Hide();
                DialogHelper.ShowDialogAlert("Message", "Something is wrong!", this);

            }
            finally
            {
                // Hides the dialog on every path.
                _ProgressDialog.Hide();
            }


        }

    }
}
