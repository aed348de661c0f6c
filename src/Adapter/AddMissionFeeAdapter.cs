/*
 * Lists a student's admission bills, one row for each StudentBillDetails entry, showing the course
 * name, application code, admission date and amount paid. GetView takes the item at the given
 * position and inflates the payment-status row when the recycled view has no holder in its Tag. It
 * then finds the row's text views and a button and writes the item's values into them as labelled
 * text. Count comes from the same list the rows are read from.
 */
using System.Collections.Generic;
using Android.Content;
using Android.Widget;
using Android.Views;
using Android.Runtime;
using System;
using Android.Net;
using VallaVik.Model;
using Newtonsoft.Json;
using VallaVik.HttpResponce;

/// <summary>
/// Custom adapter
/// </summary>
namespace VallaVik.Adapter
{
    class AddMissionFeeAdapter : BaseAdapter
    {
        private Context context;
        private List<VallaVik.Model.StudentBillDetails> items;

        public AddMissionFeeAdapter(Context context, List<VallaVik.Model.StudentBillDetails> items)
        {
            this.context = context;
            this.items = items;
        }

        public override Java.Lang.Object GetItem(int position)
        {
            return position;
        }

        public override long GetItemId(int position)
        {
            return position;
        }

        /// <summary>
        /// Row reuse depends on the recycled view's Tag holding an AddMissionFeeAdapterViewHolder.
        /// Without one, a fresh row is inflated and replaces convertView, which is then filled and
        /// returned.
        /// </summary>
        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            View row = convertView;

            StudentBillDetails item = items[position];
            AddMissionFeeAdapterViewHolder holder = null;
            if (row != null)
                holder = row.Tag as AddMissionFeeAdapterViewHolder;

            if (holder == null)
            {
                holder = new AddMissionFeeAdapterViewHolder();
                var inflater = context.GetSystemService(Context.LayoutInflaterService).JavaCast<LayoutInflater>();
                convertView = inflater.Inflate(Resource.Layout.paymentstatus, null);

            }
            //Find the Views on on row
            LinearLayout listItemLayout = convertView.FindViewById<LinearLayout>(Resource.Id.linearLayout1);
            TextView CourseName = convertView.FindViewById<TextView>(Resource.Id.txtViewLeaveType);
            TextView appNo = convertView.FindViewById<TextView>(Resource.Id.txtViewLeavefromDate);
            TextView tvAdmissionDate = convertView.FindViewById<TextView>(Resource.Id.txtViewLeavetoDate);
            TextView paidamount = convertView.FindViewById<TextView>(Resource.Id.paid_id);
            //findviewbyid for button control addmoney
            Button addmissionbtn = convertView.FindViewById<Button>(Resource.Id.A_M_btn);

            //Populate the views with each value from Model lIst
            CourseName.Text = item.CourseName.ToString();
            // CourseName and ApplicationCode are turned to text with ToString, so a null reference
            // in either throws NullReferenceException while the row is being built. The admission
            // date is printed as day/month/four-digit year.
            appNo.Text = "Application Code : " + item.ApplicationCode.ToString();
            tvAdmissionDate.Text = "Admission Date : " + item.AdmissionDate.ToString("dd/MM/yyyy");
            // PaidAdmissionAmount is printed with a plain ToString and no currency or decimal
            // format.
            paidamount.Text = "Amount Paid : " + item.PaidAdmissionAmount.ToString();

         return convertView;
        }

        public override int Count { get { return items.Count; } }

    }
    class AddMissionFeeAdapterViewHolder : Java.Lang.Object
    {
    }
}
