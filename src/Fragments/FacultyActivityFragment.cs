/*
 * Fetches the activities list once the view is inflated and renders the first entry's HTML body
 * into a single text view. An empty result or a failure is reported with an alert dialog.
 */
using Android.Views;
using Android.Widget;
using VallaVik.HttpResponce;
using VallaVik.Model;
using System;
using System.Collections.Generic;

namespace VallaVik.Fragments
{
	public class FacultyActivityFragment : FragmentBase
    {
		 
		TextView text_body;
		List<ActivityModel> ListTarget;

		public override void OnCreate(Android.OS.Bundle savedInstanceState)
		{
			base.OnCreate(savedInstanceState);
		}
		public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Android.OS.Bundle savedInstanceState)
		{
			View view = inflater.Inflate(Resource.Layout.fragment_faculty_activity, container, false);
			text_body = (TextView) view.FindViewById(Resource.Id.text_body);
			LoadTarget();
				return view;
		}

		private async void LoadTarget()
		{
			try
			{
				// A null or empty result shows "No Data Found". Any exception shows the generic
				// message instead.
				ListTarget = await new EmployeeHttpService().GetAsycActivities();

				if (ListTarget != null && ListTarget.Count > 0)
				{
					// Only the first item is shown; its body is parsed as HTML and set as
					// Spannable text, so the markup's styling is kept.
					text_body.SetText(Android.Text.Html.FromHtml(ListTarget[0].Activities_Body), Android.Widget.TextView.BufferType.Spannable);
					
				}
				else
				{
					DialogHelper.ShowDialogAlert("Error", "No Data Found", ContainerActivity);

				}

			}
			catch (Exception ex)
			{
				DialogHelper.ShowDialogAlert("Message", "Something is wrong!", ContainerActivity);
				ContainerActivity.ProgressDialog.Hide();
			}
			finally
			{

				// Runs on every path, so the container's progress dialog is hidden after success,
				// an empty result or an error.
				ContainerActivity.ProgressDialog.Hide();
			}
		}
	}
}
