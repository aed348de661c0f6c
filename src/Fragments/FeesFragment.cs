/*
 * Shows the logged-in student's fee bills and links to the admission-fee screen. OnCreateView
 * reads the student id from the "Login" preferences, shows the progress dialog and starts
 * LoadFees. LoadFees fetches the bills and binds them to a NoticeAdapter, raising an alert when
 * none come back or the call fails. The button opens AddMissionFeeActivity.
 */
using Android.Content;
using Android.Views;
using Android.Widget;
using VallaVik.Activities;
using VallaVik.HttpResponce;
using VallaVik.Model;
using System;
using System.Collections.Generic;
using System.Text;

namespace VallaVik.Fragments
{
	public class FeesFragment : FragmentBase
	{
		EditText etSemFees;
		Button FeeSearch, btnadmissionfees;
		TextView AdmissionFees, TutionFees, CautionFees, LibraryFees, TotalFees, PaidFees, DueFees;
		LinearLayout LayoutHeader, LayoutPayment;
		ListView listViewTarget;
		ISharedPreferences SR;
		string StudentId;
		Context mContext;
		public override void OnCreate(Android.OS.Bundle savedInstanceState)
		{
			base.OnCreate(savedInstanceState);
		}
		public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Android.OS.Bundle savedInstanceState)
		{
			View view = inflater.Inflate(Resource.Layout.fragment_fees, container, false);

			SR = Android.App.Application.Context.GetSharedPreferences("Login", FileCreationMode.Private);
			StudentId = SR.GetString("StudentId", "");


			listViewTarget = view.FindViewById<ListView>(Resource.Id.listviewnotice);


			btnadmissionfees = view.FindViewById<Button>(Resource.Id.btndoSearchFee);
			// Shown before LoadFees starts; LoadFees hides it in finally on every path.
			ContainerActivity.ProgressDialog.Show();
			LoadFees();

			btnadmissionfees.Click += Btnadmissionfees_Click;
			return view;
		}

		private void Btnadmissionfees_Click(object sender, EventArgs e)
		{
			var intent = new Intent(ContainerActivity, typeof(AddMissionFeeActivity));
			intent.AddFlags(ActivityFlags.NewTask);
			ContainerActivity.StartActivity(intent);
		}

		private async void LoadFees()
		{
			try
			{

				var services = new StudentHttpService();
				List<StudentBillDetails> billDetails = new List<StudentBillDetails>();

				// The conversion happens inside the try, so a non-numeric stored id ends in the
				// "Something is Wrong" alert rather than escaping the method.
				billDetails = await services.GetFeeslistAsync(Convert.ToInt32(StudentId));

				// Only null counts as no record; an empty list is still bound.
				if (billDetails != null)
				{
					ContainerActivity.ProgressDialog.Hide();
					// Built with the application context rather than the container activity.
					listViewTarget.Adapter = new NoticeAdapter(Android.App.Application.Context, billDetails);
				}
				else
				{
					ContainerActivity.ProgressDialog.Hide();

					DialogHelper.ShowDialogAlert("Message", "No Fees Record Found", ContainerActivity);
				}


			}
			catch (Exception ex)
			{
				DialogHelper.ShowDialogAlert("Message", "Something is Wrong. Try Again!", ContainerActivity);
				ContainerActivity.ProgressDialog.Hide();
			}
			finally
			{
				ContainerActivity.ProgressDialog.Hide();
			}
		}
	}
}
