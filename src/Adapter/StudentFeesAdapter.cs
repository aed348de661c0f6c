/*
 * Lists fee bills with number, amount and status, and opens SingleFeesActivity with the tapped
 * bill's details. It derives from the non-generic BaseAdapter, so it has no typed indexer. It can
 * also be built without a list, and then it shows nothing.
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
    class StudentFeesAdapter : BaseAdapter
    {
        Context context;
        List<StudentBillDetails> items;

        public StudentFeesAdapter(Context context, List<StudentBillDetails> items)
        {
            this.context = context;
            this.items = items;
        }
        /// <summary>
        /// This constructor leaves items null, so Count reports zero and the list never asks
        /// GetView for a row that would index the null list.
        /// </summary>
        public StudentFeesAdapter(Context context)
        {
            this.context = context;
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
            StudentBillDetails item = items[position];
            var holder = view?.Tag as StudentFeesAdapterViewHolder;
            // Nothing here assigns a view's Tag, so each call inflates a new row_studentfees row.
            if (holder == null)
            {
                holder = new StudentFeesAdapterViewHolder();
                var inflater = context.GetSystemService(Context.LayoutInflaterService).JavaCast<LayoutInflater>();
                convertView = inflater.Inflate(Resource.Layout.row_studentfees, null);
            }
            LinearLayout ll_fees = convertView.FindViewById<LinearLayout>(Resource.Id.gridlist);
            TextView _tvbillnoo = convertView.FindViewById<TextView>(Resource.Id.billnooo);
            TextView _tvamounttt = convertView.FindViewById<TextView>(Resource.Id.amountttt);
            TextView _tvbillstatuss = convertView.FindViewById<TextView>(Resource.Id.billstatuss);
            _tvbillnoo.Text = item.BillNo.ToString();
            _tvamounttt.Text = item.BillAmount.ToString();
            _tvbillstatuss.Text = item.BillStatus.ToString();
            // The row layout is made clickable so the tap reaches the handler below, and
            // non-focusable so it does not keep focus.
            ll_fees.Focusable = false;
            ll_fees.FocusableInTouchMode = false;
            ll_fees.Clickable = true;
            ll_fees.Click += (object sender, EventArgs args) =>
            {
                Intent intent = new Intent(context, typeof(SingleFeesActivity));
                intent.AddFlags(ActivityFlags.NewTask);
                // Each bill field is passed under a key equal to its model property name, so
                // SingleFeesActivity must read them with matching keys and types.
                intent.PutExtra("BillAmount", item.BillAmount);
                intent.PutExtra("BillDate", item.BillDate);
                intent.PutExtra("BillDueDate", item.BillDueDate);
                intent.PutExtra("BillNo", item.BillNo);
                intent.PutExtra("BillStatus", item.BillStatus);
                intent.PutExtra("FeeBillId", item.FeeBillId);
                intent.PutExtra("DiscountAmount", item.DiscountAmount);

                context.StartActivity(intent);
            };
            
            return convertView;
        }




        public override int Count
        {
            get
            {
                // This null check pairs with the list-free constructor: with no list there are
                // zero rows, and otherwise Count is the list's current size.
                return items == null ? 0 : items.Count;
            }
        }
    }

    class StudentFeesAdapterViewHolder : Java.Lang.Object
    {
    }

}
