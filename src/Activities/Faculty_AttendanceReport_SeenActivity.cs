/*
 * Shows the attendance records of one student for one subject, session, year and semester.
 * OnCreate copies these identifiers from the Intent into a StudentAttendanceListModel that serves
 * as the query. LoadList then posts the query through EmployeeHttpService.StudentAttendanceReport
 * and binds the returned list to the ListView.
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
    [Activity(Label = "Faculty_AttendanceReport_SeenActivity")]
    public class Faculty_AttendanceReport_SeenActivity : Activity
    {

        private List<StudentAttendanceListModel> ListTarget;
        /// <summary>
        /// The query object; it is filled once in OnCreate and sent unchanged.
        /// </summary>
        StudentAttendanceListModel atsummary = new StudentAttendanceListModel();

        int SessionId;
        int yearid;
        int semid;
        int subjectId;
        string SubTypeId;
        string StudentCode;

        ProgressDialog _ProgressDialog;

        ListView Attendance_Header;


        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.facultyattendancelistwise);

            _ProgressDialog = new ProgressDialog(this);
            _ProgressDialog.SetMessage("Please Wait....");
            _ProgressDialog.SetCanceledOnTouchOutside(false);

            Attendance_Header = FindViewById<ListView>(Resource.Id.Attendance_Header);

            // A missing int extra becomes 0 and is sent as 0.
            SessionId = Intent.GetIntExtra("SessionId", 0);
            yearid = Intent.GetIntExtra("YearId", 0);
            semid = Intent.GetIntExtra("semid", 0);
            // String extras are null when absent and are passed on as they are.
            SubTypeId = Intent.GetStringExtra("SubTypeId");
            subjectId = Intent.GetIntExtra("subjectId", 0);
            StudentCode = Intent.GetStringExtra("StudentCode");
            // The SubTypeId extra fills the model's SubjectType field.
            atsummary.SubjectType = SubTypeId;
            atsummary.SubjectId = subjectId;
            atsummary.YearId = yearid;
            atsummary.StudentCode = StudentCode;
            atsummary.SessionId = SessionId;
            atsummary.SemNo = semid;

            // Called once, after the query is complete, so the request never sees a partly filled
            // model.
            LoadList();
        }

        private async void LoadList()
        {
            try
            {
                _ProgressDialog.Show();
                var httpService = new EmployeeHttpService();

                // The service returns the list itself, not a wrapper object.
                var response = await httpService.StudentAttendanceReport(atsummary);

                ListTarget = response;
                // A null list gives the no-records alert; an empty list is bound and shows no
                // rows.
                if (ListTarget != null)
                {
                    
                    Attendance_Header.Adapter = new Faculty_StudentAttendanceAdapter(Application.Context, ListTarget);
                    _ProgressDialog.Hide();

                }
                else
                {
                    _ProgressDialog.Hide();
                    DialogHelper.ShowDialogAlert("Message", "No Attendance Records Found!", this);

                }




            }
            catch (Exception ex)
            {
                // Any failure in the request or in binding shows one generic message.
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
