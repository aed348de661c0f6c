/*
 * Turns a list of StudentBillDetails into list rows. GetView inflates the FeeDetails layout and
 * fills four text views with the fee head name, the fee amount on the bill, the discount and the
 * payable amount, each through ToString. Count and GetView read the list, which only the
 * two-argument constructor supplies.
 */
using Android.Content;
using Android.Print;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using VallaVik.Activities;
using VallaVik.Model;
using System.Collections.Generic;
using System.Timers;

namespace VallaVik
{
    class BillDetailsAdapter : BaseAdapter
    {
        private Context context;
        List<StudentBillDetails> items;

        public BillDetailsAdapter(Context context, List<StudentBillDetails> items)
        {
            this.context = context;
            this.items = items;
        }
        /// <summary>
        /// Leaves items unset, so Count and GetView depend on the list-taking constructor instead.
        /// </summary>
        public BillDetailsAdapter(Context context)
        {
            this.context = context;
        }

        /// <summary>
        /// Hands back the position itself, converted to a Java object, not the bill record;
        /// GetItemId likewise uses the position as the id.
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

            BillDetailsAdapterViewHolder vh = null;
            if (view != null)
                vh = view.Tag as BillDetailsAdapterViewHolder;
            // A new holder and a freshly inflated FeeDetails row are made whenever the recycled
            // view carries no holder in its Tag; the row is inflated without a parent.
            if (vh == null)
            {
                vh = new BillDetailsAdapterViewHolder();
                var inflater = context.GetSystemService(Context.LayoutInflaterService);
                convertView = inflater.JavaCast<LayoutInflater>().Inflate(Resource.Layout.FeeDetails, null);
            }
            TextView FeeHead = convertView.FindViewById<TextView>(Resource.Id.FeeHead);
            TextView FeeAmount = convertView.FindViewById<TextView>(Resource.Id.FeeAmount);
            TextView DiscountAmount = convertView.FindViewById<TextView>(Resource.Id.DiscountAmount);
            TextView PaybleAmount = convertView.FindViewById<TextView>(Resource.Id.PaybleAmount);

            // No formatting is applied beyond each value's ToString result.
            FeeHead.Text = item.FeesHeadName.ToString();
            FeeAmount.Text = item.FeeAmountOnBill.ToString();
            DiscountAmount.Text = item.DiscountAmount.ToString();
            PaybleAmount.Text = item.PaybleAmount.ToString();


            return convertView;
        }

        public override int Count
        {
            get { return items.Count; }
        }

        
    }
    class BillDetailsAdapterViewHolder : Java.Lang.Object
    {

        public BillDetailsAdapterViewHolder() { }
    }
}
