/*
 * Login screen for students and employees. It has a user code and password field, a
 * Student/Employee radio pair, a show-password checkbox, and two underlined text links for OTP
 * password reset and OTP login. Password login calls LoginAsync or EmployeeLoginAsync, depending
 * on the radio choice. It stores the returned profile in the "Login" or "EmployeeLogin"
 * preferences with the password hashed, then opens MainActivity with the User and UserId extras.
 * Both OTP links call SentOTPorMailAync, save the server's returned message under "OTP"/"OTPCode",
 * and open ForgotPasswordActivity or OTPLoginActivity. Every handler sets the shared User field
 * from the radios before it makes a request.
 */
using Android.App;
using Android.Content;
using Android.Media;
using Android.OS;
using Android.Text;
using Android.Views;
using Android.Views.InputMethods;
using Android.Widget;
using VallaVik.HttpResponce;
using VallaVik.Model;
using Newtonsoft.Json;
using System;

namespace VallaVik.Activities
{
    [Activity(MainLauncher = false, Icon = "@mipmap/ic_launcher")]
    public class Login2Activity : Activity
    {
        EditText studentcode;
        EditText password;
        TextView forgotPassword;
        TextView txtOtpLogin;
        ISharedPreferences SR;
        OTPModel oTP = new OTPModel();
        public string User = "Student";
        string UserCode, Password, msg, OTP;
        TextView tvSpinnerTextView;
        ProgressDialog _progressDialog;
        CheckBox Chk;
        RadioButton radio_Student, radio_Employee;
        /// <summary>
        /// Java.Interop.Export exposes this method to Java under the name "Chk_Onclick", which is
        /// how a layout onClick attribute can reach it. Checked shows the password as plain text;
        /// unchecked switches back to the masked password variation. After each switch,
        /// SetSelection puts the cursor at the end of the typed text.
        /// </summary>
        [Java.Interop.Export("Chk_Onclick")]
        public void Chk_Onclick(View v)
        {
            if (Chk.Checked)
            {
                password.InputType = Android.Text.InputTypes.ClassText;
                password.SetSelection(password.Text.Length);
            }
            else if (!Chk.Checked)
            {
                password.InputType = InputTypes.ClassText | InputTypes.TextVariationPassword;
                password.SetSelection(password.Text.Length);
            }
        }
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            SetContentView(Resource.Layout.Login2_Activity);

            // One progress dialog is shared by the login call and both OTP calls.
            _progressDialog = new ProgressDialog(this);
            _progressDialog.SetMessage("Please wait...");

            studentcode = FindViewById<EditText>(Resource.Id.txtCode);
            password = FindViewById<EditText>(Resource.Id.txtPassword);

            radio_Student = FindViewById<RadioButton>(Resource.Id.radio_Student);
            radio_Employee = FindViewById<RadioButton>(Resource.Id.radio_Employee);

            Chk = FindViewById<CheckBox>(Resource.Id.chkShowPassword);

            forgotPassword = FindViewById<TextView>(Resource.Id.txtForgotPassword);
            txtOtpLogin = FindViewById<TextView>(Resource.Id.txtOtpLogin);
            Button btnSubmit = FindViewById<Button>(Resource.Id.btnLogin);
            // DoLogin is async void and is attached directly as the Click handler, so clicks do
            // not wait for an earlier login to finish.
            btnSubmit.Click += DoLogin;

            // Both OTP links are set to Gone here. In that state they take no space and cannot be
            // clicked.
            forgotPassword.Visibility = ViewStates.Gone;
            txtOtpLogin.Visibility = ViewStates.Gone;

            Chk.Checked = false;

            // Html.FromHtml with <u> underlines the text so the links look clickable.
            forgotPassword.TextFormatted = Html.FromHtml("<u>Forgot Password</u>");
            txtOtpLogin.TextFormatted = Html.FromHtml("<u>Login With OTP</u>");

            // This is the forgot-password flow. It needs a user code, then sets User from the
            // checked radio button. If neither radio is checked, it alerts and stops before
            // SendOTP.
            forgotPassword.Click += (sender, e) =>
            {
                if (studentcode.Text == "")
                {
                    DialogHelper.ShowDialogAlert("Error", "Please Enter Your User Code", this);
                    return;
                }
                if (radio_Student.Checked == true)
                {
                    User = "Student";
                }
                else if (radio_Employee.Checked == true)
                {
                    User = "Employee";
                }
                else
                {
                    DialogHelper.ShowDialogAlert("Error", "Please Select a User Type!", this);
                    return;
                }

                SendOTP();
            };
            // This has the same checks as the forgot-password link, but leads to SendOTPForLogin
            // and then the OTP login screen.
            txtOtpLogin.Click += (sender, e) =>
            {
                if (studentcode.Text == "")
                {
                    DialogHelper.ShowDialogAlert("Error", "Please Enter Your User Code", this);
                    return;
                }
                if (radio_Student.Checked == true)
                {
                    User = "Student";
                }
                else if (radio_Employee.Checked == true)
                {
                    User = "Employee";
                }
                else
                {
                    DialogHelper.ShowDialogAlert("Error", "Please Select a User Type!", this);
                    return;
                }

                SendOTPForLogin();
            };


        }

        /// <summary>
        /// The value is trimmed and committed synchronously to the "OTP" file under "OTPCode".
        /// OTPLoginActivity reads that key in OnCreate and compares the typed code against it.
        /// </summary>
        public void OTPStoreInfo(string OTP)
        {
            var PSREditor = this.GetSharedPreferences("OTP", FileCreationMode.Private).Edit();
            PSREditor.PutString("OTPCode", OTP.ToString().Trim());
            PSREditor.Commit();
        }

        /// <summary>
        /// User and the user code travel in the shared oTP object. The awaited reply replaces oTP,
        /// so the UserId passed on later comes from the server's reply, not from the request. A
        /// non-null returnMsg counts as success, and that text itself is stored as the OTP.
        /// Navigation to ForgotPasswordActivity is in the handler given to the success alert, not
        /// in this method's own flow.
        /// </summary>
        private async void SendOTP()
        {
            oTP.UserType = User;
            oTP.userCode = studentcode.Text;
            try
            {
                _progressDialog.Show();

                // If the service returns null, reading oTP.returnMsg throws a
                // NullReferenceException. The catch below then shows that exception's message.
                oTP = await new LoginHttpService().SentOTPorMailAync(oTP);
                if (oTP.returnMsg != null)
                {
                    _progressDialog.Hide();
                    OTPStoreInfo(oTP.returnMsg);

                    DialogHelper.ShowDialogAlert("Success", "OTP has been sent to your Register ContactNo", this, (senderAlert, args) =>
                    {
                        var intent = new Intent(this, typeof(ForgotPasswordActivity));
                        intent.AddFlags(ActivityFlags.NewTask);
                        intent.PutExtra("UserCode", studentcode.Text);
                        intent.PutExtra("User", User);
                        intent.PutExtra("UserId", oTP.UserId);
                        StartActivity(intent);
                    });
                }
                else
                {
                    _progressDialog.Hide();
                    DialogHelper.ShowDialogAlert("Error", "Something is wrong! try again", this);
                }
            }
            catch (Exception ex)
            {
                _progressDialog.Hide();
                // Unlike password login, this shows the raw exception message to the user.
                DialogHelper.ShowDialogAlert("Error", ex.Message, this);
            }

        }

        /// <summary>
        /// Same steps as SendOTP, with a different success text. The alert's handler opens
        /// OTPLoginActivity, which checks the stored OTP and completes the login.
        /// </summary>
        private async void SendOTPForLogin()
        {
            oTP.UserType = User;
            oTP.userCode = studentcode.Text;
            try
            {
                _progressDialog.Show();

                oTP = await new LoginHttpService().SentOTPorMailAync(oTP);
                if (oTP.returnMsg != null)
                {
                    _progressDialog.Hide();
                    OTPStoreInfo(oTP.returnMsg);

                    DialogHelper.ShowDialogAlert("Success", "OTP has been sent to your Register ContactNo and Your Register Email-Id..", this, (senderAlert, args) =>
                    {
                        var intent = new Intent(this, typeof(OTPLoginActivity));
                        intent.AddFlags(ActivityFlags.NewTask);
                        intent.PutExtra("UserCode", studentcode.Text);
                        intent.PutExtra("User", User);
                        intent.PutExtra("UserId", oTP.UserId);
                        StartActivity(intent);
                    });
                }
                else
                {
                    _progressDialog.Hide();
                    DialogHelper.ShowDialogAlert("Error", "Something is wrong! try again", this);
                }
            }
            catch (Exception ex)
            {
                _progressDialog.Hide();
                DialogHelper.ShowDialogAlert("Error", ex.Message, this);
            }

        }

        /// <summary>
        /// Returns the current User value. It is "Student" until a click handler sets it from the
        /// radios.
        /// </summary>
        public string getMyData()
        {
            return this.User;
        }

        /// <summary>
        /// The dialog is shown before the user-type check. If no radio is checked, the return
        /// inside try still passes through finally, which hides it. Only the exact value "Student"
        /// picks the student path. Any other value takes the employee path, and here that can only
        /// be "Employee".
        /// </summary>
        private async void DoLogin(object sender, EventArgs e)
        {
            _progressDialog.Show();
            try
            {
                if (radio_Student.Checked == true)
                {
                    User = "Student";
                }
                else if (radio_Employee.Checked == true)
                {
                    User = "Employee";
                }
                else
                {
                    DialogHelper.ShowDialogAlert("Error", "Please Select a User Type!", this);
                    return;
                }
                UserCode = studentcode.Text;
                Password = password.Text;

                _progressDialog.Show();
                if (this.User == "Student")
                {
                    // The user code goes in the Email field of Users, for both student and
                    // employee login.
                    Users user = await new LoginHttpService().LoginAsync(new Users()
                    {
                        Email = UserCode,
                        Password = Password
                    });
                    if (user != null)
                    {
                        // The three address parts are joined with commas, and a null part becomes
                        // empty. For example, street "12 Main", village null and district "North"
                        // give "12 Main,,North".
                        string CombineAddress = (user.PresentAddressStreet + "," + user.PresentAddressVillage + "," + user.PresentAddressDistrict);
                        // Storeinfo takes its arguments by position. Many neighbours are both
                        // strings or both ints, so a swapped argument still compiles and stores
                        // the wrong value. user.StudentName.ToString() and the plain Trim calls
                        // inside Storeinfo throw on null values. The catch below turns that into
                        // the generic login error.
                        Storeinfo(User, CombineAddress, user.CurrentYear, user.IsProfileUpdated, user.Password, user.ImageUrl, user.ProgrammeId.ToString(), user.Email, user.MobileNo, user.StudentId.ToString(), user.StudentName.ToString(), user.CourseName, user.CourseId, user.FirstSubjectName, user.SecondSubjectName, user.ThirdSubjectName, user.CompulsorySubjectName, user.SessionId, user.StudentCode, user.CurrentSemester, user.RegistrationNo, user.UniversityRollNo, user.ApplicantId, user.CompanyId, user.AdmissionSessionId);

                        _progressDialog.Hide();
                        Intent intent = new Intent(this, typeof(MainActivity));
                        // NewTask, together with the MainActivity launch, starts the main screen
                        // from this activity. This activity is not finished here.
                        intent.AddFlags(ActivityFlags.NewTask);
                        intent.PutExtra("User", User);
                        intent.PutExtra("UserId", user.StudentId);
                        StartActivity(intent);
                    }
                    else
                    {
                        DialogHelper.ShowDialogAlert("Error", "Wrong Credentials. Please try again!", this);
                        _progressDialog.Hide();
                    }

                }
                else
                {
                    Employee userEmployee = await new LoginHttpService().EmployeeLoginAsync(new Users()
                    {
                        Email = UserCode,
                        Password = Password
                    });
                    if (userEmployee != null)
                    {
                        // The employee profile goes to the "EmployeeLogin" file.
                        // LeaveRequestActivity later reads EmployeeId from that same file.
                        EmployeeStoreInfo(User, userEmployee.BranchId, userEmployee.Password, userEmployee.DataFlow, userEmployee.FinYrID, userEmployee.EmpRole, userEmployee.SesFromDate, userEmployee.SesToDate, userEmployee.EmployeeId, userEmployee.FirstName, userEmployee.MiddleName, userEmployee.LastName, userEmployee.EmpCode, userEmployee.EmployeeId, userEmployee.Designation);
                        _progressDialog.Hide();
                        Intent intent = new Intent(this, typeof(MainActivity));
                        intent.AddFlags(ActivityFlags.NewTask);
                        intent.PutExtra("User", User);
                        intent.PutExtra("UserId", userEmployee.EmployeeId);
                        StartActivity(intent);
                    }
                    else
                    {
                        DialogHelper.ShowDialogAlert("Error", "Wrong Credentials. Please try again!", this);
                        _progressDialog.Hide();
                    }
                }

            }
            catch (Exception)
            {
                // Every failure in either branch, including null fields that trip Trim during
                // storage, ends in this one message.
                DialogHelper.ShowDialogAlert("Error", "Some error occured during login. Please try again!", this);
                _progressDialog.Hide();
            }
            finally
            {
                // This runs after every path, including the early return when no user type is
                // selected.
                _progressDialog.Hide();
            }
        }

        /// <summary>
        /// Writes the student profile to the "Login" preferences. The password is trimmed, then
        /// stored only as the result of Utility.HashPassword. ImageUrl and the four subject names
        /// use ?. so they may be stored as null. The other strings trimmed with a plain Trim throw
        /// when null. CurrentYear and CourseId are stored as strings, the session and id values as
        /// ints. AdmissionSessionId goes under the key "AdmSessionId". Commit writes synchronously
        /// before MainActivity starts.
        /// </summary>
        public void Storeinfo(string User, string Address, int CurrentYear, bool IsProfileUpdated, string Password, string ImageUrl, string ProgrammeId, string email, string MobileNo, string StudentId, string StudentName, string CourseName, int CourseId, string FirstSubjectName, string SecondSubjectName, string ThirdSubjectName, string CompulsorySubjectName, int SessionId, string StudentCode, int CurrentSemester, string RegistrationNo, string UniversityRollNo, int applicationid, int CompanyId, int AdmissionSessionId)
        {

            var PSREditor = this.GetSharedPreferences("Login", FileCreationMode.Private).Edit();
            PSREditor.PutString("ImageUrl", ImageUrl?.Trim());
            PSREditor.PutString("Password", Utility.HashPassword(Password.Trim()));
            PSREditor.PutString("User", User.Trim());
            PSREditor.PutString("CurrentYear", Convert.ToString(CurrentYear));
            PSREditor.PutBoolean("IsProfileUpdated", IsProfileUpdated);
            PSREditor.PutString("ProgrammeId", ProgrammeId.Trim());
            PSREditor.PutString("StudentId", StudentId.Trim());
            PSREditor.PutString("email", email.Trim());
            PSREditor.PutString("MobileNo", MobileNo.Trim());
            PSREditor.PutString("CourseName", CourseName.Trim());
            PSREditor.PutString("Address", Address.Trim());
            PSREditor.PutString("StudentName", StudentName.Trim());
            PSREditor.PutString("CourseId", CourseId.ToString().Trim());
            PSREditor.PutString("FirstSubjectName", FirstSubjectName?.ToString().Trim());
            PSREditor.PutString("SecondSubjectName", SecondSubjectName?.ToString().Trim());
            PSREditor.PutString("ThirdSubjectName", ThirdSubjectName?.ToString().Trim());
            PSREditor.PutString("CompulsorySubjectName", CompulsorySubjectName?.ToString().Trim());
            PSREditor.PutInt("SessionId", SessionId);
            PSREditor.PutInt("AdmSessionId", AdmissionSessionId);
            PSREditor.PutInt("CurrentSemester", CurrentSemester);
            PSREditor.PutInt("applicationid", applicationid);
            PSREditor.PutInt("CompanyId", CompanyId);
            PSREditor.PutString("StudentCode", StudentCode);
            PSREditor.PutString("RegistrationNo", RegistrationNo);
            PSREditor.PutString("UniversityRollNo", UniversityRollNo);
            PSREditor.Commit();
        }
        /// <summary>
        /// Writes the employee profile to the "EmployeeLogin" preferences. The numeric ids are
        /// stored as strings, which is why readers use GetString and convert them back. Only
        /// MiddleName tolerates null; every other string is trimmed with a plain Trim. The password
        /// is stored as its Utility.HashPassword result.
        /// </summary>
        public void EmployeeStoreInfo(string User, int BranchId, string Password, int DataFlow, string FinYrID, string EmpRole, string SesFromDate, string SesToDate, int EmployeeId, string FirstName, string MiddleName, string LastName, string EmpCode, int employeeId, string Designation)
        {

            var PSREditor = this.GetSharedPreferences("EmployeeLogin", FileCreationMode.Private).Edit();
            PSREditor.PutString("BranchId", BranchId.ToString().Trim());
            PSREditor.PutString("DataFlow", DataFlow.ToString().Trim());
            PSREditor.PutString("EmployeeId", EmployeeId.ToString().Trim());
            PSREditor.PutString("Password", Utility.HashPassword(Password.Trim()));
            PSREditor.PutString("User", User.Trim());
            PSREditor.PutString("FinYrID", FinYrID.Trim());
            PSREditor.PutString("EmpRole", EmpRole.Trim());
            PSREditor.PutString("SesFromDate", SesFromDate.Trim());
            PSREditor.PutString("SesToDate", SesToDate.Trim());
            PSREditor.PutString("FirstName", FirstName.Trim());
            PSREditor.PutString("MiddleName", MiddleName?.Trim());
            PSREditor.PutString("LastName", LastName.Trim());
            PSREditor.PutString("EmpCode", EmpCode.Trim());
            PSREditor.PutString("Designation", Designation.Trim());
            PSREditor.Commit();
        }
        /// <summary>
        /// FinishAffinity closes this activity and every activity below it with the same affinity
        /// in the task. Back on the login screen therefore leaves the app's stack instead of
        /// returning to an earlier screen.
        /// </summary>
        public override void OnBackPressed()

        {
            FinishAffinity();

        }

        /// <summary>
        /// A touch that no child view consumes reaches here. It hides the soft keyboard for both
        /// input fields, then falls back to default handling.
        /// </summary>
        public override bool OnTouchEvent(MotionEvent e)
        {
            InputMethodManager manager = (InputMethodManager)GetSystemService(Context.InputMethodService);
            manager.HideSoftInputFromWindow(studentcode.WindowToken, 0);
            manager.HideSoftInputFromWindow(password.WindowToken, 0);
            return base.OnTouchEvent(e);
        }
    }
}
