/*
 * Fetches the student's exam list from the student HTTP service and shows it through
 * StudentMarkSheetAdapter. OnCreateView shows the activity's progress dialog and starts the load
 * without awaiting it, so the list fills in after the view is returned. Every path through the
 * load hides the dialog again.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using VallaVik.Adapter;
using VallaVik.HttpResponce;
using VallaVik.Model;
using System;
using System.Text;

namespace VallaVik.Fragments
{
    public class StudentMarksheetFragment : FragmentBase
    {
        ListView list_markssheet;
        ISharedPreferences SR;
        string StudentId;

        ExamNameModel report = new ExamNameModel();

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
        }
        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var view = inflater.Inflate(Resource.Layout.fragment_studentmarksheet, container, false);
            list_markssheet = view.FindViewById<ListView>(Resource.Id.listView_marksStudent);
            SR = Application.Context.GetSharedPreferences("Login", FileCreationMode.Private);
            StudentId = SR.GetString("StudentId", "");

            ContainerActivity.ProgressDialog.Show();

            LoadTarget();

            return view;
        }

        private async void LoadTarget()
        {
            try
            {
                // The StudentId conversion sits inside the try, so an empty or non-numeric id is
                // caught below and only hides the dialog.
                report.examNameList =await new StudentHttpService().usp_StudentMarksUpdate_UGBCA_ForStudent(Convert.ToInt32(StudentId));
               
                // A null result shows an alert; an empty list still gets an adapter and shows no
                // rows.
                if (report.examNameList != null)
                {
                    list_markssheet.Adapter = new StudentMarkSheetAdapter(Application.Context, report.examNameList);
                    ContainerActivity.ProgressDialog.Hide();
                }
                else
                {
                    ContainerActivity.ProgressDialog.Hide();
                    DialogHelper.ShowDialogAlert("Message", "No Attendance Record Found!", this.ContainerActivity);
                }
            }
            catch (Exception ex)
            {
                ContainerActivity.ProgressDialog.Hide();
            }
            finally
            {
                // Hides the dialog on every path, including after any exception the catch
                // swallows.
                ContainerActivity.ProgressDialog.Hide();
            }
        }
    }
}
