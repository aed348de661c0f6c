/*
 * Lists downloadable documents and starts StudentDownloadReportActivity for the one tapped.
 * OnCreateView creates a private progress dialog and calls GetDownloadList with a user type fixed
 * at 1. That method fetches the list, attaches a DownloadListAdapter with a vertical
 * LinearLayoutManager, and forwards each item click to Adapter_ItemClick. Adapter_ItemClick passes
 * the item's title, link and file name to the new activity.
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

namespace VallaVik.Fragments

{
    public class StudentDownloadListFragment : FragmentBase
    {
        private RecyclerView recyclerView_downloadlist;
        private RecyclerView.LayoutManager mLayoutManager;
        ProgressDialog _progressDialog;

        private DownloadManagerModel mCertificatelist;
        private List<DownloadManagerModel> ListTarget;

        private int UserType;

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
        }
        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            View view = inflater.Inflate(Resource.Layout.notice_list, container, false);
            recyclerView_downloadlist = view.FindViewById<RecyclerView>(Resource.Id.recyclerView_noticeList);

            // The value is fixed here and passed to GetDownloadListAsync; nothing else in this
            // class changes it.
            UserType = 1;

            _progressDialog = new Android.App.ProgressDialog(this.ContainerActivity);
            _progressDialog.SetMessage("Please Wait....");
            _progressDialog.SetCanceledOnTouchOutside(false);

            // Not awaited, so the view is returned before the list arrives.
            GetDownloadList(UserType);
            
            return view;
        }
        private async void GetDownloadList(int userType)
        {
            try
            {

                

                ListTarget = await new StudentHttpService().GetDownloadListAsync(userType);

                if (ListTarget != null)
                {


                    _progressDialog.Hide();

                    var adapter = new DownloadListAdapter(this.ContainerActivity, ListTarget);
                    // A RecyclerView lays out no items without a layout manager. It is set here,
                    // after the adapter and before the layout animation is scheduled.
                    recyclerView_downloadlist.SetAdapter(adapter);
                    recyclerView_downloadlist.SetLayoutManager(new LinearLayoutManager(Android.App.Application.Context, LinearLayoutManager.Vertical, false));

                    recyclerView_downloadlist.GetAdapter().NotifyDataSetChanged();

                    recyclerView_downloadlist.ScheduleLayoutAnimation();

                    // Clicks are subscribed once per load, after the adapter exists; a null list
                    // shows a message and wires no clicks.
                    adapter.ItemClick += delegate (object sender, DownloadManagerModel e) { Adapter_ItemClick(sender, e); };
                }

                else
                {
                    _progressDialog.Hide();
                    DialogHelper.ShowDialogAlert("Message", "No Download Document Available Now!", ContainerActivity);
                }

            }
            catch (Exception e)
            {
                _progressDialog.Hide();
            }
            finally
            {
                _progressDialog.Hide();
            }

        }

        [Obsolete]
        private void Adapter_ItemClick(object sender, DownloadManagerModel e)
        {
            Intent intent = new Intent(ContainerActivity, typeof(Activities.StudentDownloadReportActivity));
            // Each value travels as an Intent extra under its own key, so renaming a key here
            // changes what the started activity receives under that name.
            intent.AddFlags(ActivityFlags.NewTask);
            intent.PutExtra("DownloadTitle", e.DownloadTitle);
            intent.PutExtra("DownloadLink", e.DownloadLink);
            intent.PutExtra("FileName", e.FileName);
            StartActivity(intent);
        }

        

    }
}
