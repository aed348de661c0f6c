/*
 * Lists attendance records held as Users in a ListView, each row showing the date, the check-in
 * and check-out times, and the time spent. GetView takes the record at the given position and
 * inflates the table row layout when the recycled view's Tag holds no holder. It then writes
 * labelled values into four text views and colours the date line. Count and the indexer read the
 * same list that GetView reads.
 */
using Android.Content;
using Android.Widget;
using Android.Views;
using Android.Runtime;
using VallaVik.Model;
using System.Collections.Generic;
using Android.Graphics;

namespace VallaVik.Adapter
{
    class EmployeeAttendanceHistoryTableAdapter : BaseAdapter<Users>
    {
        private Context context;
        private List<Users> items;

        public EmployeeAttendanceHistoryTableAdapter(Context context, List<Users> items)
        {
            this.context = context;
            this.items = items;
        }

        public override Users this[int position] { get { return items[position]; } }

        public override Java.Lang.Object GetItem(int position)
        {
            return position;
        }

        public override long GetItemId(int position)
        {
            return position;
        }

        /// <summary>
        /// Reuse needs an EmployeeAttendanceHistoryTableAdapterViewHolder in the recycled view's
        /// Tag. Otherwise a new row is inflated without a parent, filled and returned.
        /// </summary>
        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            View row = convertView;

            Users item = items[position];
            EmployeeAttendanceHistoryTableAdapterViewHolder holder = null;
            if (row != null)
                holder = row.Tag as EmployeeAttendanceHistoryTableAdapterViewHolder;

            if (holder == null)
            {
                holder = new EmployeeAttendanceHistoryTableAdapterViewHolder();
                var inflater = context.GetSystemService(Context.LayoutInflaterService).JavaCast<LayoutInflater>();
                convertView = inflater.Inflate(Resource.Layout.employeeattendancehistorytableadapter, null);

            }
            TextView txtDate = convertView.FindViewById<TextView>(Resource.Id.txtAttDate);
            TextView txtInTime = convertView.FindViewById<TextView>(Resource.Id.txtAttInTime);
            TextView txtOutTiem = convertView.FindViewById<TextView>(Resource.Id.txtAttOutTime);
            TextView txtSpendTime = convertView.FindViewById<TextView>(Resource.Id.ttxtAttSpendTime);

            // Values are concatenated as the model holds them. String concatenation turns null
            // into an empty string, so a null field shows only its label.
            txtDate.Text = "Date : " + item.AttendanceDate;
            // The date line gets this fixed colour on every bind.
            txtDate.SetTextColor(Color.ParseColor("#800000"));
            txtSpendTime.Text = "Time Spent : " + item.SpendTime;
            txtInTime.Text = "Check In : " + item.AttCheckInTime;
            txtOutTiem.Text = "Check Out : " + item.AttCheckOutTime;

            return convertView;
        }
        public override int Count { get { return items.Count; } }
    }

    class EmployeeAttendanceHistoryTableAdapterViewHolder : Java.Lang.Object
    {
    }
}
