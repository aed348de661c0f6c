/*
 * Loads the feedback questions for one teacher from a web service, shows them in a list, and
 * submits them once every question has an answer. The employee id comes from the "EmployeeLogin"
 * preferences, and the teacher, master id, name, type and Flag come from intent extras. ListTarget
 * is the shared state: the load fills it and hands it to the adapter, the submit check reads
 * FeedbackAnswerId from it, and the save sends it. Flag sets the title and goes back to
 * CheckTeacherPeerFeedbackActivity on every exit.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using VallaVik.HttpResponce;
using VallaVik.Model;

namespace VallaVik.Activities
{
	[Activity(Label = "TeacherWishPeerFeedbackActivity")]
	public class TeacherWishPeerFeedbackActivity : Activity
	{
		private ProgressDialog _ProgressDialog;
		ISharedPreferences SE;
		/// <summary>
		/// EmployeeId defaults to "0", so UserId is 0 when no login has been stored.
		/// </summary>
		string EmpCode; string EmployeeId;
		int UserId;
		int StudentFeedbackMasterId;
		int TeacherId;
		string TeacherName;
		string TeacherType;

		private ListView Feedbacklist_Header;
		private Button btnSubmit;
		private Button btnBack;
		private Button btnNext;
		private TextView txtTeachaerName;
		private TextView txt_totalquestions;
		private TextView txt_leftquestions;
		private TextView txt_feedbacktitle;
		int Flag;
		/// <summary>
		/// Replaced wholesale by each load, and never left null after one, so BtnSubmit_Click can
		/// always query it.
		/// </summary>
		List<FeedbackFormModel> ListTarget = new List<FeedbackFormModel>();
	
		List<FeedbackFormModel> questionnotgiven = new List<FeedbackFormModel>();

		/// <summary>
		/// One model reused across saves; only its feedbackTeachersModels is overwritten before
		/// each request.
		/// </summary>
		FeedbackFormModel feedbackModel = new FeedbackFormModel();
		protected override void OnCreate(Bundle savedInstanceState)
		{
			base.OnCreate(savedInstanceState);
			SetContentView(Resource.Layout.TeacherWishPeerFeedbackLayout);

			SE = this.GetSharedPreferences("EmployeeLogin", FileCreationMode.Private);
			EmpCode = SE.GetString("EmpCode", "");
			EmployeeId = SE.GetString("EmployeeId", "0");
			UserId = Convert.ToInt32(EmployeeId);

			// TeacherId, StudentFeedbackMasterId and Flag fall back to 0 when the caller did not
			// supply them.
			TeacherId = Intent.GetIntExtra("TeacherId", 0);

			StudentFeedbackMasterId = Intent.GetIntExtra("StudentFeedbackMasterId", 0);
			TeacherName = Intent.GetStringExtra("TeacherName");
			TeacherType = Intent.GetStringExtra("TeacherType");
			Flag = Intent.GetIntExtra("Flag", 0);

			_ProgressDialog = new ProgressDialog(this);
			_ProgressDialog.SetMessage("Please Wait....");
			_ProgressDialog.SetCanceledOnTouchOutside(false);
			this.Feedbacklist_Header = FindViewById<ListView>(Resource.Id.Feedbacklist_Header);
			this.btnSubmit = FindViewById<Button>(Resource.Id.btnSubmit);
			this.btnBack = FindViewById<Button>(Resource.Id.btnBack);
			this.txtTeachaerName = FindViewById<TextView>(Resource.Id.txtTeachaerName);
			this.txt_leftquestions = FindViewById<TextView>(Resource.Id.txt_leftquestions);
			this.txt_totalquestions = FindViewById<TextView>(Resource.Id.txt_totalquestions);
			this.txt_feedbacktitle = FindViewById<TextView>(Resource.Id.txt_feedbacktitle);
			// The method is async void, so OnCreate resumes at its first await and sets the title
			// and handlers while the request is still running.
			LoadTeacherFeedbackFormGetAll(UserId, TeacherId, StudentFeedbackMasterId);


			txtTeachaerName.Text = TeacherName.ToString().ToUpper();

			// Flag 1 means self assessment; any other value, including the default 0, is treated
			// as peer feedback.
			if (Flag == 1)
			{
				txt_feedbacktitle.Text = "Teacher Wise Self Assessment";
			}
			else
			{
				txt_feedbacktitle.Text = "Teacher Wise Peer Feedback";
			}
			btnBack.Click += BtnBack_Click;
			btnSubmit.Click += BtnSubmit_Click;
		}

		private void BtnSubmit_Click(object sender, EventArgs e)
		{
			// An answer id of 0 marks an unanswered question. For example, with 10 questions and 3
			// still at 0, the count is 3, the label reads "Left to Attempt : 3", and nothing is
			// saved.
			questionnotgiven = ListTarget.Where(x => x.FeedbackAnswerId == 0).ToList();

			if (questionnotgiven.Count == 0)
			{

				this.txt_leftquestions.Visibility = ViewStates.Invisible;
				this.SaveFeedbackForTeacher();
			}
			else
			{
				txt_leftquestions.Visibility = ViewStates.Visible;
				txt_leftquestions.Text = "Left to Attempt : " + questionnotgiven.Count.ToString();
				DialogHelper.ShowDialogAlert("Aleart", "You don't answer all this question please check", this);

			}
		}
		/// <summary>
		/// A result greater than 0 counts as success; zero or less shows a failure alert, and an
		/// exception shows a generic error.
		/// </summary>
		private async void SaveFeedbackForTeacher()
		{
			feedbackModel.feedbackTeachersModels = ListTarget;
			EmployeeHttpService _feedbackHttpService = new EmployeeHttpService();

			try
			{
			   _ProgressDialog.Show();

				int result = await _feedbackHttpService.SaveTeacherWisePeerFeedbackAsync(feedbackModel);
				if (result>0)
				{
				   // The callback runs only when the user dismisses the alert, so navigation waits
				   // for that tap.
				   DialogHelper.ShowDialogAlert("Message", "Feedback Submitted Successfully!", this, (senderAlert, args) =>
				   {
					var intent = new Intent(this, typeof(CheckTeacherPeerFeedbackActivity));
					intent.AddFlags(ActivityFlags.NewTask);

					intent.PutExtra("Flag", Flag);
					this.StartActivity(intent);
					Finish();

				});
					// The progress dialog is hidden as soon as the alert appears, not after the
					// user responds.
					_ProgressDialog.Hide();
				}
				else
				{
					DialogHelper.ShowDialogAlert("Message", "Feedback Not Submitted", this);
					_ProgressDialog.Hide();
				}
			}
			catch (Exception)
			{
				DialogHelper.ShowDialogAlert("Error", "Something is Wrong!", this);
				_ProgressDialog.Hide();
			}
			finally
			{
				_ProgressDialog.Hide();
			}
		}
		private async void LoadTeacherFeedbackFormGetAll(int UserId, int TeacherId, int StudentFeedbackMasterId)
		{
			try
			{
				_ProgressDialog.Show();
				EmployeeHttpService _feedbackHttpService = new EmployeeHttpService();

				// The returned list becomes the shared list that the adapter displays and the
				// submit check reads.
				ListTarget = await _feedbackHttpService.LoadTeacherFeedbackFormGetAllAsync(UserId,TeacherId, StudentFeedbackMasterId);
				// A null result from the service means no form data. No adapter is set, and the else
				// branch puts back an empty list for BtnSubmit_Click.
				if (ListTarget != null)
				{
					this.txt_totalquestions.Visibility = ViewStates.Visible;
					txt_totalquestions.Text = "Total Question : " + ListTarget.Count.ToString();
					// The adapter gets the application context, not the activity, plus the ids it
					// needs alongside each question.
					Feedbacklist_Header.Adapter = new Adapter.TeacherWisePeerFeedbackAdapter(Android.App.Application.Context, ListTarget, TeacherId, TeacherType, StudentFeedbackMasterId, UserId);
					_ProgressDialog.Hide();
				}
				else
				{
					ListTarget = new List<FeedbackFormModel>();
					this.txt_totalquestions.Visibility = ViewStates.Invisible;
					DialogHelper.ShowDialogAlert("Error", "No Data Found", this);

					_ProgressDialog.Hide();
				}
			}
			catch (Exception)
			{
				this.txt_totalquestions.Visibility = ViewStates.Invisible;
				DialogHelper.ShowDialogAlert("Error", "Some error occured . Please try again!", this);
				_ProgressDialog.Hide();
			}

			finally
			{
				_ProgressDialog.Hide();
			}
		}

		private void BtnBack_Click(object sender, EventArgs e)
		{
			var intent = new Intent(this, typeof(CheckTeacherPeerFeedbackActivity));
			intent.AddFlags(ActivityFlags.NewTask);
			intent.PutExtra("Flag", Flag);
			this.StartActivity(intent);
			Finish();
		}

		/// <summary>
		/// Does not call the base method, so the back key opens the check screen with the same Flag
		/// instead of just closing this one.
		/// </summary>
		public override void OnBackPressed()
		{
			var intent = new Intent(this, typeof(CheckTeacherPeerFeedbackActivity));
			intent.AddFlags(ActivityFlags.NewTask);

			intent.PutExtra("Flag", Flag);
			this.StartActivity(intent);
			Finish();
		}


	}
}
