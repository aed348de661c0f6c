/*
 * Shows a table of per-student attendance totals for one subject. OnCreate copies the session,
 * year, semester, subject type, subject id and student code from the intent into atsummary.
 * LoadList sends that model to EmployeeHttpService and binds the returned rows, led by a header
 * row, to the RecyclerView.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.OS;
using Android.Runtime;
using AndroidX.RecyclerView.Widget;
using VallaVik.Adapter;
using VallaVik.HttpResponce;
using VallaVik.Model;


namespace VallaVik.Activities
{
    [Activity(Label = "AttendanceSeenByFacultyActivity")]
    public class AttendanceSeenByFacultyActivity : Activity
    {
        RecyclerView recyclerViewMovieList;
        ProgressDialog _ProgressDialog;
        RecyclerView recyclerView_Student;
        RecyclerView.LayoutManager mLayoutManager;
        List<StudentAttendanceListModel> ListTarget;
        AttendanceReportSeenFacultyAdapter mAdapter;
        /// <summary>
        /// The request model sent by LoadList, filled once in OnCreate.
        /// </summary>
        StudentAttendanceListModel atsummary = new StudentAttendanceListModel();
        int SessionId, yearid, semid, subjectId;
        string SubTypeId;
        string  StudentCode;
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.activity_attendance_seen_by_faculty);
            _ProgressDialog = new ProgressDialog(this);
            _ProgressDialog.SetMessage("Please Wait....");
            _ProgressDialog.SetCanceledOnTouchOutside(false);

            recyclerViewMovieList = FindViewById<RecyclerView>(Resource.Id.recyclerViewMovieList);

            // Callers must use these exact keys, including "YearId", "semid" and "subjectId"; a
            // missing integer extra becomes 0.
            SessionId = Intent.GetIntExtra("SessionId",0);
            yearid = Intent.GetIntExtra("YearId", 0);
            semid = Intent.GetIntExtra("semid", 0);
            SubTypeId = Intent.GetStringExtra("SubTypeId");
            subjectId = Intent.GetIntExtra("subjectId", 0);
            StudentCode= Intent.GetStringExtra("StudentCode");

            atsummary.SubjectType = SubTypeId;
            atsummary.SubjectId = subjectId;
            atsummary.YearId = yearid;
            atsummary.StudentCode = StudentCode;
            atsummary.SessionId = SessionId;
            atsummary.SemNo = semid;


            LoadList();

        }

        /// <summary>
        /// On a null result this shows a message instead of a list, and the finally block hides the
        /// dialog whatever happens.
        /// </summary>
        private async void LoadList()
        {
            try
            {
                _ProgressDialog.Show();
                var attRep = new EmployeeHttpService();

                ListTarget = await attRep.StudentAttendanceReport(atsummary);
                if (ListTarget != null)
                {
                    _ProgressDialog.Hide();
                    // Inserts a row whose fields hold the column titles at position 0, so the
                    // adapter draws it as the table header above the student rows.
                    ListTarget.Insert(0, new StudentAttendanceListModel() { StudentName = "Student Name", StudentCode = "Student Code", TotalClass = "Total Class", TotalPresent = "Total Present", TotalPercentage = "Total Percentage" });
                    // The RecyclerView needs a layout manager before it can lay out any rows.
                    mLayoutManager = new LinearLayoutManager(this);
                    recyclerViewMovieList.SetLayoutManager(mLayoutManager);
                    mAdapter = new AttendanceReportSeenFacultyAdapter(this, ListTarget);
                    recyclerViewMovieList.SetAdapter(mAdapter);
                }
                else
                {
                    _ProgressDialog.Hide();
                    DialogHelper.ShowDialogAlert("Message", "No Attendance Records Found!", this);


                }


            }
            catch (Exception e)
            {
                _ProgressDialog.Hide();
                DialogHelper.ShowDialogAlert("Message", "Something is wrong!", this);

            }
            finally
            {
                _ProgressDialog.Hide();
            }
        }
    }

}
