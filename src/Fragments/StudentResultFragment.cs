/*
 * Shows the logged-in student's exam results. OnCreateView reads the student code from the Login
 * preferences, shows the container's progress dialog and starts LoadTarget without awaiting it.
 * LoadTarget fetches the results for that code and binds them with StudentResultViewAdapter. It
 * shows an alert when the service returns null and hides the dialog on every path.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using VallaVik.Adapter;
using VallaVik.HttpResponce;
using VallaVik.Model;
using Newtonsoft.Json;

namespace VallaVik.Fragments
{
    public class StudentResultFragment : FragmentBase
    {
        private ListView _listViewTarget;
        private List<ExamMarksModel> ListTarget;
        ISharedPreferences SR;
        ISharedPreferences SD;
        string StudentId;
        string CourseId;
        string StudentCode;
        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
        }
        public override Android.Views.View OnCreateView(Android.Views.LayoutInflater inflater, Android.Views.ViewGroup container, Android.OS.Bundle savedInstanceState)
        {
            var view = inflater.Inflate(Resource.Layout.frag_student_result, container, false);
            _listViewTarget = view.FindViewById<ListView>(Resource.Id.StudentResultListViewId);
            SR = Android.App.Application.Context.GetSharedPreferences("Login", FileCreationMode.Private);
            // A missing code defaults to "" and is sent to the service as it is, with no check in
            // this fragment.
            StudentCode = SR.GetString("StudentCode", "");
            ContainerActivity.ProgressDialog.Show();
            // The view is returned before the results arrive, and the adapter is set later when
            // the request completes.
            LoadTarget();
            return view;
        }
        /// <summary>
        /// async void, so exceptions cannot reach the caller. The catch below keeps a failed
        /// request from escaping; it hides the dialog and shows no message.
        /// </summary>
        private async void LoadTarget()
        {
            try
            {
                StudentHttpService studentHttpService = new StudentHttpService();
                ListTarget = await studentHttpService.GetStudentResultAsync(StudentCode);
                // A null list gives the alert. An empty list is still bound, and the list stays
                // blank.
                if (ListTarget != null)
                {
                    _listViewTarget.Adapter = new StudentResultViewAdapter(Android.App.Application.Context, ListTarget);
                    ContainerActivity.ProgressDialog.Hide();
                }
                else
                {
                    ContainerActivity.ProgressDialog.Hide();
                    DialogHelper.ShowDialogAlert("Message", "No Result Found!", ContainerActivity);
                }

            }
            catch (Exception ex)
            {
                ContainerActivity.ProgressDialog.Hide();
            }
            finally
            {
                // Runs after either branch or the catch, so the dialog is hidden even if an
                // exception skipped an earlier Hide.
                ContainerActivity.ProgressDialog.Hide();
            }

        }
    }
}
