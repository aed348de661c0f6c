/*
 * Shows whether a student's college leaving certificate is available and lets them open it. On
 * creation it reads StudentId and StudentCode from the "Login" preferences, shows the host's
 * progress dialog and asks StudentHttpService for the pass-out records of that code. Only the
 * first record is checked: a non-zero LibraryClearanceId reveals the certificate panel with its
 * session and status. Otherwise an alert offers the way back to MainActivity. The download button
 * opens the certificate page for the numeric StudentId in Chrome through its URL scheme.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Widget;
using VallaVik.Activities;
using VallaVik.HttpResponce;
using VallaVik.Model;
using Newtonsoft.Json;

namespace VallaVik.Fragments
{
    public class CollegeLeavingCertificateFragment : FragmentBase
    {
        TextView txt_session, txt_status;
        Button btn_download;
        LinearLayout lin_college_leaving_certificate;
        ISharedPreferences SR;
        private string StudentId;

        List<DownloadManagerModel> ListTarget;
        string StudentCode;
        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            View view = inflater.Inflate(Resource.Layout.layout_college_leaving_certificate, container, false);
            SR = Application.Context.GetSharedPreferences("Login", FileCreationMode.Private);
            StudentId = SR.GetString("StudentId", "");
            StudentCode = SR.GetString("StudentCode", "");
            btn_download = view.FindViewById<Button>(Resource.Id.btn_download);
            lin_college_leaving_certificate = view.FindViewById<LinearLayout>(Resource.Id.lin_college_leaving_certificate);
            txt_session = view.FindViewById<TextView>(Resource.Id.txt_session);
            txt_status = view.FindViewById<TextView>(Resource.Id.txt_status);
            ContainerActivity.ProgressDialog.Show();
            GetDownloadCertificate();
            btn_download.Click += Btn_download_Click;
            return view;
        }

        private void Btn_download_Click(object sender, EventArgs e)
        {
            try
            {
                Android.Net.Uri uri = Android.Net.Uri.Parse("googlechrome://navigate?url=https://portal.example/erp/" +
                 "StudentPortal/CollegeLeavingCertificate.aspx?StudentId=" +
                   Convert.ToInt32(StudentId).ToString());
                Intent i = new Intent(Intent.ActionView, uri);
                Context.StartActivity(i);
            }
            catch (Exception)
            {
                DialogHelper.ShowDialogAlert("Error", "Please Install Google Chrome!", ContainerActivity);
            }
        }
        async void GetDownloadCertificate()
        {
            try
            {
                // Records are looked up by StudentCode, while the download link uses StudentId.
                ListTarget = await new StudentHttpService().Getusp_StudentPassout_GetAllAsync(StudentCode);

                if (ListTarget != null)
                {
                    ContainerActivity.ProgressDialog.Hide();

                    // Only the first record decides. An empty list makes ListTarget[0] throw, and
                    // the catch below then only hides the progress dialog, with no message.
                    if (ListTarget[0].LibraryClearanceId != 0)
                    {
                        lin_college_leaving_certificate.Visibility = ViewStates.Visible;
                        txt_session.Text = ListTarget[0].AcademicSession;
                        txt_status.Text = ListTarget[0].LibraryStatus;
                    }
                    else
                    {
                        lin_college_leaving_certificate.Visibility = ViewStates.Gone;
                        ContainerActivity.ProgressDialog.Hide();
                        // Tapping the alert's button starts MainActivity with User set to
                        // "Student" and the StudentId as UserId.
                        DialogHelper.ShowDialogAlert("Message", "No Certificate Enabled For Now!", ContainerActivity, (senderAlert, args) =>
                        {
                            Intent i = new Intent(ContainerActivity, typeof(MainActivity));
                            i.PutExtra("User", "Student");
                            i.PutExtra("UserId", StudentId);
                            StartActivity(i);
                        });
                    }
                }
                else
                {
                    // A null reply is handled the same way as a record without clearance.
                    lin_college_leaving_certificate.Visibility = ViewStates.Gone;
                    ContainerActivity.ProgressDialog.Hide();
                    DialogHelper.ShowDialogAlert("Message", "No Certificate Enabled For Now!", ContainerActivity, (senderAlert, args) =>
                    {
                        Intent i = new Intent(ContainerActivity, typeof(MainActivity));
                        i.PutExtra("User", "Student");
                        i.PutExtra("UserId", StudentId);
                        StartActivity(i);
                    });
                }
            }
            catch (Exception ex)
            {
                ContainerActivity.ProgressDialog.Hide();

            }
            finally { ContainerActivity.ProgressDialog.Hide(); }
        }

    }
}
