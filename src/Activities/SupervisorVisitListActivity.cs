/*
 * Shows a supervisor visit screen whose layout holds a list, search fields and a job status
 * spinner. OnCreate finds those views and fills the spinner, and the spinner's handler keeps the
 * chosen status text in a field. No data is loaded into the list here, and the spinner is the only
 * view given a handler.
 */
using Android.App;
using Android.Content.Res;
using Android.OS;
using Android.Runtime;
using Android.Widget;
using AndroidX.AppCompat.App;
using AndroidX.Core.App;
using Java.Util;
using VallaVik.Model;
using System;

namespace VallaVik.Activities
{
    [Activity(Label = "Paint", MainLauncher = false, LaunchMode = Android.Content.PM.LaunchMode.SingleTop, NoHistory = false, ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]
    public class SupervisorVisitListActivity : AppCompatActivity
    {
        #region Varible Declaration
        private ListView _listSupervisorVisit;
        private Button _btnBackSupervisorVisitList;
        private EditText sv_SearchNumber;
        private Button btnSearchByNumber;
        private EditText sv_Searchname;
        private Spinner spnJobStatus;
        private string selectedJobStatus = string.Empty;
        /// <summary>
        /// Index 0 is a prompt entry. Because the handler stores the item text, picking it stores
        /// the prompt string itself, which is the same value OnCreate sets.
        /// </summary>
        string[] arrJobStatus = { "SELECT Job Status", "InProgress", "Completed", "Running Late", "Stop" };
        #endregion

        protected override void OnCreate(Bundle savedInstanceState)
        {
            // Any exception during setup is caught and discarded, so views looked up after the
            // failing step stay null.
            try
            {
                base.OnCreate(savedInstanceState);

                SetContentView(Resource.Layout.supervisorvisitlist);

                _listSupervisorVisit = FindViewById<ListView>(Resource.Id.listSupervisorVisit);
                _btnBackSupervisorVisitList = FindViewById<Button>(Resource.Id.btnbackSupervisorVisitList);
                btnSearchByNumber = FindViewById<Button>(Resource.Id.searchByNumberButton);
                sv_SearchNumber = FindViewById<EditText>(Resource.Id.searchByNumber);
                spnJobStatus = FindViewById<Spinner>(Resource.Id.spnJobStatus);
                sv_Searchname = FindViewById<EditText>(Resource.Id.searchbyname);

                // Matches index 0 of arrJobStatus, which is the entry the spinner shows first.
                selectedJobStatus = "SELECT Job Status";

                BindDropDowns();
            }
            catch (Exception)
            {

            }
        }

        private void BindDropDowns()
        {
            ArrayAdapter<string> adapterJobStatus = new ArrayAdapter<string>(this, Android.Resource.Layout.SimpleSpinnerItem, arrJobStatus);
            // The handler is attached before the adapter is set, so the spinner's first selection
            // of position 0 also reaches it.
            spnJobStatus.ItemSelected += _selectedJobStatus_ItemSelected;
            adapterJobStatus.SetDropDownViewResource(Android.Resource.Layout.SimpleSpinnerDropDownItem);
            spnJobStatus.Adapter = adapterJobStatus;
        }

        private void _selectedJobStatus_ItemSelected(object sender, AdapterView.ItemSelectedEventArgs e)
        {
            Spinner spinner = (Spinner)sender;
            selectedJobStatus = spinner.GetItemAtPosition(e.Position).ToString();
        }

    }
}
