/*
 * A RecyclerView row holder for a teacher entry. It finds the header layout once, looks up the
 * name and status text views again on each read, and reports row taps to the listener with the
 * row's position.
 */
using AndroidX.RecyclerView.Widget;
using System;
using Android.Views;
using Android.Widget;

namespace VallaVik.Adapter
{
    public class TeacherSelectionAdapterViewHolder : RecyclerView.ViewHolder
    {
        View _itemView;
        public LinearLayout layoutSVAHeader { get; set; }
        public TextView tvteacherName
        {
            get { return _itemView.FindViewById<TextView>(Resource.Id.tvteacherName); }
        }


        public TextView tvfeedbackstatus
        {
            get { return _itemView.FindViewById<TextView>(Resource.Id.tvfeedbackstatus); }
        }

        public TeacherSelectionAdapterViewHolder(View rowItemView, Action<TeacherSelectionAdapterViewHolder, int> listener) : base(rowItemView)
        {
            _itemView = rowItemView;
            layoutSVAHeader = _itemView.FindViewById<LinearLayout>(Resource.Id.layoutTeacherHeader);
            // Position is read when the tap happens, so a recycled holder reports the row it
            // currently shows.
            _itemView.Click += (sender, e) => listener(this, base.Position);
        }
    }
}
