/*
 * Lets a user set a new password, using the user identity passed in the starting Intent. The
 * submit handler checks the new and confirm fields, then hands off to ChangePassword.
 * ChangePassword sends an OTPModel through LoginHttpService.ChangePassAfterForgetAsync and opens
 * Login2Activity only after an exact success reply. The progress dialog created in OnCreate is
 * shown for the request and hidden on every outcome.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Widget;
using VallaVik.HttpResponce;
using VallaVik.Model;
using System;
using System.Text;

namespace VallaVik.Activities
{
    [Activity(Label = "ChangePasswordActivity", MainLauncher = false)]
    public class ChangePasswordActivity : Activity
    {

        EditText txtoldPwd, txtNewPwd, txtConpwd;
        Button btnpassSubmit;
        string msg , otp;
        int UserId;
        string User, UserCode;
        /// <summary>
        /// Reused as the request payload, and ChangePassword overwrites all four of its fields on
        /// each submit.
        /// </summary>
        OTPModel oTP = new OTPModel();
        ProgressDialog _progressDialog;
        ISharedPreferences sp;


        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.activity_changepassword);
            // These extras come from the starting Intent. A missing string is null, and a missing
            // UserId falls back to 0.
            User = Intent.GetStringExtra("User");
            UserCode = Intent.GetStringExtra("UserCode");
            UserId = Intent.GetIntExtra("UserId", 0);

            txtoldPwd = FindViewById<EditText>(Resource.Id.txt_changepass_oldpswrd);
            btnpassSubmit = FindViewById<Button>(Resource.Id.btn_changePass_submit);
            txtNewPwd = FindViewById<EditText>(Resource.Id.txt_changepass_newpswrd);
            txtConpwd = FindViewById<EditText>(Resource.Id.txt_changepass_confrmpswrd);

            _progressDialog = new ProgressDialog(this);
            _progressDialog.SetMessage("Please wait...");
            _progressDialog.SetCanceledOnTouchOutside(false);
            // Reads the stored OTPCode from the "OTP" preferences into otp, or an empty string
            // when none is stored.
            sp = Android.App.Application.Context.GetSharedPreferences("OTP", FileCreationMode.Private);
            otp = sp.GetString("OTPCode", "");

            // The old-password field is hidden because this flow never reads it. Only the new and
            // confirm fields are validated and sent.
            txtoldPwd.Visibility = Android.Views.ViewStates.Gone;

            btnpassSubmit.Click += BtnpassSubmit_Click;
        }

        private void BtnpassSubmit_Click(object sender, EventArgs e)
        {
            // The checks run in order, and the first failure shows an alert and stops. The
            // comparison is an exact string match, so "abc " and "abc" count as a mismatch.
            if(txtNewPwd.Text == "")
            {
                DialogHelper.ShowDialogAlert("Message", "Enter New Password", this);
                return;
            }

            if (txtConpwd.Text == "")
            {
                DialogHelper.ShowDialogAlert("Message", "Enter Confirm Password", this);
                return;
            }

            if(txtNewPwd.Text != txtConpwd.Text)
            {
                DialogHelper.ShowDialogAlert("Message", "Password doesn't match", this);
                return;
            }

            ChangePassword();

            
        }

        /// <summary>
        /// This is async void, so no caller awaits it or sees its exceptions. The catch block is
        /// the only error handling, and each branch hides the progress dialog itself.
        /// </summary>
        private async void ChangePassword()
        {
            try
            {
                oTP.UserId = UserId;
                oTP.Password = txtNewPwd.Text;
                oTP.userCode = UserCode;
                oTP.UserType = User;
                _progressDialog.Show();
                string result = await new LoginHttpService().ChangePassAfterForgetAsync(oTP);
                if (result != null)
                {
                    // Only this exact server text counts as success and leads back to login; any
                    // other non-null reply is shown as an error.
                    if (result == "Password has been updated")
                    {
                        _progressDialog.Hide();
                        // Login2Activity starts only when the user taps the alert's button, not
                        // when the alert appears.
                        DialogHelper.ShowDialogAlert("Success", result ?? "", this, (senderAlert, args) =>
                        {
                            Intent i = new Intent(this, typeof(Login2Activity));
                            i.AddFlags(ActivityFlags.NewTask);
                            this.StartActivity(i);
                        });
                    }
                    else
                    {
                        _progressDialog.Hide();
                        DialogHelper.ShowDialogAlert("Error", result, this);
                    }
                }
                else
                {
                    // A null result means the service produced no reply text, so a generic message
                    // is shown instead.
                    _progressDialog.Hide();
                    DialogHelper.ShowDialogAlert("Error", "Something is wrong! try again", this);
                }

            }
            catch (Exception ex)
            {
                _progressDialog.Hide();
                DialogHelper.ShowDialogAlert("Error", "Something is wrong! try again", this);
            }
        }
    }
}
