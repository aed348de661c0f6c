/*
 * Lists feedback sessions with the session name, feedback name and submission status, and opens
 * teacher selection for feedback that is still pending. A row whose FeedbackSubmitionStatus is
 * exactly "DONE" ignores taps. Any other value, including null or a different case such as "Done",
 * opens TeacherSelectionActivity. That intent carries the registration and master ids, the
 * feedback name, the status and a formatted end date. The status is checked at tap time against
 * the model captured for that row.
 */
using Android.Content;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using VallaVik.Activities;
using VallaVik.Model;
using System.Collections.Generic;

namespace VallaVik.Adapter
{
    class FeedbackListAdapter : BaseAdapter<FeedbackListModel>
    {
        private Context context;
        List<FeedbackListModel> items;

        public FeedbackListAdapter(Context context, List<FeedbackListModel> items)
        {
            this.context = context;
            this.items = items;
        }

        /// <summary>
        /// Typed access to the feedback record at a position; GetItem returns only the position.
        /// </summary>
        public override FeedbackListModel this[int position]   // indexer
        {
            get { return items[position]; }
        }

        public override Java.Lang.Object GetItem(int position)
        {
            // Only the position is returned, wrapped as a Java object, not the FeedbackListModel.
            return position;
        }

        public override long GetItemId(int position)
        {
            return position;
        }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            FeedbackListModel item = items[position];

            View view = convertView;

            // Get our object for position
            FeedbackListAdapterViewHolder holder = null;

            //Try to reuse the view if it's not null
            if (view != null)
                holder = view.Tag as FeedbackListAdapterViewHolder;

            // If not create a new one from our ViewHolder class
            if (holder == null)
            {
                holder = new FeedbackListAdapterViewHolder();

                // A new row is inflated from list_cell_feedback_list when the passed-in view
                // carries no holder.
                convertView = context.GetSystemService(Context.LayoutInflaterService).JavaCast<Android.Views.LayoutInflater>().Inflate(Resource.Layout.list_cell_feedback_list, null);
            }

            TextView month = convertView.FindViewById<TextView>(Resource.Id.month);
            TextView mName = convertView.FindViewById<TextView>(Resource.Id.mName);
            TextView giving_status = convertView.FindViewById<TextView>(Resource.Id.giving_status);
            // The clickable body is looked up as a RelativeLayout here, so it must be that type in
            // list_cell_feedback_list.
            RelativeLayout bodyLayout = convertView.FindViewById<RelativeLayout>(Resource.Id.action_bodyLayout);

            month.Text = item.SessionName;
            mName.Text = item.FeedbackMasterName;
            giving_status.Text = item.FeedbackSubmitionStatus;

            // The handler closes over this call's item, so the status test and the extras use the
            // model bound to the row.
            bodyLayout.Click += delegate
            {
                if (item.FeedbackSubmitionStatus != "DONE")
                {
                    var intent = new Intent(context, typeof(TeacherSelectionActivity));
                    // NewTask lets the activity start from the stored Context even when that
                    // Context is not an Activity.
                    intent.AddFlags(ActivityFlags.NewTask);
                    intent.PutExtra("StudentFeedbackRegistrationId", item.StudentFeedbackRegistrationId);
                    intent.PutExtra("StudentFeedbackMasterId", item.StudentFeedbackMasterId);
                    intent.PutExtra("FeedbackMasterName", item.FeedbackMasterName);
                    intent.PutExtra("FeedbackSubmitionStatus", item.FeedbackSubmitionStatus);
                    intent.PutExtra("FeedbackMasterName", item.FeedbackMasterName);
                    // The end date is sent as text, not a date. Its format is the full weekday
                    // name, a two-digit day, the abbreviated month and a four-digit year, with
                    // names taken from the current culture.
                    intent.PutExtra("FeedbackEndTime", item.FeedbackEndDate.ToString("dddd, dd MMM yyyy"));
                    context.StartActivity(intent);                    
                }
            };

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
    class FeedbackListAdapterViewHolder : Java.Lang.Object
    {

    }
}
