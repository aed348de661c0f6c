/*
 * Lists a student's attendance by subject and period in a ListView, colours the status text by
 * presence, and opens a detail activity for a tapped row. GetView reuses the recycled view or
 * inflates a new one, fills three text fields, and attaches a click handler to the row's inner
 * layout. rowClicks maps each layout view to the handler currently attached, so the next bind of
 * that view can detach it. The handler carries the item's fields to SingleAttendanceActivity as
 * intent extras.
 */
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Widget;
using Android.Views;
using VallaVik.Model;
using Android.Graphics;
using VallaVik.Activities;

namespace VallaVik.Adapter
{
    class AttendenceAdapter : BaseAdapter<StudentAttendance>
    {
        private Context context;
        private List<StudentAttendance> items;
        /// <summary>
        /// The map is keyed by the row's layout view, so it holds one entry for each distinct row
        /// view the list has created, not one for each item.
        /// </summary>
        private Dictionary<View, EventHandler> rowClicks = new Dictionary<View, EventHandler>();

        public AttendenceAdapter(Context context, List<StudentAttendance> items)
        {
            this.context = context;
            this.items = items;
        }
        public override StudentAttendance this[int position] { get { return items[position]; } }
        public override int Count { get { return items.Count; } }

        public override long GetItemId(int position)
        {
            return position;
        }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            StudentAttendance item = items[position];

            if (convertView == null)
            {
                convertView = LayoutInflater.From(context).Inflate(Resource.Layout.students_attendance_select_faculty_layout, null);
            }

            // The status colour depends on exact, case-sensitive text. "Yes" and "No" each get
            // their own fixed colour, and any other value gets no colour set here.
            if (item.IsPresent == "Yes")
            {
                convertView.FindViewById<TextView>(Resource.Id.txtAttendance_Status).SetTextColor(Color.ParseColor("#05d631"));
            }
            else if (item.IsPresent == "No")
            {
                 convertView.FindViewById<TextView>(Resource.Id.txtAttendance_Status).SetTextColor(Color.ParseColor("#ff2406"));
            }

            convertView.FindViewById<TextView>(Resource.Id.txtStudent_dailyattid).Text = item.SubjectName.ToString();

            convertView.FindViewById<TextView>(Resource.Id.txtStudent_Period).Text = item.PeriodName.ToString();
            convertView.FindViewById<TextView>(Resource.Id.txtAttendance_Status).Text = item.IsPresent.ToString();
            var layout = convertView.FindViewById<LinearLayout>(Resource.Id.dailyfff);
            // The layout is made non-focusable and clickable so that it receives the tap itself
            // through its Click event.
            layout.Focusable = false;
            layout.FocusableInTouchMode = false;
            layout.Clickable = true;

            // A reused row's handler for its earlier item is removed first, so one tap starts the
            // activity once, for this item.
            if (rowClicks.TryGetValue(layout, out EventHandler oldClick))
                layout.Click -= oldClick;
            // The delegate captures item from this call, so the extras describe the item that was
            // bound when the handler was made. Because the earlier handler is removed above, that
            // is the item now shown.
            rowClicks[layout] = delegate {
                
                var intent = new Intent(context, typeof(SingleAttendanceActivity));
                // NewTask lets the activity start from a context that may not be an Activity, such
                // as the application context.
                intent.AddFlags(ActivityFlags.NewTask);
                intent.PutExtra("TeacherName", item.TeacherName);
                intent.PutExtra("SemNo", item.SemNo);
                intent.PutExtra("PeriodName", item.PeriodName);
                intent.PutExtra("SessionName", item.SessionName);
                intent.PutExtra("SubjectName", item.SubjectName);
                intent.PutExtra("SubjectType", item.SubjectType);
                intent.PutExtra("Paper", item.Paper);
                intent.PutExtra("IsPresent", item.IsPresent);
                intent.PutExtra("Year", item.Year);
                context.StartActivity(intent);
            };
            layout.Click += rowClicks[layout];
            return convertView;
        }
    }
}
