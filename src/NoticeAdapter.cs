/*
 * Binds StudentBillDetails records to StudentNoticeLayout rows that show the fee structure name,
 * bill amount and bill status, with the status text coloured by its value. Tapping a row opens
 * SingleFeesActivity and passes the bill's amounts, dates, ids and statuses as intent extras. Like
 * Count, the rows read the list that only the two-argument constructor supplies.
 */
using Android.Content;
using Android.Graphics;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using VallaVik.Activities;
using VallaVik.Model;
using System.Collections.Generic;

namespace VallaVik
{
    class NoticeAdapter : BaseAdapter
    {
        private Context context;
        List<StudentBillDetails> items;

        public NoticeAdapter(Context context, List<StudentBillDetails> items)
        {
            this.context = context;
            this.items = items;
        }
        public NoticeAdapter(Context context)
        {
            this.context = context;
        }

        /// <summary>
        /// Returns the position, not the record; GetItemId does the same.
        /// </summary>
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

            StudentBillDetails item = items[position];

            NoticeAdapterViewHolder vh = null;
            if (view != null)
                vh = view.Tag as NoticeAdapterViewHolder;
            // Without a holder in the recycled view's Tag, a fresh StudentNoticeLayout row is
            // inflated without a parent.
            if (vh == null)
            {
                vh = new NoticeAdapterViewHolder();
                var inflater = context.GetSystemService(Context.LayoutInflaterService);
                convertView = inflater.JavaCast<LayoutInflater>().Inflate(Resource.Layout.StudentNoticeLayout, null);
            }
            // These are exact, case-sensitive matches: "Paid" turns the status green, "Not Paid",
            // "Pay Bill" and "Unpaid" turn it red, and any other text keeps the row's existing
            // colour.
            if (item.BillStatus == "Paid")
            {
                convertView.FindViewById<TextView>(Resource.Id.txtBillStatus).SetTextColor(Color.ParseColor("#05d631"));
            }
            else if (item.BillStatus == "Not Paid")
            {
                convertView.FindViewById<TextView>(Resource.Id.txtBillStatus).SetTextColor(Color.ParseColor("#ff2406"));
            }
            else if (item.BillStatus == "Pay Bill")
            {
                convertView.FindViewById<TextView>(Resource.Id.txtBillStatus).SetTextColor(Color.ParseColor("#ff2406"));
            }
            else if (item.BillStatus == "Unpaid")
            {
                convertView.FindViewById<TextView>(Resource.Id.txtBillStatus).SetTextColor(Color.ParseColor("#ff2406"));
            }

            LinearLayout MainLayout = convertView.FindViewById<LinearLayout>(Resource.Id.MainLayout);
            TextView lblFeeStructureName = convertView.FindViewById<TextView>(Resource.Id.lblFeeStructureName);
            TextView txtBillAmount = convertView.FindViewById<TextView>(Resource.Id.txtBillAmount);
            TextView txtBillStatus = convertView.FindViewById<TextView>(Resource.Id.txtBillStatus);

            lblFeeStructureName.Text = item.FeeStructureName.ToString();
            txtBillAmount.Text = item.BillAmount.ToString();
            txtBillStatus.Text = item.BillStatus.ToString();

            // The row layout takes taps itself instead of leaving them to the list's item-click
            // handling, and it does not take focus.
            MainLayout.Focusable = false;
            MainLayout.FocusableInTouchMode = false;
            MainLayout.Clickable = true;


            // The lambda captures this row's item, so each tap sends the values of the bill shown
            // in that row.
            MainLayout.Click += (sender, args) =>
            {
                var intent = new Intent(context, typeof(SingleFeesActivity));
                // Needed because context need not be an Activity, and starting an activity from a
                // non-activity context requires NewTask.
                intent.AddFlags(ActivityFlags.NewTask);
                intent.PutExtra("BillAmount", item.BillAmount);
                // Dates go out as day/month/four-digit-year strings; the / in the pattern becomes
                // the current culture's date separator.
                intent.PutExtra("BillDate", item.BillDate2.ToString("dd/MM/yyyy"));
                intent.PutExtra("BillDueDate", item.BillDueDate2.ToString("dd/MM/yyyy"));
                intent.PutExtra("PaymentDate", item.PaymentDate.ToString("dd/MM/yyyy"));
                intent.PutExtra("FeeStructureName", item.FeeStructureName);
                intent.PutExtra("BillStatus", item.BillStatus);
                intent.PutExtra("FeeBillId", item.FeeBillId);
                intent.PutExtra("DiscountAmount", item.DiscountAmount);
                intent.PutExtra("PaybleAmount", item.PaybleAmount);
                intent.PutExtra("FeesPaymentId", item.FeesPaymentId);
                intent.PutExtra("BillDueDateStatus", item.BillDueDateStatus);
                context.StartActivity(intent);
            };

            return convertView;
        }

        public override int Count
        {
            get { return items.Count; }
        }
    }
    class NoticeAdapterViewHolder : Java.Lang.Object
    {

        public NoticeAdapterViewHolder() { }
    }
}
