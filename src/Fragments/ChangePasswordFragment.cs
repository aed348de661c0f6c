/*
 * Lets a signed-in student or employee change their password. OnCreateView reads the stored
 * password hash and user id from the "Login" or "EmployeeLogin" preferences, depending on
 * ContainerActivity.User. The submit handler checks the typed current password against that hash
 * before sending the new one through LoginHttpService. When the reply starts with the success
 * text, the new hash replaces the stored one, so the next change compares against it.
 */
using System;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Widget;
using VallaVik.Activities;
using VallaVik.Adapter;
using VallaVik.HttpResponce;
using VallaVik.Model;
using Newtonsoft.Json;

namespace VallaVik.Fragments
{
    public class ChangePasswordFragment : FragmentBase
    {
        private TextView txtoldPwd;
        private TextView txtNewPwd;
        private TextView txtConpwd;
        private Button btnSubmit;


        /// <summary>
        /// Preferences file chosen in OnCreateView; kept so that a successful change writes the new
        /// hash back to the same file.
        /// </summary>
        private ISharedPreferences SR;
        /// <summary>
        /// Holds the hash of the current password, not the plain text.
        /// </summary>
        private string Password;
        private string UserId;
        Employee employee = new Employee();
        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            View view = inflater.Inflate(Resource.Layout.layout_changepassword, container, false);
            txtoldPwd = view.FindViewById<TextView>(Resource.Id.txtoldPwd);
            txtNewPwd = view.FindViewById<TextView>(Resource.Id.txtNewPwd);
            btnSubmit = view.FindViewById<Button>(Resource.Id.btnSubmit);
            txtConpwd = view.FindViewById<TextView>(Resource.Id.txtConpwd);
            if (ContainerActivity.User == "Student")
            {
                SR = Application.Context.GetSharedPreferences("Login", FileCreationMode.Private);
                Password = SR.GetString("Password", "");
                UserId = SR.GetString("StudentId", "");

            }
            else
            {
                SR = Application.Context.GetSharedPreferences("EmployeeLogin", FileCreationMode.Private);
                Password = SR.GetString("Password", "");
                UserId = SR.GetString("EmployeeId", "");
            }
            btnSubmit.Click += BtnSubmit_Click;
            return view;
        }

        private async void BtnSubmit_Click(object sender, EventArgs e)
        {
            // The typed old password is hashed before the comparison; a mismatch stops here and
            // nothing is sent.
            if (Utility.HashPassword(txtoldPwd.Text) != Password)
            {
                DialogHelper.ShowDialogAlert("Error", "Current Password Doesn't match, Try Again!", ContainerActivity);
                return;
            }
            else if (txtNewPwd.Text != txtConpwd.Text)
            {
                DialogHelper.ShowDialogAlert("Error", "New Password and Doesn't match, Try Again!", ContainerActivity);

            }
            else
            {
                // Students and employees both send their id as EmployeeId, and UserType tells the
                // service which one it is. UserId must parse as an integer for Convert.ToInt32.
                Employee employee = new Employee();
                employee.UserType = ContainerActivity.User;
                employee.Password = txtNewPwd.Text;
                employee.EmployeeId = Convert.ToInt32(UserId);
                try
                {
                    LoginHttpService loginHttpService = new LoginHttpService();
                    string _result = await loginHttpService.ChangePasswordAsync(employee);
                    if (_result != null)
                    {
                        // Only a reply with this prefix updates the stored hash; any other
                        // non-null reply is still shown but leaves the old hash in place.
                        if (_result.StartsWith("Password has been changed"))
                        {
                            Password = Utility.HashPassword(employee.Password.Trim());
                            SR.Edit().PutString("Password", Password).Commit();
                        }
                        DialogHelper.ShowDialogAlert("Message", "" + _result, ContainerActivity);
                        ContainerActivity.ProgressDialog.Hide();
                    }
                }
                catch (Exception ex)
                {
                    DialogHelper.ShowDialogAlert("Error", "Details Load Failed! try again..", ContainerActivity);
                    ContainerActivity.ProgressDialog.Hide();
                }
                finally { ContainerActivity.ProgressDialog.Hide(); }
            }
        }
    }
}
