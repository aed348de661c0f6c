/*
 * Shows one notice in full. OnCreateView converts ContainerActivity.Notificationtype to the notice
 * id, finds the text views and starts GetNoticeDetails. That method fetches the notice and fills
 * the title, HTML body, publish date, notice number and notice date. The container's progress
 * dialog is hidden on every path of the loader, including the finally block.
 */
using Android.App;
using Android.OS;
using Android.Text;
using Android.Views;
using Android.Widget;
using VallaVik.HttpResponce;
using VallaVik.Model;
using System;

namespace VallaVik.Fragments
{
    public class SingleNotificationForFragment : FragmentBase
    {
        #region Public Properties
        
        TextView tvTitle, tvBody, tvPublishedfromDate,tvCollegeName, noticeNumber, noticeDate;


        #endregion

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            View view = inflater.Inflate(Resource.Layout.utility_notice_detail_fragment, container, false);
            // The notice id comes from the hosting activity's Notificationtype, not from fragment
            // arguments.
            var notificationid = Convert.ToInt32(ContainerActivity.Notificationtype);
            tvTitle = view.FindViewById<TextView>(Resource.Id.txtNoticeTitle);
            tvBody = view.FindViewById<TextView>(Resource.Id.txtNoticeDetails);
            tvPublishedfromDate = view.FindViewById<TextView>(Resource.Id.txtNoticeDate);
            noticeNumber = view.FindViewById<TextView>(Resource.Id.txtNoticeNumber);
            noticeDate = view.FindViewById<TextView>(Resource.Id.txtDate);
            GetNoticeDetails(notificationid);
            return view;
        }

        private async void GetNoticeDetails(int noticeid)
        {
            try
            {
                EmployeeHttpService services = new EmployeeHttpService();
                // The new instance is replaced by the awaited result, so the null check below
                // tests what the service returned.
                NoticeModel model = new NoticeModel();
                model = await services.Notice_AppGetByNoticeIdForUserAsync(noticeid);
                if (model != null)
                {
                    ContainerActivity.ProgressDialog.Hide();
                    var final = model.NoticeBody;
                    tvTitle.Text = model.NoticeTitle;
                    // The body is HTML, converted to spanned text so its markup is rendered.
                    tvBody.SetText(Html.FromHtml(final), TextView.BufferType.Spannable);
                    // Day and month are zero-padded with the day first: day 5 of month 3 renders
                    // as "05/03/" followed by the four-digit year. The slash is replaced by the
                    // current culture's date separator.
                    tvPublishedfromDate.Text = "Posted : "+model.PublishFromDate.ToString("dd/MM/yyyy");
                    noticeNumber.Text = "Notice Number : "+model.NoticeNumber;
                    noticeDate.Text = "Notice Date : "+model.NoticeDate.ToString("dd/MM/yyyy");
                    return;
                }
                // Reached only when the service returns null.
                DialogHelper.ShowDialogAlert("Message", "No new Notice Found!", ContainerActivity);
                ContainerActivity.ProgressDialog.Hide();


            }
            catch (Exception ex)
            {
                DialogHelper.ShowDialogAlert("Message", "Something is wrong!", ContainerActivity);
                ContainerActivity.ProgressDialog.Hide();
            }
            finally
            {
                ContainerActivity.ProgressDialog.Hide();
            }
        }
    }
}
