/*
 * Shows a student's admission fee lines in a list and lets the student open two printable portal
 * pages in Chrome: an acknowledgement and a money receipt. OnCreate reads the student, programme
 * and session ids from the "Login" shared preferences, starts the async fee load, and then wires
 * the two buttons. LoadFees replaces ListTarget with the service result and binds it to the list.
 * Both button handlers read the application id from that shared list and use the ids read in
 * OnCreate to build the page address.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Android.App;
using Android.Content;
using Android.Content.Res;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using VallaVik.Adapter;
using VallaVik.HttpResponce;
using VallaVik.Model;
using Android.Net;
using Newtonsoft.Json.Linq;
using Com.Bumptech.Glide;

namespace VallaVik.Activities
{
    [Activity(Label = "AddMissionFeeActivity")]
    public class AddMissionFeeActivity : Activity
    {
        ListView listViewTarget;
        Button btn_DownloadSlip, btn_Downloadpaymentslip;
        ISharedPreferences SR;
        String StudentId, ProgrammeId, SessionId;
        /// <summary>
        /// Starts as an empty list so that a button tap before the load ends finds Count zero
        /// rather than a null list; LoadFees later replaces the whole reference.
        /// </summary>
        List<StudentBillDetails> ListTarget = new List<StudentBillDetails>();
        /// <summary>
        /// Integer copies of the ids, set once in OnCreate and sent both to the fee service and in
        /// the acknowledgement address.
        /// </summary>
        int stuid, proid, sessid;
        ProgressDialog _progressDialog;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            SetContentView(Resource.Layout.AddMissionFeeChallan);
            SR = Android.App.Application.Context.GetSharedPreferences("Login", FileCreationMode.Private);
            StudentId = SR.GetString("StudentId", "");
            ProgrammeId = SR.GetString("ProgrammeId", "");
            // The session id is stored as an int, while the student and programme ids are stored
            // as strings and parsed below.
            sessid = SR.GetInt("SessionId", 0);
            // Convert.ToInt32 throws on the empty-string default, so the login data must already
            // hold numeric ids when this activity starts.
            stuid = Convert.ToInt32(StudentId);
            proid = Convert.ToInt32(ProgrammeId);

            // The dialog stays up until LoadFees hides it, because a touch outside it does not
            // dismiss it.
            _progressDialog = new ProgressDialog(this);
            _progressDialog.SetMessage("Please wait...");
            _progressDialog.SetCanceledOnTouchOutside(false);
            listViewTarget = FindViewById<ListView>(Resource.Id.ListviewChakka);
            btn_DownloadSlip = FindViewById<Button>(Resource.Id.btn_DownloadSlip);
            btn_Downloadpaymentslip = FindViewById<Button>(Resource.Id.btn_Downloadpaymentslip);
            // Handlers are wired after the load starts, but the load awaits, so a tap can come
            // before ListTarget is filled; it then says no record was found.
            LoadFees();
            btn_DownloadSlip.Click += Btn_DownloadSlip_Click;
            btn_Downloadpaymentslip.Click += Btn_Downloadpaymentslip_Click;
        }

        private void Btn_Downloadpaymentslip_Click(object sender, EventArgs e)
        {
            if (ListTarget.Count == 0)
            {
                DialogHelper.ShowDialogAlert("Message", "No Fees Record Found", this);
                return;
            }
            // Uses the application id of the first fee line.
            var appnum = ListTarget[0].ApplicationId;
            try
            {
                // The page address is wrapped in the googlechrome scheme so the intent opens in
                // Chrome; if no installed app handles that scheme, StartActivity throws and the
                // catch shows the install message.
                var uri = Android.Net.Uri.Parse("googlechrome://navigate?url=" + "https://school-portal.example/erp/StudentPortal/AdmissionFeeMoneyReceiptForStudentApp.aspx?DATA=" + appnum.ToString());
                var intent = new Intent(Intent.ActionView, uri);
                StartActivity(intent);
            }
            catch (Exception x) { DialogHelper.ShowDialogAlert("Message", "please Install Google Chrome!" , this); }
        }

       
        private void Btn_DownloadSlip_Click(object sender, EventArgs e)
        {
            if (ListTarget.Count == 0)
            {
                DialogHelper.ShowDialogAlert("Message", "No Fees Record Found", this);
                return;
            }
            var appnum = ListTarget[0].ApplicationId;
            try
            {
                // Unlike the receipt, this address also carries the session, programme and student
                // ids; for example application id 501, session 4, programme 12 and student 77 give
                // DATA=501&SessionId=4&ProgrammeId=12&StudentId=77.
                var uri = Android.Net.Uri.Parse("googlechrome://navigate?url=" + "https://school-portal.example/erp/StudentPortal/AdmissionAcknowledgementPrintApp.aspx?DATA=" + appnum.ToString() +
                    "&SessionId=" + sessid.ToString() + "&ProgrammeId=" + proid.ToString() + "&StudentId=" + stuid.ToString());
                var intent = new Intent(Intent.ActionView, uri);
                StartActivity(intent);
            }
            catch (Exception x) { DialogHelper.ShowDialogAlert("Message", "please Install Google Chrome!" , this); }
        }

       
        /// <summary>
        /// This method is async void, so callers cannot await it and exceptions only reach the
        /// catch here; the progress dialog is shown first and hidden in finally on every path.
        /// </summary>
        private async void LoadFees()
        {
            try
            {
                _progressDialog.Show();

                // The result replaces ListTarget, so the button handlers and the adapter read the
                // same list.
                ListTarget = await new StudentHttpService().GetAddMissionFeeslistAsync(stuid, sessid, proid);
                // Only null hides the buttons; an empty list still shows them, and a tap then
                // says no record was found.
                if (ListTarget != null)
                {
                        _progressDialog.Hide();
                        btn_DownloadSlip.Visibility = Android.Views.ViewStates.Visible;
                        btn_Downloadpaymentslip.Visibility = Android.Views.ViewStates.Visible;
                        listViewTarget.Adapter = new AddMissionFeeAdapter(Android.App.Application.Context, ListTarget);
                }
                else
                {
                    _progressDialog.Hide();
                    // Hiding both buttons on a null result keeps the handlers from reading
                    // ListTarget, which is now null.
                    btn_DownloadSlip.Visibility = Android.Views.ViewStates.Gone;
                    btn_Downloadpaymentslip.Visibility = Android.Views.ViewStates.Gone;

                    DialogHelper.ShowDialogAlert("Message", "No Fees Record Found", this);
                }
            }
            catch (Exception ex)
            {

                // Any failure from the service or the binding ends here; if the call itself threw,
                // ListTarget keeps the list it held before.
                DialogHelper.ShowDialogAlert("Message", "Something is Wrong. Try Again!", this);
                _progressDialog.Hide();
            }
            finally
            {
                // Runs on every path, including after an exception, so the dialog never stays on
                // screen.
                _progressDialog.Hide();
            }

        }

        private void ListViewTarget_ItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {

        }

       
        /// <summary>
        /// Encrypts text with AES under a key and IV derived by Rfc2898DeriveBytes from a fixed
        /// password and salt, and returns Base64 text. Because the key and IV are the same on each
        /// call, equal inputs always give equal output.
        /// </summary>
        public string Encrypt(string clearText)
        {
            string EncryptionKey = "ENCRYPTION_KEY_PLACEHOLDER";
            // Encoding.Unicode is UTF-16, two bytes per character: "12345" becomes 10 bytes, which
            // AES pads to one 16-byte block and Base64 turns into 24 characters.
            byte[] clearBytes = Encoding.Unicode.GetBytes(clearText);
            using (System.Security.Cryptography.Aes encryptor = System.Security.Cryptography.Aes.Create())
            {
                System.Security.Cryptography.Rfc2898DeriveBytes pdb = new System.Security.Cryptography.Rfc2898DeriveBytes(EncryptionKey, Encoding.ASCII.GetBytes("SALT_PLACEHOLDER"));
                // The key and IV come in order from the same derived stream: 32 bytes for a
                // 256-bit key, then the next 16 for the IV. Swapping these two calls changes both
                // values.
                encryptor.Key = pdb.GetBytes(32);
                encryptor.IV = pdb.GetBytes(16);
                using (System.IO.MemoryStream ms = new System.IO.MemoryStream())
                {
                    using (System.Security.Cryptography.CryptoStream cs = new System.Security.Cryptography.CryptoStream(ms, encryptor.CreateEncryptor(), System.Security.Cryptography.CryptoStreamMode.Write))
                    {
                        cs.Write(clearBytes, 0, clearBytes.Length);
                        // Closing the CryptoStream writes the final padded block, so reading ms
                        // before this would miss that block; ToArray still works after the close
                        // also closes the MemoryStream.
                        cs.Close();
                    }
                    clearText = Convert.ToBase64String(ms.ToArray());
                }
            }
            return clearText;
        }
    }
}
