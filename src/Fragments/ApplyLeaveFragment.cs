/*
 * Fragment that shows the logged-in employee's leave balances, with buttons that open other leave
 * screens. OnCreateView reads the employee id from the EmployeeLogin shared preferences, finds its
 * views, starts the asynchronous BindMyLeaves and then wires the three button handlers.
 * BindMyLeaves fetches the balance list for that id and binds it through LeaveStockAdapter. When
 * the list is null or the call fails, it hides the header row and shows an alert instead. Each
 * button starts its own activity with the NewTask flag.
 */
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using VallaVik.Activities;
using VallaVik.Adapter;
using VallaVik.HttpResponce;
using VallaVik.Model;
using System;
using System.Collections.Generic;

namespace VallaVik.Fragments
{
	public class ApplyLeaveFragment : FragmentBase
	{
		ListView myLeavelistView;
		Button btnApplyFeed, btnHistory, btnLeaveRequest;
		LinearLayout header;
		ISharedPreferences SR, SN;
		string EmployeeId;	
		public override void OnCreate(Bundle savedInstanceState)
		{
			base.OnCreate(savedInstanceState);
		}

		public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Android.OS.Bundle savedInstanceState)
		{
			View view = inflater.Inflate(Resource.Layout.item_applyleave, container, false);

			SR = Android.App.Application.Context.GetSharedPreferences("EmployeeLogin", FileCreationMode.Private);
			// The id is stored as text and defaults to empty. BindMyLeaves converts it with
			// Convert.ToInt32, and any stored value that isn't a valid integer makes that
			// conversion throw, which sends control to the catch branch.
			EmployeeId = SR.GetString("EmployeeId", "");
			myLeavelistView = (ListView)view.FindViewById(Resource.Id.allLeaveslistView);			
			btnApplyFeed = (Button)view.FindViewById(Resource.Id.btnApplyLeave);
			btnHistory = (Button)view.FindViewById(Resource.Id.btnHistory);
			btnLeaveRequest = (Button)view.FindViewById(Resource.Id.btnLeaveRequest);
			header = (LinearLayout)view.FindViewById(Resource.Id.header);
			// BindMyLeaves is async void, so it returns at its first unfinished await; the click
			// handlers below are therefore attached while the request may still be running.
			BindMyLeaves();
							
			btnApplyFeed.Click += BtnApplyFeed_Click;
			btnHistory.Click += BtnHistory_Click;
			btnLeaveRequest.Click += BtnLeaveRequest_Click;
		
			return view;
		}

		/// <summary>
		/// Opens LeaveHistoryActivity; the other two handlers follow the same pattern with
		/// LeaveRequestActivity and ApplyLeaveActivity.
		/// </summary>
		private void BtnHistory_Click(object sender, EventArgs e)
		{
			Intent intent = new Intent(ContainerActivity, typeof(LeaveHistoryActivity));
			intent.AddFlags(ActivityFlags.NewTask);
			StartActivity(intent);
		}
		private void BtnLeaveRequest_Click(object sender, EventArgs e)
		{
			Intent intent = new Intent(ContainerActivity, typeof(LeaveRequestActivity));
			intent.AddFlags(ActivityFlags.NewTask);
			StartActivity(intent);
		}
		private void BtnApplyFeed_Click(object sender, EventArgs e)
		{
			Intent intent = new Intent(ContainerActivity, typeof(ApplyLeaveActivity));
			intent.AddFlags(ActivityFlags.NewTask);
			StartActivity(intent);
		}
		/// <summary>
		/// Starts as an empty list but is replaced by whatever the service returns, which can be
		/// null.
		/// </summary>
		List<LeaveStockModel> ListTarget = new List<LeaveStockModel>();
		private async void BindMyLeaves() {
			try
			{
				ContainerActivity.ProgressDialog.Show();
				// The conversion happens inside the try, so a bad id ends in the "Something is
				// Wrong" alert rather than crashing the fragment.
				ListTarget = await new EmployeeHttpService().LoadStockBalanceAsync(Convert.ToInt32(EmployeeId));
				if (ListTarget != null)
				{
					ContainerActivity.ProgressDialog.Hide();
					myLeavelistView.Adapter = new LeaveStockAdapter(Android.App.Application.Context, ListTarget);
					
				}else{
					// Hiding the header keeps the column titles from appearing over an empty list.
					// Invisible still reserves the header's space in the layout.
					header.Visibility = ViewStates.Invisible;
					ContainerActivity.ProgressDialog.Hide();
					DialogHelper.ShowDialogAlert("Message", "No Record Found", this.ContainerActivity);
					return;
				}
			}
			catch (Exception ex)
			{
				DialogHelper.ShowDialogAlert("Message","Something is Wrong. Try Again!",this.ContainerActivity);
				header.Visibility = ViewStates.Invisible;
				ContainerActivity.ProgressDialog.Hide();
				return;
			}
			finally
			{
				// Runs after either early return as well, so the dialog is always hidden.
				ContainerActivity.ProgressDialog.Hide();
			}
		}
		
	}
}
