/*
 * Searches employees by code, first name and mobile number. Tapping the search button shows the
 * progress dialog and starts LoadTarget, which sends the three field values to the employee
 * service. The returned list is bound to the list view through SingleEmployeeProfileAdapter. A
 * null result or a thrown exception shows an alert, and the dialog is hidden on every path.
 */
using System;
using System.Collections.Generic;
using Android.OS;
using Android.Views;
using Android.Widget;
using AndroidX.Fragment.App;
using VallaVik.Adapter;
using VallaVik.Fragments;
using VallaVik.HttpResponce;
using VallaVik.Model;

namespace VallaVik.Fragments
{
    public class EmployeeListFragment : FragmentBase 
    {
        EditText EmpCode,etname,empMobileNo;
        private Android.App.ProgressDialog _progressDialog;
        List<EmployeeListModel> employee = new List<EmployeeListModel>();


        private Button search;
        EmployeeListAdapter employeeListAdapter;
        public ListView listViewTarget;

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
        }
        
        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            View view = inflater.Inflate(Resource.Layout.employee_single_profile, container, false);

            EmpCode = (EditText)view.FindViewById(Resource.Id.EmployeeCode);
            etname = (EditText)view.FindViewById(Resource.Id.EmployeeName);
            empMobileNo = (EditText)view.FindViewById(Resource.Id.EmployeeMobileNo);
            search = (Button)view.FindViewById(Resource.Id.bt_employeeProfile_search);

            listViewTarget = view.FindViewById<ListView>(Resource.Id.lvtarget);

            search.Click += Search_Click;
            return view;

        }

        private void Search_Click(object sender, EventArgs e)
        {
            ContainerActivity.ProgressDialog.Show();
            LoadTarget();
        }

        private async void LoadTarget()
        {
            try
            {
                // The three fields are copied exactly as typed, with no trimming or empty checks,
                // on each tap of the button.
                var model = new EmployeeListModel();

                model.EmpCode = EmpCode.Text;
                model.FirstName = etname.Text;
                model.MobileNo = empMobileNo.Text;


                employee = await new EmployeeHttpService().GetEmployeeListAsync(model);

                if (employee != null)
                {
                   
                    // Each search replaces the adapter, so earlier results are dropped. An empty
                    // but non-null list gives an empty view with no message, since only null
                    // reaches the "No Data Found!" branch.
                    listViewTarget.Adapter = new SingleEmployeeProfileAdapter(
                        Android.App.Application.Context, employee);

                    ContainerActivity.ProgressDialog.Hide();

                }
                else
                {
                    ContainerActivity.ProgressDialog.Hide();

                    DialogHelper.ShowDialogAlert("Error", "No Data Found!", ContainerActivity);
                }
            }
            catch (Exception)
            {
                // Any exception from the service call or from building the adapter lands here and
                // shows a generic alert.
                ContainerActivity.ProgressDialog.Hide();

                DialogHelper.ShowDialogAlert("Alert", "Data Load Failed!", ContainerActivity);
            }
            finally
            {
                ContainerActivity.ProgressDialog.Hide();
            }
        }

      
    }
}
