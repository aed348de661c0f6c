/*
 * Lists notices in a ListView, each row showing the publish date, title, notice date and number.
 * Tapping a row's layout opens SingleNoticeActivity with the notice's details. GetView takes the
 * notice at the given position, inflates a row when the recycled view's Tag has no holder, fills
 * four text views and attaches a click handler to the row layout. StudentNoticeFragment builds
 * this adapter with the application context, so the activity is started from a context that is not
 * an Activity.
 */
using System.Collections.Generic;
using Android.Content;
using Android.Widget;
using Android.Views;
using Android.Runtime;
using VallaVik.Model;
using Android.App;

namespace VallaVik.Adapter
{
    class EmployeeNoticeAdapter : BaseAdapter<NoticeModel>
    {
        private Context context;
        private List<NoticeModel> items;

        public EmployeeNoticeAdapter(Context context, List<NoticeModel> items)
        {
            this.context = context;
            this.items = items;
        }

        public override NoticeModel this[int position] { get { return items[position]; } }

        public override Java.Lang.Object GetItem(int position)
        {
            return position;
        }

        public override long GetItemId(int position)
        {
            return position;
        }

        /// <summary>
        /// A recycled view is reused only when its Tag holds an EmployeeNoticeAdapterViewHolder.
        /// Otherwise a new row is inflated without a parent, and that new view is the one filled
        /// and returned.
        /// </summary>
        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            View row = convertView;

            NoticeModel item = items[position];
            EmployeeNoticeAdapterViewHolder holder = null;
            if (row != null)
                holder = row.Tag as EmployeeNoticeAdapterViewHolder;

            if (holder == null)
            {
                holder = new EmployeeNoticeAdapterViewHolder();
                var inflater = context.GetSystemService(Context.LayoutInflaterService).JavaCast<LayoutInflater>();
                convertView = inflater.Inflate(Resource.Layout.employeenoticeadapter, null);

            }
            //Find the Views on on row
            LinearLayout listItemLayout = convertView.FindViewById<LinearLayout>(Resource.Id.linearLayout1);
            TextView tvCreatedDateTime = convertView.FindViewById<TextView>(Resource.Id.CreatedDateTime);
            TextView tvtitle = convertView.FindViewById<TextView>(Resource.Id.Title);
            TextView tvNoticeDate = convertView.FindViewById<TextView>(Resource.Id.NoticeDate);
            TextView tvNoticeNumber = convertView.FindViewById<TextView>(Resource.Id.NoticeNumber);

            //Populate the views with each value from Model lIst
            tvCreatedDateTime.Text = "Posted : " + item.PublishFromDate.ToString("dd-MM-yyyy");
            // ToString on NoticeTitle and NoticeNumber throws NullReferenceException if either is
            // a null reference, and the row is then not built.
            tvtitle.Text = item.NoticeTitle.ToString();
            tvNoticeDate.Text = "Notice Date : " + item.NoticeDate.ToString("dd-MM-yyyy");
            tvNoticeNumber.Text = item.NoticeNumber.ToString();

            // The lambda captures item from this call, so the extras come from the notice that was
            // bound when this handler was added.
            listItemLayout.Click += (sender, args) =>
            {
                var intent = new Intent(context, typeof(SingleNoticeActivity));
                // NewTask is required here because context can be the application context, and an
                // activity started from a context that is not an Activity needs this flag.
                intent.AddFlags(ActivityFlags.NewTask);
                intent.PutExtra("TITLE", item.NoticeTitle);
                intent.PutExtra("BODY", item.NoticeBody);
                intent.PutExtra("NoticeNumber", item.NoticeNumber);
                // Dates are formatted as day-month-year strings before being placed in the intent,
                // so the activity receives text rather than DateTime values.
                intent.PutExtra("NoticeDate", item.NoticeDate.ToString("dd-MM-yyyy"));
                intent.PutExtra("FromDATE", item.PublishFromDate.ToString("dd-MM-yyyy"));
                intent.PutExtra("ToDATE", item.PublishToDate.ToString("dd-MM-yyyy"));

                context.StartActivity(intent);
            };
            return convertView;
        }
        public override int Count { get { return items.Count; } }
    }

    class EmployeeNoticeAdapterViewHolder : Java.Lang.Object
    {
    }
}
