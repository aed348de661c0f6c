/*
 * Completes an OTP login. The user types the code, and it is compared on the device with the value
 * that Login2Activity saved under "OTP"/"OTPCode". On a match, OTPLoginAsync or
 * EmployeeOTPLoginAsync is called with only the user code. The returned profile is saved to the
 * same preference files as password login, and MainActivity opens. User, UserCode and UserId
 * arrive as intent extras from Login2Activity.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Widget;
using VallaVik.HttpResponce;
using VallaVik.Model;
using Newtonsoft.Json;
using System;

namespace VallaVik.Activities
{
    [Activity(Label = "OTPLoginActivity")]
    public class OTPLoginActivity : Activity
    {
        string User, UserCode;
        Button btnSubmit;
        EditText txtOTP;
        OTPModel oTP = new OTPModel();
        int UserId;
        RadioButton radio_Email, radio_SMS;
        string msg, OTP;
        ISharedPreferences SP;
        ProgressDialog _progressDialog;
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            SetContentView(Resource.Layout.OTPLogin_Activity);

            // The stored OTP is read once, here. A code sent after this screen opened is not seen
            // until the activity is created again.
            SP = Android.App.Application.Context.GetSharedPreferences("OTP", FileCreationMode.Private);
            OTP = SP.GetString("OTPCode", "");

            // UserId becomes 0 if the extra is missing.
            UserId = Intent.GetIntExtra("UserId", 0);
            User = Intent.GetStringExtra("User");
            UserCode = Intent.GetStringExtra("UserCode");

            _progressDialog = new ProgressDialog(this);
            _progressDialog.SetMessage("Please wait...");
            _progressDialog.SetCanceledOnTouchOutside(false);

            btnSubmit = FindViewById<Button>(Resource.Id.btnSubmit);
            txtOTP = FindViewById<EditText>(Resource.Id.txtOtpLogin);
            btnSubmit.Click += BtnSubmit_Click;
        }

        /// <summary>
        /// The checks run in this order: empty input, then no stored OTP ("No OTP Found"), then an
        /// exact string match. The stored value was trimmed but the typed text is not. So " 4821"
        /// with a leading space does not match a stored "4821" and shows "Wrong OTP".
        /// </summary>
        private async void BtnSubmit_Click(object sender, EventArgs e)
        {
            if (txtOTP.Text == "")
            {
                DialogHelper.ShowDialogAlert("Message", "Please Enter Your OTP!", this);
                return;
            }

            if (OTP != "")
            {
                if (txtOTP.Text == OTP)
                {
                    // Only "Student" takes the student path. Any other value, including null when
                    // the extra is missing, is treated as an employee.
                    if (this.User == "Student")
                    {

                        _progressDialog.Show();
                        // Only the user code is sent. This call does not carry the OTP itself.
                        Users user = await new LoginHttpService().OTPLoginAsync(new Users()
                        {
                            Email = UserCode
                        });
                        if (user != null)
                        {
                            _progressDialog.Dismiss();
                            string CombineAddress = (user.PresentAddressStreet + "," + user.PresentAddressVillage + "," + user.PresentAddressDistrict);
                            // This Storeinfo has no CompanyId or AdmissionSessionId parameters.
                            // The "Login" file therefore keeps any earlier values for those two
                            // keys, because editing preferences does not clear keys that are not
                            // written.
                            Storeinfo(User, CombineAddress, user.CurrentYear, user.IsProfileUpdated, user.Password, user.ImageUrl, user.ProgrammeId.ToString(), user.Email, user.MobileNo, user.StudentId.ToString(), user.StudentName.ToString(), user.CourseName, user.CourseId, user.FirstSubjectName, user.SecondSubjectName, user.ThirdSubjectName, user.CompulsorySubjectName, user.SessionId, user.StudentCode, user.CurrentSemester, user.RegistrationNo, user.UniversityRollNo, user.ApplicantId);
                            _progressDialog.Hide();
                            Intent intent = new Intent(this, typeof(MainActivity));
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
                        _progressDialog.Show();
                        // The employee reply is stored exactly as in password login, so
                        // LeaveRequestActivity can read EmployeeId afterwards.
                        Employee employee = await new LoginHttpService().EmployeeOTPLoginAsync(new Users()
                        {
                            Email = UserCode
                        });
                        if (employee != null)
                        {
                            _progressDialog.Dismiss();
                            EmployeeStoreInfo(User, employee.BranchId, employee.Password, employee.DataFlow, employee.FinYrID, employee.EmpRole, employee.SesFromDate, employee.SesToDate, employee.EmployeeId, employee.FirstName, employee.MiddleName, employee.LastName, employee.EmpCode, employee.EmployeeId, employee.Designation);
                            _progressDialog.Hide();
                            Intent intent = new Intent(this, typeof(MainActivity));
                            intent.AddFlags(ActivityFlags.NewTask);
                            intent.PutExtra("User", User);
                            intent.PutExtra("UserId", employee.EmployeeId);
                            StartActivity(intent);
                        }
                        else
                        {
                            // The dialog is dismissed before the alert, so the progress dialog
                            // does not cover it.
                            _progressDialog.Dismiss();
                            DialogHelper.ShowDialogAlert("Error", "Wrong Credentials. Please try again!", this);
                            _progressDialog.Hide();
                        }
                    }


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
        }

        /// <summary>
        /// Same storage as Login2Activity.Storeinfo into "Login", minus the CompanyId and
        /// AdmSessionId entries. Plain Trim calls throw on null strings, while ImageUrl and the
        /// subject names may be stored as null.
        /// </summary>
        public void Storeinfo(string User, string Address, int CurrentYear, bool IsProfileUpdated, string Password, string ImageUrl, string ProgrammeId, string email, string MobileNo, string StudentId, string StudentName, string CourseName, int CourseId, string FirstSubjectName, string SecondSubjectName, string ThirdSubjectName, string CompulsorySubjectName, int SessionId, string StudentCode, int CurrentSemester, string RegistrationNo, string UniversityRollNo, int applicationid)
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
            PSREditor.PutInt("CurrentSemester", CurrentSemester);
            PSREditor.PutInt("applicationid", applicationid);
            PSREditor.PutString("StudentCode", StudentCode);
            PSREditor.PutString("RegistrationNo", RegistrationNo);
            PSREditor.PutString("UniversityRollNo", UniversityRollNo);
            PSREditor.Commit();
        }
        /// <summary>
        /// Writes the same keys, in the same way, as Login2Activity.EmployeeStoreInfo, so both
        /// login paths leave an identical "EmployeeLogin" file.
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
        /// Back starts Login2Activity with the NewTask flag. Neither base.OnBackPressed nor Finish
        /// is called, so this activity stays in the stack.
        /// </summary>
        public override void OnBackPressed()
        {
            var intent = new Intent(this, typeof(Login2Activity));
            intent.AddFlags(ActivityFlags.NewTask);
            StartActivity(intent);
        }

    }
}
