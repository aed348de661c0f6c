/*
 * Shows leave balances as one row per leave type, with the credit, taken and balance values copied
 * straight from a LeaveStockModel. The rows are display-only and have no click handlers. Nothing
 * is computed here: the balance shown is the model's own value, not credit minus taken.
 */
using Android.Content;
using Android.Graphics;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using VallaVik.Model;
using System.Collections.Generic;
using Java.Lang;

namespace VallaVik.Adapter
{
	class LeaveStockAdapter : BaseAdapter<LeaveStockModel>
	{
		private Context context;
		List<LeaveStockModel> items;

		public LeaveStockAdapter (Context context, List<LeaveStockModel> items)
		{
			this.context = context;
			this.items = items;
		}

		/// <summary>
		/// Typed access to the leave stock record at a position; GetItem returns only the position.
		/// </summary>
		public override LeaveStockModel this [int position]   // indexer
		{
			get { return items[position]; }
		}

		public override Java.Lang.Object GetItem (int position)
		{
			// The position, wrapped as a Java object, stands in for the item.
			return position;
		}

		public override long GetItemId (int position)
		{
			return position;
		}

		public override View GetView (int position, View convertView, ViewGroup parent)
		{
			// Throws for a position outside the list; the list view asks only for positions below
			// Count.
			LeaveStockModel item = items[position];
			View view = convertView;            

			// Get our object for position
			LeaveStockAdapterViewHolder holder = null;

			//Try to reuse the view if it's not null
			if (view != null)
				holder = view.Tag as LeaveStockAdapterViewHolder;

			// If not create a new one from our ViewHolder class
			if (holder == null)
            {
				holder = new LeaveStockAdapterViewHolder ();

				// A new row is inflated from list_cell_leave_stock when no holder is found on the
				// passed-in view.
				convertView = context.GetSystemService (Context.LayoutInflaterService).JavaCast<Android.Views.LayoutInflater> ().Inflate (Resource.Layout.list_cell_leave_stock, null);
			}

			TextView LeaveTypeName = convertView.FindViewById<TextView> (Resource.Id.LeaveTypeName);
			TextView LeaveCredit = convertView.FindViewById<TextView> (Resource.Id.LeaveCredit);
			TextView LeaveTaken = convertView.FindViewById<TextView> (Resource.Id.LeaveTaken);
			TextView LeaveBalance = convertView.FindViewById<TextView> (Resource.Id.LeaveBalance);

			// The four values are assigned to Text with no conversion or label, so they appear
			// exactly as the model holds them.
			LeaveTypeName.Text = item.LeaveTypeName;
			LeaveCredit.Text = item.LeaveCredit;
			LeaveTaken.Text = item.LeaveTaken;
			LeaveBalance.Text = item.LeaveBalance;

            return convertView;
		}

		public override int Count
		{
			get
			{
				return items.Count;
			}
		}
	}

    class LeaveStockAdapterViewHolder : Java.Lang.Object
    {

    }
}
