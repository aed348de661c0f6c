/*
 * Shows one row per student's attendance summary in the fs_report_adapter layout. It reads the
 * student fields of StudentAttendanceListModel: the name, code, total classes, classes present and
 * percentage. The adapter only displays data and attaches no click handlers. The list passed in is
 * read afresh on each Count and GetView call, so the rows reflect the list's contents whenever the
 * list view asks again.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Graphics;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using VallaVik.Activities;
using VallaVik.Model;


namespace VallaVik.Adapter
{
    class Faculty_StudentAttendanceAdapter : BaseAdapter<StudentAttendanceListModel>
    {
        private Context context;
        List<StudentAttendanceListModel> items;

        /// <summary>
        /// Typed access to the record at a position, because GetItem yields only the position.
        /// </summary>
        public override StudentAttendanceListModel this[int position]   // indexer
        {
            get { return items[position]; }
        }

        public override int Count
        {
            get
            {
                return items.Count;
            }
        }

        public Faculty_StudentAttendanceAdapter(Context context, List<StudentAttendanceListModel> items)
        {
            this.context = context;
            this.items = items;
        }

        public override Java.Lang.Object GetItem(int position)
        {
            // The position, not the model, is returned as the item, wrapped as a Java object.
            return position;
        }

        public override long GetItemId(int position)
        {
            return position;
        }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            View view = convertView;

            // Throws for a position outside the list; Count bounds the positions the list view
            // requests.
            StudentAttendanceListModel item = items[position];

            Faculty_StudentAttendanceAdapterViewHolder holder = null;

            //Try to reuse the view if it's not null
            if (view != null)
                holder = view.Tag as Faculty_StudentAttendanceAdapterViewHolder;

            // If not create a new one from our ViewHolder class
            if (holder == null)
            {
                holder = new Faculty_StudentAttendanceAdapterViewHolder();
                // When the passed-in view carries no holder, a new row is inflated from
                // fs_report_adapter.
                convertView = context.GetSystemService(Context.LayoutInflaterService).JavaCast<Android.Views.LayoutInflater>().Inflate(Resource.Layout.fs_report_adapter, null);
            }


            TextView StudentName = convertView.FindViewById<TextView>(Resource.Id.epmName);
            TextView txtStudentCode = convertView.FindViewById<TextView>(Resource.Id.txtempCode);
            TextView txtTotalClass = convertView.FindViewById<TextView>(Resource.Id.ctotalClass);
            // The present count has its own id, ctotalpresent_fac, while the name, code, total and
            // percentage ids are shared with the class report layout.
            TextView txtTotalPresent = convertView.FindViewById<TextView>(Resource.Id.ctotalpresent_fac);
            TextView txtTotalPercentage = convertView.FindViewById<TextView>(Resource.Id.ctotalpercentage);

            // StudentName is converted with ToString, so it must not be null. The labelled fields
            // read, for example, "Total Present : 18" for a TotalPresent of 18.
            StudentName.Text = item.StudentName.ToString();
            txtStudentCode.Text = "Student Code : " + item.StudentCode.ToString();
            txtTotalClass.Text = "Total Class : " + item.TotalClass.ToString();
            txtTotalPresent.Text = "Total Present : " + item.TotalPresent.ToString();
            // The percentage appears in its default ToString form, with no rounding or formatting
            // applied here.
            txtTotalPercentage.Text = "Total Percentage : " + item.TotalPercentage.ToString();

            return convertView;
        }
    }
    class Faculty_StudentAttendanceAdapterViewHolder : Java.Lang.Object
    {
    }
}
