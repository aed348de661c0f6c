/*
 * Displays past feedback entries with the feedback name, semester and submission status, colouring
 * the status text by its value. Rows carry no click action. A colour is set only for the exact
 * values "GIVEN" and "NOT GIVEN", each with its own colour. Any other status keeps the colour the
 * status view already has.
 */
using Android.Content;
using Android.Graphics;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using VallaVik.Model;
using System.Collections.Generic;
using Java.Lang;


namespace VallaVik.Adapter
{
    class HistoryFeedbackAdapter : BaseAdapter
    {
        private Context context;
        List<FeedbackListModel> items;

        public HistoryFeedbackAdapter(Context context, List<FeedbackListModel> items)
        {
            this.context = context;
            this.items = items;
        }

        public HistoryFeedbackAdapter(Context context)
        {
            this.context = context;
        }

        public override Java.Lang.Object GetItem(int position)
        {
            // The position is returned in place of the model, wrapped as a Java object.
            return position;
        }

        public override long GetItemId(int position)
        {
            // Ids are positions, so they hold only while the list order stays the same.
            return position;
        }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            View view = convertView;

            // Throws for a position outside the list; Count bounds what the list view requests.
            FeedbackListModel item = items[position];            

            // Get our object for position
            NoticeAdapterViewHolder holder = null;

            //Try to reuse the view if it's not null
            if (view != null)
                holder = view.Tag as NoticeAdapterViewHolder;

            // If not create a new one from our ViewHolder class
            if (holder == null)
            {
                holder = new NoticeAdapterViewHolder();

                // A new row is inflated from c_history_feedback_adapter when no holder is found on
                // the passed-in view.
                convertView = context.GetSystemService(Context.LayoutInflaterService).JavaCast<Android.Views.LayoutInflater>().Inflate(Resource.Layout.c_history_feedback_adapter, null);
            }

            // The colour is chosen from the model's value, before the text is assigned. The match
            // is exact and case-sensitive, so "Given" matches neither branch.
            if (item.FeedbackSubmitionStatus == "GIVEN")
            {
                convertView.FindViewById<TextView>(Resource.Id.givingStatus).SetTextColor(Color.ParseColor("#05d631"));
            }
            else if(item.FeedbackSubmitionStatus == "NOT GIVEN")
            {
                convertView.FindViewById<TextView>(Resource.Id.givingStatus).SetTextColor(Color.ParseColor("#ff2406"));
            }

            LinearLayout bodyLayout = convertView.FindViewById<LinearLayout>(Resource.Id.action_bodyLayout);

            TextView txtfeedname = convertView.FindViewById<TextView>(Resource.Id.txtfeedname);
            TextView txtSemester = convertView.FindViewById<TextView>(Resource.Id.txtSemster);
            TextView txtStatus = convertView.FindViewById<TextView>(Resource.Id.givingStatus);


            // Each field goes through ToString, so FeedbackMasterName, Semester and
            // FeedbackSubmitionStatus must all be non-null here.
            txtfeedname.Text = item.FeedbackMasterName.ToString();
            txtSemester.Text = item.Semester.ToString();
            txtStatus.Text = item.FeedbackSubmitionStatus.ToString();
            

            // The body is made clickable but no Click handler is attached in this adapter.
            bodyLayout.Focusable = false;
            bodyLayout.FocusableInTouchMode = false;
            bodyLayout.Clickable = true;

            return convertView;
        }

        public override int Count
        {
            get
            {
                return items.Count;
            }
        }
    }

    class HistoryFeedbackAdapterViewHolder : Java.Lang.Object
    {

    }
}
