/*
 * Lists leave records with the leave type, manager, status and employee name, and opens a detail
 * screen when a row is tapped. The constructor flag picks the screen. False opens
 * SingleLeaveHistoryActivity with the leave's descriptive fields. True opens
 * SingleLeaveRequestActivity with the same fields, plus ApplicatorId and LeaveId extras taken from
 * the model's EmployeeId and LeaveId. This lets one adapter serve both a history list and a list
 * of requests.
 */
using Android.Content;
using Android.Graphics;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using VallaVik.Activities;
using VallaVik.Model;
using System.Collections.Generic;
using Java.Lang;

namespace VallaVik.Adapter
{
	class LeaveHistoryAdapter : BaseAdapter<LeaveHistoryModel>
    {
		private Context context;
		List<LeaveHistoryModel> items;
        /// <summary>
        /// Set once in the constructor and read on every tap, so all rows of one adapter open the
        /// same screen.
        /// </summary>
        bool fromLeaveRequest;

		public LeaveHistoryAdapter (Context context, List<LeaveHistoryModel> items, bool _fromLeaveRequest)
		{
			this.context = context;
			this.items = items;
            fromLeaveRequest = _fromLeaveRequest;
		}

		/// <summary>
		/// Typed access to the leave record at a position; GetItem returns only the position.
		/// </summary>
		public override LeaveHistoryModel this [int position]   // indexer
		{
			get { return items[position]; }
		}

		public override Java.Lang.Object GetItem (int position)
		{
			// Returns the position, wrapped as a Java object, not the LeaveHistoryModel.
			return position;
		}

		public override long GetItemId (int position)
		{
			return position;
		}

		public override View GetView (int position, View convertView, ViewGroup parent)
		{
			View view = convertView;
			// Throws for a position outside the list; Count bounds the positions requested.
			LeaveHistoryModel item = items[position];           

			// Get our object for position
			LeaveHistoryAdapterViewHolder holder = null;

			//Try to reuse the view if it's not null
			if (view != null)
				holder = view.Tag as LeaveHistoryAdapterViewHolder;

			// If not create a new one from our ViewHolder class
			if (holder == null)
			{
				holder = new LeaveHistoryAdapterViewHolder ();

				// A new row is inflated from list_cell_leave_history when the passed-in view
				// carries no holder.
				convertView = context.GetSystemService (Context.LayoutInflaterService).JavaCast<Android.Views.LayoutInflater> ().Inflate (Resource.Layout.list_cell_leave_history, null);
			}

			TextView LeaveTypeName = convertView.FindViewById<TextView> (Resource.Id.LeaveTypeName);
            TextView LeaveManager = convertView.FindViewById<TextView>(Resource.Id.LeaveManager);
			TextView LeaveStatus = convertView.FindViewById<TextView> (Resource.Id.LeaveStatus);
			LinearLayout bodyLayout = convertView.FindViewById<LinearLayout> (Resource.Id.action_bodyLayout);

            TextView employeeName = convertView.FindViewById<TextView>(Resource.Id.empName);

            LeaveStatus.Text = item.LeaveStatus;

            LeaveTypeName.Text = item.LeaveTypeName;
			LeaveManager.Text = item.LeaveManager;
            // The employee's FullName fills the empName view next to the leave fields.
            employeeName.Text = item.FullName;



			// The handler captures this call's item, and the flag is read when the row is tapped,
			// not when it is bound.
			bodyLayout.Click += delegate
			{
                if (!fromLeaveRequest)
                {
                    var intent = new Intent(context, typeof(SingleLeaveHistoryActivity));
                    // NewTask is required to start an activity from a Context that is not an
                    // Activity.
                    intent.AddFlags(ActivityFlags.NewTask);
                    intent.PutExtra("LeaveTypeName", item.LeaveTypeName);
                    intent.PutExtra("LeaveManager", item.LeaveManager);
                    intent.PutExtra("LeaveStatus", item.LeaveStatus);
                    // Each extra is stored with the PutExtra overload matching the model
                    // property's type, so the receiving screen must read every key with the
                    // matching getter.
                    intent.PutExtra("NoOfDays", item.NoOfDays);
                    intent.PutExtra("StartDate", item.StartDate);
                    intent.PutExtra("EndDate", item.EndDate);
                    intent.PutExtra("Comment", item.Comment);
                    intent.PutExtra("CreatedOn", item.CreatedOn);
                    intent.PutExtra("Purpose", item.Purpose);
                    intent.PutExtra("IsDirectorApproved", item.IsDirectorApproved);
                    context.StartActivity (intent);
                }
                else
                {
                    // The request screen receives the same keys as the history screen, plus
                    // ApplicatorId and LeaveId.
                    var intent = new Intent(context, typeof(SingleLeaveRequestActivity));
                    intent.AddFlags(ActivityFlags.NewTask);
                    intent.PutExtra("LeaveTypeName", item.LeaveTypeName);
                    intent.PutExtra("LeaveManager", item.LeaveManager);
                    intent.PutExtra("LeaveStatus", item.LeaveStatus);
                    intent.PutExtra("NoOfDays", item.NoOfDays);
                    intent.PutExtra("StartDate", item.StartDate);
                    intent.PutExtra("EndDate", item.EndDate);
                    intent.PutExtra("Comment", item.Comment);
                    intent.PutExtra("CreatedOn", item.CreatedOn);
                    // The applicant's id travels under the key ApplicatorId, not EmployeeId; the
                    // request screen must read that key.
                    intent.PutExtra("ApplicatorId", item.EmployeeId);
                    intent.PutExtra("Purpose", item.Purpose);
                    intent.PutExtra("LeaveId", item.LeaveId);
                    intent.PutExtra("IsDirectorApproved", item.IsDirectorApproved);
                    context.StartActivity(intent);
                }
            };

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

    class LeaveHistoryAdapterViewHolder : Java.Lang.Object
    {

    }
}
