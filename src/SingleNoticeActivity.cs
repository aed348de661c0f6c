/*
 * Shows a single notice from Intent extras: the title as plain text, the body rendered from HTML,
 * and the posted date, notice number and notice date each after a fixed label.
 */
using Android.Content.PM;
using Android.OS;
using Android.Text;
using Android.Widget;
using Android.App;

namespace VallaVik
{
    [Activity(ScreenOrientation = ScreenOrientation.Portrait, Theme = "@android:style/Theme.Holo.NoActionBar")]
    public class SingleNoticeActivity : Activity
    {

        private TextView tvTitle, tvBody, tvPublishedfromDate, tvCollegeName, noticeNumber, noticeDate;
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.singlenotice_layout);

            string Title = Intent.GetStringExtra("TITLE");
            string Body = Intent.GetStringExtra("BODY");
            string FromDate = Intent.GetStringExtra("FromDATE");

            string NoticeNumber = Intent.GetStringExtra("NoticeNumber");
            string NoticeDate = Intent.GetStringExtra("NoticeDate");


            tvTitle = FindViewById<TextView>(Resource.Id.tvTitle);
            tvBody = FindViewById<TextView>(Resource.Id.tvMessege);
            tvPublishedfromDate = FindViewById<TextView>(Resource.Id.tvPublishedfromDate);

            noticeNumber = FindViewById<TextView>(Resource.Id.noticeNumber);
            noticeDate = FindViewById<TextView>(Resource.Id.noticeDate);


            tvTitle.Text = Title;
            // Html.FromHtml turns tags in the body into styled spans, and the spannable buffer
            // keeps that styling in the view.
            tvBody.SetText(Html.FromHtml(Body), TextView.BufferType.Spannable);
            // Concatenating a null string adds nothing, so a missing extra shows only the label,
            // for example "Posted : ".
            tvPublishedfromDate.Text = "Posted : " + FromDate;

            noticeNumber.Text = "Notice Number : " + NoticeNumber;
            noticeDate.Text = "Notice Date : " + NoticeDate;
        }
    }
}
