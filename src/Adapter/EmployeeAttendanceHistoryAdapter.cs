/*
 * Lists an employee's attendance history in a ListView, one row for each record with its date,
 * time and status. GetView takes the record at the given position and inflates the history row
 * when the recycled view's Tag holds no holder. It then finds three text views and writes labelled
 * values into them. The nested holder class serves as the type that the Tag check looks for.
 */
using System.Collections.Generic;
using Android.Content;
using Android.Widget;
using Android.Views;
using Android.Runtime;
using VallaVik.Model;
using Android.Graphics;

namespace VallaVik.Adapter
{
    class EmployeeAttendanceHistoryAdapter : BaseAdapter<AttendanceHistoryModel>
    {
        private Context context;
        private List<AttendanceHistoryModel> items;

        public EmployeeAttendanceHistoryAdapter(Context context, List<AttendanceHistoryModel> items)
        {
            this.context = context;
            this.items = items;
        }

        public override AttendanceHistoryModel this[int position] { get { return items[position]; } }

        public override Java.Lang.Object GetItem(int position)
        {
            return position;
        }

        public override long GetItemId(int position)
        {
            return position;
        }

        /// <summary>
        /// A new row is inflated without a parent whenever the recycled view carries no
        /// EmployeeAttendanceHistoryAdapterViewHolder in its Tag, and that new view is the one
        /// filled and returned.
        /// </summary>
        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            View row = convertView;

            AttendanceHistoryModel item = items[position];
            EmployeeAttendanceHistoryAdapterViewHolder holder = null;
            if (row != null)
                holder = row.Tag as EmployeeAttendanceHistoryAdapterViewHolder;

            if (holder == null)
            {
                holder = new EmployeeAttendanceHistoryAdapterViewHolder();
                var inflater = context.GetSystemService(Context.LayoutInflaterService).JavaCast<LayoutInflater>();
                convertView = inflater.Inflate(Resource.Layout.employeeattendancehistoryadapter, null);

            }
            TextView txtDate = convertView.FindViewById<TextView>(Resource.Id.txtAttDate);
            TextView txtInTime = convertView.FindViewById<TextView>(Resource.Id.txtAttInTime);
            TextView txtStatus = convertView.FindViewById<TextView>(Resource.Id.txtAttStatus);

            // AttDate and AttTime are concatenated as they are, so their text form comes from the
            // model and not from a date format applied here.
            txtDate.Text = "Attendance Date :" + item.AttDate;
            txtInTime.Text = "Attendance Time :" + item.AttTime;

            // Only the exact text "Check In" turns the status blue. Every status, matching or not,
            // gets the same "Status :" prefix.
            if (item.AttendanceStatus == "Check In")
            {
                txtStatus.Text = "Status :" + item.AttendanceStatus;
                txtStatus.SetTextColor(Color.Blue);
            }
            else
            {
                txtStatus.Text = "Status :" + item.AttendanceStatus;
            }

            return convertView;
        }
        public override int Count { get { return items.Count; } }

        class EmployeeAttendanceHistoryAdapterViewHolder : Java.Lang.Object
        {
        }
    }
}
