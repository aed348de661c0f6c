/*
 * Shows the logged-in student's notices. OnCreateView reads the student and course ids saved under
 * the Login preferences, shows the container's progress dialog, starts LoadTarget without awaiting
 * it, and returns the view. LoadTarget fetches the notices and binds them with
 * EmployeeNoticeAdapter, or shows an alert when the service returns none.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Widget;
using VallaVik.Adapter;
using VallaVik.HttpResponce;
using VallaVik.Model;
using Newtonsoft.Json;

namespace VallaVik.Fragments
{
    public class StudentNoticeFragment : FragmentBase
    {
        private ListView _listViewTarget;
        private List<NoticeModel> ListTarget;
        ISharedPreferences SR;
        ISharedPreferences SD;
        string StudentId;
        string CourseId;
        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
        }
        public override Android.Views.View OnCreateView(Android.Views.LayoutInflater inflater, Android.Views.ViewGroup container, Android.OS.Bundle savedInstanceState)
        {
            var view = inflater.Inflate(Resource.Layout.frag_student_notice, container, false);
            _listViewTarget = view.FindViewById<ListView>(Resource.Id.StudentGNListViewId);
            // Missing keys default to "", which Convert.ToInt32 cannot parse. The resulting
            // FormatException is caught in LoadTarget, and the list stays empty.
            SR = Android.App.Application.Context.GetSharedPreferences("Login", FileCreationMode.Private);
            StudentId = SR.GetString("StudentId", "");
            CourseId = SR.GetString("CourseId", "");
            ContainerActivity.ProgressDialog.Show();
            // Not awaited: the view is returned while the request runs, and LoadTarget sets the
            // adapter on _listViewTarget later.
            LoadTarget();
            return view;
        }
        /// <summary>
        /// async void, so callers cannot await this method or see its exceptions. Every exception
        /// is caught here.
        /// </summary>
        private async void LoadTarget()
        {
            try
            {
                StudentHttpService studentHttpService = new StudentHttpService();
                ListTarget = await studentHttpService.GetStudentNoticeAsync(Convert.ToInt32(StudentId), Convert.ToInt32(CourseId));
                // Only a null result shows the alert. An empty list is still bound and shows no
                // rows.
                if (ListTarget != null)
                {
                    _listViewTarget.Adapter = new EmployeeNoticeAdapter(Android.App.Application.Context, ListTarget);
                    ContainerActivity.ProgressDialog.Hide();
                }
                else
                {
                    ContainerActivity.ProgressDialog.Hide();
                    DialogHelper.ShowDialogAlert("Message", "No Notice Found!", ContainerActivity);
                }

            }
            catch (Exception ex)
            {
                ContainerActivity.ProgressDialog.Hide();
            }
            finally
            {
                // finally hides the dialog on every path, including paths that have already hidden
                // it.
                ContainerActivity.ProgressDialog.Hide();
            }

        }

    }
}
