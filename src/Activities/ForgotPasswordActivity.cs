/*
 * Checks a one-time code before letting a user go on to change a password. OnCreate reads the
 * expected code once from the "OTP" preferences. When the typed text matches it exactly, the
 * submit handler forwards the UserId, User and UserCode values received in the Intent to
 * ChangePasswordActivity. Back is overridden to open Login2Activity.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using VallaVik.HttpResponce;
using VallaVik.Model;

namespace VallaVik.Activities
{
    [Activity(Label = "ForgotPasswordActivity")]
    public class ForgotPasswordActivity : Activity
    {
        string User;
        string UserCode;
        Button btnSubmit;
        EditText txtOTP;
        int UserId;
        RadioButton radio_Email;
        RadioButton radio_SMS;
        OTPModel oTP = new OTPModel();

        string msg, OTP;

        ISharedPreferences SP;

        private ProgressDialog _progressDialog;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            // create layout
            SetContentView(Resource.Layout.activity_forgot_Password_OTP);

            

            SP = Application.Context.GetSharedPreferences("OTP", FileCreationMode.Private);
            // Read only once, when the screen is created; a code stored afterwards is not seen
            // until the activity is recreated. It is empty when nothing has been stored.
            OTP = SP.GetString("OTPCode", "");

            // UserId becomes 0 when the extra is missing; all three values pass straight through
            // to the next screen.
            UserId = Intent.GetIntExtra("UserId", 0);
            User = Intent.GetStringExtra("User");
            UserCode = Intent.GetStringExtra("UserCode");

            radio_Email = FindViewById<RadioButton>(Resource.Id.radio_Email);
            radio_SMS = FindViewById<RadioButton>(Resource.Id.radio_SMS);


            _progressDialog = new ProgressDialog(this);
            _progressDialog.SetMessage("Please wait...");
            _progressDialog.SetCanceledOnTouchOutside(false);

            btnSubmit = FindViewById<Button>(Resource.Id.btnSubmit);
            txtOTP = FindViewById<EditText>(Resource.Id.txtOTP);


            btnSubmit.Click += (sender, e) =>
            {
                // The checks run in order: empty input first, then a missing stored code, then the
                // comparison.
                if (txtOTP.Text == "")
                {
                    DialogHelper.ShowDialogAlert("Message", "Please Enter Your OTP!", this);
                }
                else if (OTP != "")
                {
                    // An exact, case-sensitive string match with no trimming; for example, "1234 "
                    // does not equal "1234".
                    if (txtOTP.Text == OTP)

                    {
                        var intent = new Intent(this, typeof(ChangePasswordActivity));
                        // NewTask starts the password screen as a new task; this activity is not
                        // finished.
                        intent.AddFlags(ActivityFlags.NewTask);
                        intent.PutExtra("UserCode", UserCode);
                        intent.PutExtra("User", User);
                        intent.PutExtra("UserId", UserId);
                        StartActivity(intent);
                    }
                    else
                    {
                        DialogHelper.ShowDialogAlert("Message", "Wrong OTP. Please try again!", this);
                    }
                }
                else
                {
                    DialogHelper.ShowDialogAlert("Message", "No OTP Found", this);
                }

            };
        }

       

        /// <summary>
        /// Base is not called, so back does not close this screen; it starts Login2Activity
        /// instead.
        /// </summary>
        public override void OnBackPressed()
        {
            var intent = new Intent(this, typeof(Login2Activity));
            intent.AddFlags(ActivityFlags.NewTask);
            StartActivity(intent);
        }
    }
}
