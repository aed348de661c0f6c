/*
 * Collects feedback or a grievance from the logged-in student and submits it. The name and email
 * from the "Login" preferences are shown in read-only fields. A click on the submit button runs
 * DoFeedback, which checks for a description and a chosen type, stores that type in FeedbackType,
 * then calls SaveFeedback. SaveFeedback sends the student id, text and type, shows the returned
 * message, and swaps in a fresh instance of this fragment to clear the form.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Widget;
using VallaVik.HttpResponce;
using VallaVik.Model;
using System;
using System.Net.Http;
using System.Text;

namespace VallaVik.Fragments
{
	public class FeedbackFragment : FragmentBase
    {
		private EditText FeedbackUsername, FeedbackEmail, txtFeedback;
		Button btnFeedback;
		RadioButton radio_Feedback, radio_Grievance;
		/// <summary>
		/// Written by DoFeedback just before SaveFeedback reads it.
		/// </summary>
		public string FeedbackType;
		ISharedPreferences SR;
		string StudentId, StudentName, Email;
		ProgressDialog _progressDialog;
		public override void OnCreate(Android.OS.Bundle savedInstanceState)
		{
			base.OnCreate(savedInstanceState);
		}

		public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Android.OS.Bundle savedInstanceState)
		{
			var view = inflater.Inflate(Resource.Layout.fragment_feedback, container, false);
			FeedbackUsername = (EditText)view.FindViewById(Resource.Id.txtstudentname);
			FeedbackEmail = (EditText)view.FindViewById(Resource.Id.txtFeedbackEmail);
			txtFeedback = (EditText)view.FindViewById(Resource.Id.txtFeedback);
			btnFeedback = (Button)view.FindViewById(Resource.Id.btndofeedback);
			radio_Feedback = (RadioButton)view.FindViewById(Resource.Id.checkbox_feedback);
			radio_Grievance = (RadioButton)view.FindViewById(Resource.Id.radio_Grievance);

			SR = Android.App.Application.Context.GetSharedPreferences("Login", FileCreationMode.Private);
			StudentId = SR.GetString("StudentId", "");
			StudentName = SR.GetString("StudentName", "");
			Email = SR.GetString("email", "");

			FeedbackUsername.Text = StudentName;
			FeedbackUsername.Enabled = false;

			FeedbackEmail.Text = Email;
			FeedbackEmail.Enabled = false;


			btnFeedback.Click += DoFeedback;
			return view;
		}

		void DoFeedback(object sender, EventArgs e)
		{
			// Only an empty string is rejected; text made only of spaces is submitted.
			if (txtFeedback.Text == "")
			{
				DialogHelper.ShowDialogAlert("Error", "Please Enter  Description", ContainerActivity);
				return;
			}
			// Feedback is tested first; with neither radio checked, the user is told to pick a
			// type and nothing is sent.
			if (radio_Feedback.Checked == true)
			{
				FeedbackType = "Feedback";
			}
			else if (radio_Grievance.Checked == true)
			{
				FeedbackType = "Grievance";
			}
			else
			{
				DialogHelper.ShowDialogAlert("Error", "Please Select a Feedback Type!", ContainerActivity);
				return;
			}
			SaveFeedback();

		}
		private async void SaveFeedback()
		{
		
			try
			{
				
				var services = new StudentHttpService();


				// StudentId comes from preferences as a string; a non-numeric value makes
				// Convert.ToInt32 throw, and the catch swallows that without a message.
				Users users = new Users
				{
					StudentId  = Convert.ToInt32(StudentId),
					FeedbackDescription  = txtFeedback.Text,
					FeedbackType = FeedbackType
				};

				var feedback = await services.SaveFeedBackAsync(users); ;

				if (feedback != null)
				{
					// The string returned by the service is itself the message shown.
					DialogHelper.ShowDialogAlert("Message", feedback, ContainerActivity);

					var feedbackFragment = new FeedbackFragment();
					var fragmenttransaction = FragmentManager.BeginTransaction();
					// Replacing this fragment with a new one in the same container resets the
					// description and the radio buttons.
					fragmenttransaction.Replace(Id, feedbackFragment);
					fragmenttransaction.Commit();
					ContainerActivity.Title = " Instant Feedback";
				}
				else
				{
					DialogHelper.ShowDialogAlert("Message", "Something Is  Wrong.......", ContainerActivity);
				}

			}
			catch (Exception ex)
			{
				ContainerActivity.ProgressDialog.Hide();
			}
			finally
			{
				ContainerActivity.ProgressDialog.Hide();
			}

		}
	}
}
