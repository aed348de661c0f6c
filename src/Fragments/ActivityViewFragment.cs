/*
 * Fragment that shows a list of activity records fetched from the server. OnCreateView inflates
 * the layout, shows the host activity's shared progress dialog and starts the asynchronous
 * LoadTarget, then returns the view before the data arrives. LoadTarget awaits
 * EmployeeHttpService.GetAsycActivities and either binds the result through ActivityViewAdapter or
 * shows an alert, and it hides the progress dialog on every exit path.
 */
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
    public class ActivityViewFragment : FragmentBase
    {
        private ListView _listViewTarget;

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            View view = inflater.Inflate(Resource.Layout.item_activity_sheet, container, false);
            _listViewTarget = view.FindViewById<ListView>(Resource.Id.listViewTarget);
            // The dialog is shown here, before LoadTarget starts, so it stays up while the request
            // runs; LoadTarget is the one that hides it.
            ContainerActivity.ProgressDialog.Show();
            LoadTarget();
            return view;
        }

        List<ActivityModel> ListTarget;
        /// <summary>
        /// async void, so OnCreateView cannot await it and any exception has to be handled here;
        /// the try/catch turns every failure into a "Something is wrong!" alert.
        /// </summary>
        private async void LoadTarget()
        {
            try
            {
                ListTarget = await new EmployeeHttpService().GetAsycActivities();
                // A null list gets the "No new Activity Found!" alert instead of an adapter; an
                // empty but non-null list is still bound and simply shows no rows.
                if (ListTarget != null)
                {
                    ContainerActivity.ProgressDialog.Hide();
                    _listViewTarget.Adapter = new ActivityViewAdapter(Android.App.Application.Context, ListTarget);
                }
                else
                {
                    DialogHelper.ShowDialogAlert("Message", "No new Activity Found!", this.ContainerActivity);
                    ContainerActivity.ProgressDialog.Hide();
                    return;
                }
            }
            catch (Exception ex)
            {
                DialogHelper.ShowDialogAlert("Message", "Something is wrong!", this.ContainerActivity);
                ContainerActivity.ProgressDialog.Hide();
                return;
            }
            finally
            {
                // This also runs after the early returns in both branches above, so the dialog
                // always ends up hidden.
                ContainerActivity.ProgressDialog.Hide();
            }
        }
    }
}
