/*
 * Supplies a RecyclerView with one row per FeedbackTeachersModel, showing the teacher name and a
 * DONE or PENDING status. When a row's holder reports a tap, it raises ItemClick with that model.
 * The holder receives the OnClick callback when it is created, and OnClick maps the reported
 * position back to the list.
 */
using System.Collections.Generic;
using AndroidX.RecyclerView.Widget;
using Android.Views;
using AndroidX.Core.Content;
using Android.Widget;
using Android.App;
using Android.Content;
using VallaVik.Activities;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Provider;
using Android.Runtime;
using Android.Telephony;
using VallaVik.Model;

namespace VallaVik.Adapter
{
    class TeacherSelectionAdapter : RecyclerView.Adapter
    {
        private string[] items;
        private Activity _context;
        private List<FeedbackTeachersModel> _rowItems;
        private Context context;

        public event System.EventHandler<int> ItemClicks;
        public event System.EventHandler<FeedbackTeachersModel> ItemClick;

        public TeacherSelectionAdapter(Activity context, List<FeedbackTeachersModel> rowItems)
        {
            // Stable ids come from GetItemId, which returns the position, so an id changes
            // whenever rows before it are added or removed.
            HasStableIds = true;
            _context = context;
            _rowItems = rowItems;
        }

        public override long GetItemId(int position)
        {
            return position;
        }
        /// <summary>
        /// Returning the position makes each position its own view type, so a holder created for
        /// one position is reused only for that same position.
        /// </summary>
        public override int GetItemViewType(int position)
        {
            return position;
        }
        public override int ItemCount
        {
            get { return _rowItems.Count; }
        }

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            return new TeacherSelectionAdapterViewHolder(LayoutInflater.From(parent.Context).Inflate(Resource.Layout.row_teacherselection, parent, false), OnClick);
        }
        void OnClick(TeacherSelectionAdapterViewHolder sender, int position)
        {
            // With no subscribers a tap does nothing, and the reported position must still be
            // valid in _rowItems.
            ItemClick?.Invoke(this, _rowItems[position]);
        }
        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            TeacherSelectionAdapterViewHolder vh = (holder as TeacherSelectionAdapterViewHolder);
            FeedbackTeachersModel item = _rowItems[position];
            // CompletedFeedback 1 gives a green DONE and 0 gives a red PENDING. Any other value
            // leaves whatever status text the holder already had.
            if (item.CompletedFeedback == 1)
            {
                vh.tvfeedbackstatus.SetTextColor(Color.ParseColor("#05d631"));
                vh.tvfeedbackstatus.Text = "Done".ToString().ToUpper();
            }
            else if (item.CompletedFeedback == 0)
            {
                vh.tvfeedbackstatus.SetTextColor(Color.ParseColor("#ff2406"));
                vh.tvfeedbackstatus.Text = "Pending".ToString().ToUpper();
            }
            vh.tvteacherName.Text = item.TeacherName.ToString().ToUpper();
        }
    }

}
