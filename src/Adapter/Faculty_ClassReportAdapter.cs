/*
 * Shows one row per faculty member's class attendance summary from a StudentAttendanceListModel:
 * the name, employee code, total and taken classes, and percentage. It reads the faculty fields
 * EmpCode, FacTotalClass, TakenClass and Percentage, while the student attendance adapter reads
 * the student fields of the same model type. Rows use the c_report_adapter layout and have no
 * click behaviour.
 */
using System;
using System.Collections.Generic;

using Android.Content;
using Android.Graphics;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using VallaVik.Activities;
using VallaVik.Model;

namespace VallaVik.Adapter
{
    class Faculty_ClassReportAdapter : BaseAdapter<StudentAttendanceListModel>
    {
        private Context context;
        List<StudentAttendanceListModel> items;

        /// <summary>
        /// Typed access to the model at a position; GetItem returns only the position, so this
        /// indexer is how callers get the record.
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

        public Faculty_ClassReportAdapter(Context context, List<StudentAttendanceListModel> items)
        {
            this.context = context;
            this.items = items;
        }

        public override Java.Lang.Object GetItem(int position)
        {
            // The position is returned in place of the model, wrapped as a Java object.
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

            Faculty_ClassReportAdapterViewHolder holder = null;

            if (view != null)
                holder = view.Tag as Faculty_ClassReportAdapterViewHolder;

            if (holder == null)
            {
                holder = new Faculty_ClassReportAdapterViewHolder();
                // A fresh row is inflated from c_report_adapter whenever no holder is found on the
                // passed-in view.
                convertView = context.GetSystemService(Context.LayoutInflaterService).JavaCast<Android.Views.LayoutInflater>().Inflate(Resource.Layout.c_report_adapter, null);
            }


            // The ids epmName, txtempCode, ctotalClass and ctotalpercentage are also used by the
            // student attendance layout; only the taken-class id, ctakenclass, is specific to this
            // row.
            TextView EmployeeName = convertView.FindViewById<TextView>(Resource.Id.epmName);
            TextView txtEmployeeCode = convertView.FindViewById<TextView>(Resource.Id.txtempCode);
            TextView txtTotalClass = convertView.FindViewById<TextView>(Resource.Id.ctotalClass);
            TextView txtTakenClass = convertView.FindViewById<TextView>(Resource.Id.ctakenclass);
            TextView txtTotalPercentage = convertView.FindViewById<TextView>(Resource.Id.ctotalpercentage);

            // Every value goes through ToString, so a null EmployeeName throws here. The other
            // values get a label prefix; for example, a TakenClass of 12 is shown as "Taken Class
            // : 12".
            EmployeeName.Text = item.EmployeeName.ToString();
            txtEmployeeCode.Text = "Employee Code : " + item.EmpCode.ToString();
            txtTotalClass.Text = "Total Class : " + item.FacTotalClass.ToString();
            txtTakenClass.Text = "Taken Class : " + item.TakenClass.ToString();
            // The percentage is printed with its default ToString form; no rounding or percent
            // sign is added here.
            txtTotalPercentage.Text = "Total Percentage : " + item.Percentage.ToString();


            return convertView;
        }
    }
    class Faculty_ClassReportAdapterViewHolder : Java.Lang.Object
    {
    }
}
