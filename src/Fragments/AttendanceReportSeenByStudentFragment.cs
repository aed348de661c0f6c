/*
 * Shows the logged-in student's subject-wise attendance summary with overall totals. OnCreateView
 * reads the student, session, semester and year values from the "Login" shared preferences, shows
 * the container's progress dialog and starts LoadTarget without awaiting it. LoadTarget passes
 * those values to StudentHttpService, writes the overall class, present and percentage strings
 * into the three totals views and binds report.students to the list through
 * StudentAttendanceReportAdapter. The progress dialog is hidden on every completion path.
 */
using Android.OS;
using Android.Views;
using Android.Widget;
using VallaVik.HttpResponce;
using VallaVik.Model;
using Java.Lang;
using AndroidX.Fragment.App;
using Android.Content;
using VallaVik.Adapter;
using System.Collections.Generic;
using System;
using Android.App;

namespace VallaVik.Fragments
{
    public class AttendanceReportSeenByStudentFragment : FragmentBase
    {
        ListView Attendance_Header;
        LinearLayout lin_attendancelist;
        TextView txtTotalclass;
        TextView txtTotalPresent;
        TextView txtTotalPercentage;

        List<StudentAttendanceListModel> ListTarget;
        ISharedPreferences SR;
        /// <summary>
        /// Replaced by the awaited service result in LoadTarget before anything reads it.
        /// </summary>
        StudentAttendanceListModel report = new StudentAttendanceListModel();

        ISharedPreferences SD;

        int CurrentSemester;
        int SessionId;
        string StudentId;
        string CurrentYear;
        string ProgrammeId;

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
        }
        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            View root = inflater.Inflate(Resource.Layout.AttendanceReportSeenByStudent, container, false);
            Attendance_Header = root.FindViewById<ListView>(Resource.Id.Attendance_Header);
            lin_attendancelist = root.FindViewById<LinearLayout>(Resource.Id.lin_attendancelist);
            txtTotalclass = root.FindViewById<TextView>(Resource.Id.txtTotalclass);
            txtTotalPresent = root.FindViewById<TextView>(Resource.Id.txtTotalPresent);
            txtTotalPercentage = root.FindViewById<TextView>(Resource.Id.txtTotalPercentage);
            SR = Application.Context.GetSharedPreferences("Login", FileCreationMode.Private);

            // Missing string keys default to empty strings, which make Convert.ToInt32 in
            // LoadTarget throw into the catch and its error alert; missing int keys default to 0
            // and are sent as they are.
            StudentId = SR.GetString("StudentId", "");
            
            SessionId = SR.GetInt("SessionId", 0);
            CurrentSemester = SR.GetInt("CurrentSemester", 0);
            CurrentYear = SR.GetString("CurrentYear", "");
            ProgrammeId = SR.GetString("ProgrammeId", "");


            // Shown before the request starts; LoadTarget hides it in its success, empty and catch
            // paths.
            ContainerActivity.ProgressDialog.Show();
            // Not awaited, so OnCreateView returns the view at once and the request fills the
            // already-found views when it completes.
            LoadTarget();
            return root;
        }

        private async void LoadTarget()
        {
            // CurrentSemester is already an int, so this conversion returns it unchanged.
            int currsem = Convert.ToInt32(CurrentSemester);
            try
            {
                report = await new StudentHttpService()
                    .usp_StudentAttendance_SubjectWiseSummaryReport(
                    Convert.ToInt32(StudentId),
                     SessionId,
                    Convert.ToInt32(CurrentYear),
                    currsem);


                // report is dereferenced without a null check. A null report throws and is handled
                // by the catch, which shows the error alert.
                if (report.students != null)
                {
                    txtTotalclass.Text = report.OverAllTotalClass;
                    txtTotalPresent.Text = report.OverAllTotalPresent;
                    txtTotalPercentage.Text = report.OverAllTotalPercentage;
                    lin_attendancelist.Visibility = ViewStates.Visible;
                    Attendance_Header.Adapter = new StudentAttendanceReportAdapter(Application.Context, report.students);
                    ContainerActivity.ProgressDialog.Hide();
                    return;

                }
                // A null students list hides the list area and shows a message. The catch path
                // hides the list and shows the error alert.
                lin_attendancelist.Visibility = ViewStates.Gone;
                ContainerActivity.ProgressDialog.Hide();
                DialogHelper.ShowDialogAlert("Message", "No Attendance Record Found!", ContainerActivity);
                return;
            }
            catch (System.Exception ex)
            {
                lin_attendancelist.Visibility = ViewStates.Gone;
                ContainerActivity.ProgressDialog.Hide();
                DialogHelper.ShowDialogAlert("Error", "Some error occured . Please try again!", ContainerActivity);
                return;
            }
            finally
            {
                // finally also runs after every return above, including when the catch block
                // itself throws, so the dialog is hidden in that case too.
                ContainerActivity.ProgressDialog.Hide();
            }
        }
    }



        
    
}
