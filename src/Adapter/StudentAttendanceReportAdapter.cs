/*
 * Shows one read-only row per attendance record, with total classes, classes attended, percentage
 * and the TakePaper value in upper case. Rows have no click handling, and values are printed with
 * ToString without rounding or reformatting.
 */
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Runtime;
using Android.Telephony;
using Android.Views;
using Android.Widget;
using Com.Bumptech.Glide;
using Com.Bumptech.Glide.Request;
using VallaVik.Activities;
using VallaVik.Model;
using System;
using System.Collections.Generic;

namespace VallaVik.Adapter
{
    class StudentAttendanceReportAdapter : BaseAdapter<StudentAttendanceListModel>
    {
        Context context;
        List<StudentAttendanceListModel> items;

        /// <summary>
        /// The list is kept by reference and is not copied.
        /// </summary>
        public StudentAttendanceReportAdapter(Context context, List<StudentAttendanceListModel> items)
        {
            this.context = context;
            this.items = items;
        }
        public override StudentAttendanceListModel this[int position]
        {
            get { return items[position]; }
        }
        public override Java.Lang.Object GetItem(int position)
        {
            return position;
        }
        public override long GetItemId(int position)
        {
            return position;
        }
        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            View view = convertView;
            StudentAttendanceListModel item = items[position];
            // Nothing here assigns a view's Tag, so each call inflates a fresh row from
            // row_studentattendancereport.
            var holder = view?.Tag as StudentAttendanceReportAdapterViewHolder;
            if (holder == null)
            {
                holder = new StudentAttendanceReportAdapterViewHolder();
                var inflater = context.GetSystemService(Context.LayoutInflaterService).JavaCast<LayoutInflater>();
                convertView = inflater.Inflate(Resource.Layout.row_studentattendancereport, null);
            }
            
            
            TextView _tvTotalClass = convertView.FindViewById<TextView>(Resource.Id.totalclassvalue);
            TextView _tvTotalPresent = convertView.FindViewById<TextView>(Resource.Id.totalpresentvalue);
            TextView _tvTotalPercentage = convertView.FindViewById<TextView>(Resource.Id.totalpercentagesvalue);
            TextView _tvTakePaper = convertView.FindViewById<TextView>(Resource.Id.subjectname);
            // Plain ToString uses the current culture and does no rounding, whereas
            // MakeAttendanceAdapter shows these two totals as whole numbers.
            _tvTotalClass.Text = item.TotalClass.ToString();
            _tvTotalPresent.Text = item.TotalPresent.ToString();
            _tvTotalPercentage.Text = item.TotalPercentage.ToString();
            // ToUpper follows the device's current culture, so the letter mapping can differ by
            // locale.
            _tvTakePaper.Text = item.TakePaper.ToString().ToUpper();
            return convertView;
        }




        /// <summary>
        /// Count reads the stored list on every call, so it reflects the caller's current list
        /// size.
        /// </summary>
        public override int Count
        {
            get
            {
                return items.Count;
            }
        }
    }

    class StudentAttendanceReportAdapterViewHolder : Java.Lang.Object
    {
    }

}
