/*
 * Shows one employee's details. OnCreate reads the employee id and the photo address from the
 * starting intent, binds the text views, shows a progress dialog and starts an asynchronous load.
 * The load fetches the employee record from the HTTP service, draws the photo as a circle with
 * Glide and fills the text fields. It then hides the dialog whether the record arrived, came back
 * null or the call threw.
 */
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Graphics;
using Android.OS;
using Android.Util;
using Android.Views;
using Android.Widget;
using Com.Bumptech.Glide;
using Com.Bumptech.Glide.Request;
using VallaVik.HttpResponce;
using VallaVik.Model;
using System;
using System.Net;
using System.Runtime;

namespace VallaVik.Activities
{
    [Activity(Label = "SingleEmployeeActivity")]
    public class SingleEmployeeActivity : Activity
    {
        #region Controls
        private int EmployeeId;
        private ImageView ProfileImage;
        private string Photo;
        private TextView _tvUserName, tvemail, tvMobile, tvCode, tvdesignation, tvdepartment, tvAddress;
        /// <summary>
        /// Created and shown in OnCreate; LoadEmployeeDetails hides it in each outcome branch and
        /// again in finally.
        /// </summary>
        public ProgressDialog ProgressDialog;
        #endregion Controls

        #region FormEvents

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.activity_SingleEmployee);
            ProgressDialog = new ProgressDialog(this);
            ProgressDialog.SetMessage("Please Wait....");
            ProgressDialog.SetCanceledOnTouchOutside(false);
            Title = "Employee Details";
            // An absent EmployeeId extra gives 0, which is still sent to the service as the id to
            // fetch.
            EmployeeId = Intent.GetIntExtra("EmployeeId", 0);
            // The photo address is taken from the intent and is the value later handed to Glide.
            Photo = Intent.GetStringExtra("Photo");
            ProfileImage = FindViewById<ImageView>(Resource.Id.imgProfilelogo);
            _tvUserName = FindViewById<TextView>(Resource.Id.tvName);
            tvemail = FindViewById<TextView>(Resource.Id.tvemail);
            tvMobile = FindViewById<TextView>(Resource.Id.tvMobile);
            tvCode = FindViewById<TextView>(Resource.Id.tvCode);
            tvdesignation = FindViewById<TextView>(Resource.Id.tvdesignation);
            tvdepartment = FindViewById<TextView>(Resource.Id.tvdepartment);
            tvAddress = FindViewById<TextView>(Resource.Id.tvAddress);

            // LoadEmployeeDetails is async void, so OnCreate returns at its first await and the
            // dialog stays up until the load finishes.
            ProgressDialog.Show();
            this.LoadEmployeeDetails();
        }
        #endregion FormEvents

        #region LoadData
        private async void LoadEmployeeDetails()
        {
            try
            {
                var service = new EmployeeHttpService();
                // ConfigureAwait(true) resumes on the UI thread, which the view updates below
                // require.
                Employee employee = await service.GetEmployeeDetailsAsync(Convert.ToInt32(EmployeeId)).ConfigureAwait(true);
                if (employee != null)
                {
                    string Path = employee.Photo;
                    // Glide fetches and decodes the image asynchronously, crops it to a circle and
                    // sets it into the profile view, with the request tied to this activity
                    // through With(this).
                    Glide.With(this)
                    .Load(Photo)
                    .Apply(RequestOptions.CircleCropTransform())
                    .Into(ProfileImage);
                    // The name parts are joined with no separator, so "A", "B" and "C" give "ABC";
                    // a null part adds nothing.
                    _tvUserName.Text = employee.FirstName + employee.MiddleName + employee.LastName;
                    tvemail.Text = employee.ContactEmail1;
                    tvMobile.Text = employee.ContactNo1;
                    tvCode.Text = employee.EmpCode;
                    tvdesignation.Text = employee.Designation;
                    tvdepartment.Text = employee.Department;
                    tvAddress.Text = employee.PermanentAddress;
                    ProgressDialog.Hide();
                }
                else
                {
                    ProgressDialog.Hide();
                    // A null record means the service returned nothing usable, so the user is
                    // asked to retry.
                    DialogHelper.ShowDialogAlert("Message", "Details Load Failed! try again..", this);
                }

            }
            catch (Exception)
            {
                // Any exception from the fetch or from filling the views ends here with the same
                // retry message.
                DialogHelper.ShowDialogAlert("Error", "Details Load Failed! try again..", this);
                ProgressDialog.Hide();
            }
            finally { ProgressDialog.Hide(); };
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

        #endregion LoadData

    }
}
