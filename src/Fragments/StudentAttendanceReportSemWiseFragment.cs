/*
 * Shows a student's attendance report one semester at a time. OnCreateView reads the student id
 * and current semester from the "Login" preferences and calls BindSemester, which fetches the
 * semester list and fills the spinner with the names. Choosing a semester maps the spinner
 * position to the same index in semobj.semList and calls LoadTarget. LoadTarget fetches that
 * semester's report and fills the totals and the row list.
 */
using Android.OS;
using Android.Views;
using Android.Widget;
using System;
using AndroidX.Fragment.App;
using System.Collections.Generic;
using AndroidX.RecyclerView.Widget;
using VallaVik.Adapter;
using VallaVik.HttpResponce;
using DrateDex.Models;
using Android.App;
using Android.Content;
using Android.Views.InputMethods;
using VallaVik.Model;
using AndroidX.AppCompat.Widget;
using Xamarin.Essentials;
using System.Linq;
using Color = Android.Graphics.Color;

namespace VallaVik.Fragments
{
    public class StudentAttendanceReportSemWiseFragment : FragmentBase
    {
        
        private ListView Attendance_Header;
        private LinearLayout lin_attendancelist;
        private TextView txtTotalclass, txtTotalPresent, txtTotalPercentage;
        private Spinner spnSemester;

        private List<StudentAttendanceListModel> ListTarget;
        private StudentAttendanceListModel report = new StudentAttendanceListModel();
        private SemesterMaster semobj = new SemesterMaster();
        private int SelectedSemId;

        ISharedPreferences SR;
        ISharedPreferences SD;

        private int CurrentSemester;
        private int SessionId;
        private string StudentId;
        private string CurrentYear;
        private string ProgrammeId;
        
            public override void OnCreate(Bundle savedInstanceState)
            {
                base.OnCreate(savedInstanceState);
            }
            public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
            {
                View view = inflater.Inflate(Resource.Layout.student_attendancereport_semwise, container, false);
                Attendance_Header = view.FindViewById<ListView>(Resource.Id.Attendance_Header);
                lin_attendancelist = view.FindViewById<LinearLayout>(Resource.Id.lin_CertificateList);
                txtTotalclass = view.FindViewById<TextView>(Resource.Id.AttendanceReport_TotalClass);
                txtTotalPresent = view.FindViewById<TextView>(Resource.Id.AttendanceReport_TotalPresent);
                txtTotalPercentage = view.FindViewById<TextView>(Resource.Id.AttendanceReport_Type);
                spnSemester = view.FindViewById<Spinner>(Resource.Id.AttendaceReportCR_Semester);

                SR = Android.App.Application.Context.GetSharedPreferences("Login", FileCreationMode.Private);
                StudentId = SR.GetString("StudentId", "");


                CurrentSemester = SR.GetInt("CurrentSemester", 0);
                // Not awaited, so the view is returned while the semester list is still loading.
                BindSemester(CurrentSemester);
            return view;
            }

        private async void BindSemester(int CurrentSemester)
        {

            try
            {
                ContainerActivity.ProgressDialog.Show();
                // semobj is replaced by the response, so a null response makes the semList read
                // below throw, and the catch shows ex.Message.
                semobj = await new StudentHttpService().SemesterGetAllBy_SemId(CurrentSemester);

                if (semobj.semList != null)
                {
                    ContainerActivity.ProgressDialog.Hide();


                    // The spinner items come from semList in order, so spinner position n is
                    // semList[n]; SpnSemester_ItemSelected depends on this.
                    var spinnerItems = semobj.semList.Select(x => x.SemesterName).ToArray();
                    var adapter = new ArrayAdapter<string>(ContainerActivity, Android.Resource.Layout.SimpleSpinnerItem, spinnerItems);
                    // The handler is attached before the adapter is set. Android fires an item
                    // selection for the initial position once the adapter is in place, so the
                    // first semester's report loads without a tap.
                    spnSemester.ItemSelected += SpnSemester_ItemSelected;

                    adapter.SetDropDownViewResource(Android.Resource.Layout.SimpleSpinnerDropDownItem);

                    spnSemester.Adapter = adapter;



                    return;


                }

                else
                {
                    ContainerActivity.ProgressDialog.Hide();

                    semobj.semList = new List<SemesterMaster>();
                    semobj.semList.Insert(0, new SemesterMaster()
                    {
                        SemesterId = 0,
                        SemesterName = "SELECT"
                    });

                }

            }
            catch (Exception ex)
            {
                // Unlike LoadTarget, this path shows the exception's own message.
                DialogHelper.ShowDialogAlert("Error", ex.Message, ContainerActivity);
                ContainerActivity.ProgressDialog.Hide();
            }
            finally
            {
                ContainerActivity.ProgressDialog.Hide();
            }

        }

        private void SpnSemester_ItemSelected(object sender, AdapterView.ItemSelectedEventArgs e)
        {
            var spinner = (Spinner)sender;
            // For example, with three semesters listed, picking the second gives e.Position 1 and
            // loads the report for semList[1].SemesterId.
            SelectedSemId= Convert.ToInt32(semobj.semList[e.Position].SemesterId);
            LoadTarget(SelectedSemId);
        }



        /// <summary>
        /// Hides the result panel first so a previous semester's totals never show while the next
        /// one loads. The panel is shown again only when students comes back non-null.
        /// </summary>
        private async void LoadTarget(int CurrentSemester)
        {
            ContainerActivity.ProgressDialog.Show();
            lin_attendancelist.Visibility = ViewStates.Gone;
            var presentsem = Convert.ToInt32(CurrentSemester);
            try
            {
                // An empty StudentId makes Convert.ToInt32 throw FormatException, which ends in
                // the generic alert with the panel hidden.
                report = await new StudentHttpService().usp_StudentAttendanceReport_SemWise(Convert.ToInt32(StudentId), presentsem);
                if (report.students != null)
                {
                  
                    // The three totals are shown exactly as the response gives them, with no
                    // reformatting.
                    txtTotalclass.Text = report.OverAllTotalClass;
                    txtTotalPresent.Text = report.OverAllTotalPresent;
                    txtTotalPercentage.Text = report.OverAllTotalPercentage;

                    lin_attendancelist.Visibility = ViewStates.Visible;
                    Attendance_Header.Adapter = new StudentAttendanceReportAdapter(Android.App.Application.Context, report.students);
                    ContainerActivity.ProgressDialog.Hide();

                }
                else
                {
                    // A null students list keeps the panel hidden and reports that no record was
                    // found.
                    lin_attendancelist.Visibility = ViewStates.Gone;


                    ContainerActivity.ProgressDialog.Hide();
                    DialogHelper.ShowDialogAlert("Message", "No Attendance Record Found!", ContainerActivity);
                }
            }
            catch (Exception e)
            {
                lin_attendancelist.Visibility = ViewStates.Gone;
                ContainerActivity.ProgressDialog.Hide();
                DialogHelper.ShowDialogAlert("Message", "Something is Wrong. Try Again!", ContainerActivity);
            }
            finally
            {
                ContainerActivity.ProgressDialog.Hide();
            }
        }
    }
}
