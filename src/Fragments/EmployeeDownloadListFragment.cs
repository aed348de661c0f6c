/*
 * Lists downloadable documents for employees and opens the chosen one in
 * EmployeeDownloadReportActivity. OnCreateView prepares a progress dialog and starts
 * GetDownloadList with user type 2. GetDownloadList fetches the list from StudentHttpService,
 * binds it to the RecyclerView through DownloadListAdapter and hooks the adapter's ItemClick. A
 * null reply or any exception shows an alert instead of a list.
 */
using VallaVik.Model;
using System;
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Views;
using Android.Widget;
using AndroidX.DrawerLayout.Widget;
using AndroidX.RecyclerView.Widget;
using VallaVik.Activities;
using VallaVik.Adapter;
using VallaVik.HttpResponce;
using Newtonsoft.Json;
using Java.Lang;
using Android.Net;

namespace VallaVik.Fragments
{
    /// <summary>
    /// A portion of user interface, or behavior that can be plugged, or reused, into an Activity.
    /// </summary>
    public class EmployeeDownloadListFragment : FragmentBase
    {
        RecyclerView recyclerView_downloadlist;
        RecyclerView.LayoutManager mLayoutManager;
        ProgressDialog _progressDialog;
       
        DownloadManagerModel mCertificatelist;
        List<DownloadManagerModel> ListTarget;
        private int UserType;

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var view = inflater.Inflate(Resource.Layout.layout_download_list, container, false);
            recyclerView_downloadlist =  view.FindViewById<RecyclerView>(Resource.Id.recyclerView_downloadlist);
            // The fixed value 2 is the user type passed to GetDownloadListAsync for this employee
            // screen.
            UserType = 2;
            _progressDialog = new ProgressDialog(ContainerActivity);
            _progressDialog.SetMessage("Please Wait....");
            _progressDialog.SetCanceledOnTouchOutside(false);

            GetDownloadList(UserType);


            return view;
        }



        async void GetDownloadList(int userType)
        {
            // The catch names System.Exception because Java.Lang, imported above, also declares
            // Exception, so a bare name would be ambiguous.
            try
            {
                ListTarget = await new StudentHttpService().GetDownloadListAsync(userType);

                if (ListTarget != null)
                {
                    _progressDialog.Hide();

                    // A new adapter is built on each load, and ItemClick is subscribed on that
                    // instance, so clicks reach Adapter_ItemClick for the list currently shown.
                    DownloadListAdapter adapter = new DownloadListAdapter(ContainerActivity, ListTarget);
                    recyclerView_downloadlist.SetAdapter(adapter);
                    recyclerView_downloadlist.SetLayoutManager(new LinearLayoutManager(Application.Context, LinearLayoutManager.Vertical, false));
                    // Asks the list to redraw all rows, then runs any layout animation set on the
                    // RecyclerView.
                    recyclerView_downloadlist.GetAdapter().NotifyDataSetChanged();
                    recyclerView_downloadlist.ScheduleLayoutAnimation();

                    adapter.ItemClick += Adapter_ItemClick;

                }
                else
                {
                    _progressDialog.Hide();
                    DialogHelper.ShowDialogAlert("Message", "No Download Document Available Now!", ContainerActivity);
                }
            }
            catch (System.Exception ex)
            {
                _progressDialog.Hide();
                DialogHelper.ShowDialogAlert("Error", "Some error occured . Please try again!", ContainerActivity);
            }
            finally { _progressDialog.Hide(); }

        }

        [Obsolete]
        private void Adapter_ItemClick(object sender, DownloadManagerModel e)
        {
            // The tapped item's title, link and file name travel as extras under these keys.
            Intent intent = new Intent(ContainerActivity, typeof(EmployeeDownloadReportActivity));
            intent.AddFlags(ActivityFlags.NewTask);
            intent.PutExtra("DownloadTitle",e.DownloadTitle);
            intent.PutExtra("DownloadLink", e.DownloadLink);
            intent.PutExtra("FileName",e.FileName);
            StartActivity(intent);
        }
    }
}
