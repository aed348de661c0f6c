/*
 * Shows the signed-in employee's profile. OnCreateView binds the text and image views and reads
 * the employee id saved in the "EmployeeLogin" preferences. It then shows the activity's progress
 * dialog and starts LoadEmployeeDetails without awaiting it. That method fetches the employee
 * record, fills each view, and saves the department id through DesignationStoreInfo. The dialog is
 * hidden whether the fetch succeeds, returns null or throws. The views must be bound before the
 * load starts, because the awaited result is written straight into them.
 */
using Android.Content;
using Android.Content.Res;
using Android.OS;
using Android.Views;
using Android.Widget;
using VallaVik.HttpResponce;
using VallaVik.Model;
using System;
using System.Collections.Generic;
using System.Net;
using Android.Graphics;
using Android.Media;
using Android.App;
using DrateDex.Models;
using Android.Text;
using Android.Util;
using AndroidX.Fragment.App;
using Com.Bumptech.Glide;
using Com.Bumptech.Glide.Request;

namespace VallaVik.Fragments
{
    public class EmployeeHome:FragmentBase
    {
        private static readonly int NOTIFICATION_ID = 1000;
        private static readonly string CHANNEL_ID = "location_notification";
        internal static readonly string COUNT_KEY = "count";

        ImageView ProfileImage;
        TextView _tvUserName,tvemail,tvMobile,tvCode,tvdesignation,tvdepartment,tvAddress;

        ISharedPreferences SR;
        ISharedPreferences SN;

        private List<NoticeModel> ListTarget;

        private string EmployeeId;
        private int DesignationId;
        private int Count;

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
        }
        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            View view = inflater.Inflate(Resource.Layout.employee_home, container, false);
           
            ProfileImage = (ImageView)view.FindViewById(Resource.Id.ProfileImage);
            _tvUserName = (TextView)view.FindViewById(Resource.Id.EUserName);
            tvemail = (TextView)view.FindViewById(Resource.Id.txtemail);
            tvMobile = (TextView)view.FindViewById(Resource.Id.txtmobile);
            tvCode = (TextView)view.FindViewById(Resource.Id.txtcode);
            tvdesignation = (TextView)view.FindViewById(Resource.Id.txters);
            tvdepartment = (TextView)view.FindViewById(Resource.Id.txtdepartment);
            tvAddress = (TextView)view.FindViewById(Resource.Id.txtaddress);

            SR = Android.App.Application.Context.GetSharedPreferences("EmployeeLogin", FileCreationMode.Private);

            // An empty default means a missing login entry reaches Convert.ToInt32 as "" in
            // LoadEmployeeDetails. That throws FormatException and ends in the error dialog.
            EmployeeId = SR.GetString("EmployeeId", "");

            SN = Android.App.Application.Context.GetSharedPreferences("EmployeeNotice", FileCreationMode.Private);

            Count = SR.GetInt("Count", 0);

            ContainerActivity.ProgressDialog.Show();


            // Called without await because the method is async void, so OnCreateView returns the
            // view at once and the fields stay blank until the record arrives. The dialog shown
            // just above is the one this load hides.
            LoadEmployeeDetails();

            return view;
        }

        /// <summary>
        /// Because the method is async void, no exception can reach the caller, so every failure is
        /// caught here. The try/catch/finally leaves the progress dialog hidden on all three paths.
        /// </summary>
        private async void LoadEmployeeDetails()
        {
            try
            {
                var services = new EmployeeHttpService();

                Employee employee = await services.GetEmployeeDetailsAsync(Convert.ToInt32(EmployeeId));

                if (employee != null)
                {

                    
                    // Glide loads the photo URL asynchronously and applies a circle crop before
                    // placing it in ProfileImage, so this line does not hold up the text updates
                    // below.
                    Glide.With(ContainerActivity).Load(employee.Photo).Apply(RequestOptions.CircleCropTransform()).Into(ProfileImage);
                    // The parts are joined with single spaces, so an empty middle name leaves two
                    // spaces: "First", "" and "Last" give "First  Last".
                    _tvUserName.Text = employee.FirstName + " " + employee.MiddleName + " " + employee.LastName;
                    tvemail.Text = employee.ContactEmail1;
                    tvMobile.Text = employee.ContactNo1;
                    tvCode.Text = employee.EmpCode;
                    tvdesignation.Text = employee.Designation;
                    tvdepartment.Text = employee.Department;
                    tvAddress.Text = employee.PermanentAddress;
                    DesignationStoreInfo(employee.DepartmentId);

                    ContainerActivity.ProgressDialog.Hide();
                }
            }
            catch (Exception e)
            {
                DialogHelper.ShowDialogAlert("Error", "Details Load Failed! try again..",ContainerActivity);
                ContainerActivity.ProgressDialog.Hide();
            }
            finally
            {
                ContainerActivity.ProgressDialog.Hide();
            }

        }


        /// <summary>
        /// Writes the department id as text under "departmentId" in the "Department" preferences,
        /// replacing any earlier value. Commit writes synchronously, so the value is stored by the
        /// time this method returns.
        /// </summary>
        public  void DesignationStoreInfo(int departmentId)
        {
            ISharedPreferences sp = Android.App.Application.Context.GetSharedPreferences("Department", FileCreationMode.Private);
            ISharedPreferencesEditor editor = sp.Edit();

            editor.PutString("departmentId", departmentId.ToString().Trim());
            editor.Commit();
        }
        private async void LoadTarget(string employeeid,string departmentid)
        {
            try
            {
                ListTarget = await new EmployeeHttpService().PostEmployeeNoticeAsync(Convert.ToInt32(employeeid), Convert.ToInt32(departmentid));

                if (ListTarget != null)
                {

                    ContainerActivity.ProgressDialog.Hide();
                    if (Count > ListTarget.Count)
                    {
                       
                        
                    }
                }
                else
                {

                    DialogHelper.ShowDialogAlert("Message", "No new Notice Found!", ContainerActivity);
                }



            }
            catch (Exception ex)
            {
                ContainerActivity.ProgressDialog.Hide();
            }
            finally
            {
                ContainerActivity.ProgressDialog.Hide();
            }
        }
        
       private Bitmap GetImageBitmapFromUrl(string url)
        {
            Bitmap imageBitmap = null;

            using (var webClient = new WebClient())
            {
                var imageBytes = webClient.DownloadData(url);
                if (imageBytes != null && imageBytes.Length > 0)
                {
                    imageBitmap = BitmapFactory.DecodeByteArray(imageBytes, 0, imageBytes.Length);

                }
            }

            return imageBitmap;
        }

        private int count = 1;
    }
}
