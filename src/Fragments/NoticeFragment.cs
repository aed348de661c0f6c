/*
 * Lists the logged-in employee's notices. OnCreateView reads EmployeeId from the EmployeeLogin
 * preferences, shows the container's progress dialog and starts LoadTarget, which fetches the
 * notices and binds them through EmployeeNoticeAdapter. LoadTarget hides the progress dialog on
 * every path, so showing it before the call and hiding it in the loader stay paired.
 * EmployeeNoticeStoreInfo separately saves a count in the EmployeeNotice preferences.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Widget;
using VallaVik.Adapter;
using VallaVik.HttpResponce;
using VallaVik.Model;
using System;
using System.Collections.Generic;

namespace VallaVik.Fragments
{
    public class NoticeFragment : FragmentBase
    {
        #region Public Properties
        private ListView _listViewTarget;
        private List<NoticeModel> ListTarget;
        private ISharedPreferences SR, SD;
        private string DepartmentId, EmployeeId;
        #endregion

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            View view = inflater.Inflate(Resource.Layout.employee_notice_list, container, false);
            _listViewTarget = view.FindViewById<ListView>(Resource.Id.list_view_dar_details);
            SR = Application.Context.GetSharedPreferences("EmployeeLogin", FileCreationMode.Private);
            EmployeeId = SR.GetString("EmployeeId", "");
            SD = Application.Context.GetSharedPreferences("Department", FileCreationMode.Private);
            DepartmentId = SD.GetString("departmentId", "");
            // Shown before the load starts; LoadTarget's finally block is what guarantees it is
            // hidden again.
            ContainerActivity.ProgressDialog.Show();
            LoadTarget(EmployeeId);
            return view;
        }
        /// <summary>
        /// Any non-null list is bound, including an empty one, which shows an empty list with no
        /// message. Only a null result shows the "No new Notice Found!" dialog. An empty id throws
        /// in Convert.ToInt32 and is reported by the catch.
        /// </summary>
        private async void LoadTarget(string employeeid)
        {
            try
            {
                EmployeeHttpService services = new EmployeeHttpService();
                ListTarget = await services.GetEmployeeNotice(Convert.ToInt32(employeeid));
                if (ListTarget != null)
                {
                    ContainerActivity.ProgressDialog.Hide();
                    // The adapter gets the application context rather than the activity.
                    _listViewTarget.Adapter = new EmployeeNoticeAdapter(Android.App.Application.Context, ListTarget); ;
                    return;
                }
                DialogHelper.ShowDialogAlert("Message", "No new Notice Found!", ContainerActivity);
                ContainerActivity.ProgressDialog.Hide();


            }
            catch (Exception ex)
            {
                DialogHelper.ShowDialogAlert("Message", "Something is wrong!", ContainerActivity);
                ContainerActivity.ProgressDialog.Hide();
            }
            finally
            {
                ContainerActivity.ProgressDialog.Hide();
            }
        }

        /// <summary>
        /// Overwrites any previous value under "Count". Commit writes to storage synchronously
        /// before returning.
        /// </summary>
        public void EmployeeNoticeStoreInfo(int Count)
        {
            ISharedPreferencesEditor editor = Android.App.Application.Context.GetSharedPreferences("EmployeeNotice", FileCreationMode.Private).Edit();
            editor.PutInt("Count", Count);
            editor.Commit();
        }
    }
}
