/*
 * Fills the rows of a list with activity posts. Each row shows a fixed title, the date the post
 * was made, an optional modified date and a body rendered from HTML. GetView takes the item at the
 * given position and inflates a row when the recycled view carries no holder in its Tag. It then
 * looks up the row's text views and writes the item's values into them. Count and the indexer read
 * the same backing list that GetView reads.
 */
using System.Collections.Generic;
using Android.Content;
using Android.Widget;
using Android.Views;
using VallaVik.Model;
using Android.App;
using Android.Runtime;
using System;
using Android.Text;
using Android.Graphics;
/// <summary>
/// Custom adapter
/// </summary>
namespace VallaVik.Adapter
{
    class ActivityViewAdapter : BaseAdapter<ActivityModel>
    {
        private Context context;
        private List<ActivityModel> items;

        public ActivityViewAdapter(Context context, List<ActivityModel> items)
        {
            this.context = context;
            this.items = items;
        }
        public override ActivityModel this[int position] { get { return items[position]; } }
        public override Java.Lang.Object GetItem(int position)
        {
            return position;
        }

        public override long GetItemId(int position)
        {
            return position;
        }

        /// <summary>
        /// Only a recycled view whose Tag holds an ActivityViewAdapterViewHolder is reused.
        /// Otherwise a new row is inflated without a parent, and that new view is the one filled
        /// and returned.
        /// </summary>
        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            View row = convertView;
            ActivityModel item = items[position];
            ActivityViewAdapterViewHolder holder = null;
            if (row != null)
                holder = row.Tag as ActivityViewAdapterViewHolder;

            if (holder == null)
            {
                holder = new ActivityViewAdapterViewHolder();
                var inflater = context.GetSystemService(Context.LayoutInflaterService).JavaCast<LayoutInflater>();
                convertView = inflater.Inflate(Resource.Layout.activity_view_adapter, null);

            }
            //Find the Views on on row
            LinearLayout listItemLayout = convertView.FindViewById<LinearLayout>(Resource.Id.linearLayout1);
            TextView txtModifiedDate = convertView.FindViewById<TextView>(Resource.Id.txtReturnDate);
            TextView tvtitle = convertView.FindViewById<TextView>(Resource.Id.Title);
            TextView tvCreatedDateTime = convertView.FindViewById<TextView>(Resource.Id.CreatedDateTime);
            TextView tvBody = convertView.FindViewById<TextView>(Resource.Id.Body);

            //Populate the views with each value from Model lIst
            tvCreatedDateTime.Text = "Posted : " + item.CreatedDate.ToString("dd-MM-yyyy");
            tvtitle.Text = "Activity";
            // DateTime.MinValue is the default of an unassigned DateTime, and that value hides the
            // modified-date line instead of printing it. Any other date is shown as a two-digit
            // day, a two-digit month and a four-digit year, joined by hyphens.
            if (item.ModifiedDate == DateTime.MinValue)
            {
                txtModifiedDate.Visibility = ViewStates.Gone;
            }
            else
                txtModifiedDate.Text = "Modify Date : " + item.ModifiedDate.ToString("dd-MM-yyyy");
            // Html.FromHtml turns markup in the body into styled spans, and the Spannable buffer
            // type stores the text so those spans are kept on the view.
            tvBody.SetText(Html.FromHtml(item.Activities_Body), TextView.BufferType.Spannable);
            return convertView;
        }
        public override int Count { get { return items.Count; } }

    }
    class ActivityViewAdapterViewHolder : Java.Lang.Object
    {
    }
}
