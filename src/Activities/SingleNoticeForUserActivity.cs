/*
 * Shows a single notice: OnCreate reads the notice id and user from the Intent, binds the text
 * views and starts GetNoticeDetails, which fetches the notice and fills in the title, HTML body,
 * number and dates. Pressing back opens MainActivity again with the same User extra.
 */
using System;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Widget;
using Java.Util;
using VallaVik.HttpResponce;
using VallaVik.Model;
using Newtonsoft.Json;

namespace VallaVik.Activities
{
    [Activity(Label = "SingleNoticeForUserActivity")]

    public class SingleNoticeForUserActivity : Activity
    {
        TextView tvTitle, tvBody , tvPublishedfromDate, tvCollegeName, noticeNumber , noticeDate;
        public ProgressDialog ProgressDialog;
        public string User;
        public string NoticeId;
        int noticeid;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            SetContentView(Resource.Layout.singlenotice_layout);
            this.ProgressDialog = new ProgressDialog(this);
            this.ProgressDialog.SetMessage("Please Wait....");
            this.ProgressDialog.SetCanceledOnTouchOutside(false);
            User = Intent.GetStringExtra("User");
            NoticeId = Intent.GetStringExtra("NoticeId");
            // Convert.ToInt32 turns a missing (null) extra into 0; a non-numeric string throws
            // here.
            noticeid = Convert.ToInt32(NoticeId);
            tvTitle = FindViewById<TextView>(Resource.Id.tvTitle);
            tvBody = FindViewById<TextView>(Resource.Id.tvBody);
            tvPublishedfromDate = FindViewById<TextView>(Resource.Id.tvPublishedfromDate);
            noticeNumber = FindViewById<TextView>(Resource.Id.noticeNumber);
            noticeDate = FindViewById<TextView>(Resource.Id.noticeDate);
            GetNoticeDetails(noticeid);

        }
        /// <summary>
        /// Fetches the notice by id; a null reply shows a "No new Notice Found" alert, and an
        /// exception shows a generic one.
        /// </summary>
        private async void GetNoticeDetails(int noticeid)
        {
            try
            {
                var _mainservices = new EmployeeHttpService();
                NoticeModel modelNotice = new NoticeModel();
                modelNotice = await _mainservices.Notice_AppGetByNoticeIdForUserAsync(noticeid);
                if (modelNotice != null)
                {
                    this.ProgressDialog.Hide();
                    string noticeBody = modelNotice.NoticeBody;
                    tvTitle.Text = modelNotice.NoticeTitle;
                    // Html.FromHtml turns the stored markup into styled spans, so tags show as
                    // formatting instead of literal text.
                    tvBody.SetText(Android.Text.Html.FromHtml(noticeBody), TextView.BufferType.Spannable);
                    // Both dates are shown as dd/MM/yyyy.
                    tvPublishedfromDate.Text = "Posted : " + modelNotice.PublishFromDate.ToString("dd/MM/yyyy");
                    noticeNumber.Text = "Notice Number : " + modelNotice.NoticeNumber;
                    noticeDate.Text= "Notice Date : "+ modelNotice.NoticeDate.ToString("dd/MM/yyyy");
                }
                else
                {
                    DialogHelper.ShowDialogAlert("Message", "No new Notice Found!", this);
                    this.ProgressDialog.Hide();
                }

            }
            catch (Exception ex)
            {
                DialogHelper.ShowDialogAlert("Message", "Something is wrong!", this);
                this.ProgressDialog.Hide();
            }
            finally
            {
                this.ProgressDialog.Hide();
            }
        }
        /// <summary>
        /// The base method is not called, so this activity is not finished; a new MainActivity is
        /// started on top of it and receives User back.
        /// </summary>
        public override void OnBackPressed()
        {
            Intent i = new Intent(this, typeof(MainActivity));
            i.PutExtra("User", User);
            StartActivity(i);
        }
    }
}
