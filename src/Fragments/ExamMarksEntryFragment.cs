/*
 * Drives a cascading selection screen for fetching exam marks. The programme and student ids saved
 * in the "Login" preferences start an exam-type lookup. Picking an exam type loads its exam names.
 * Picking an exam name reveals the roll, registration and number fields and enables the list
 * button. Clicking that button with all three fields filled fetches the marks list and binds it to
 * a MarksEntryAdapter, together with the typed values and the chosen session. The session spinner
 * is filled on its own and only records the selected session id. Each loader is async void,
 * swallows exceptions and hides the container's progress dialog in finally.
 */
using Android.Content;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using VallaVik.Activities;
using VallaVik.Adapter;
using VallaVik.HttpResponce;
using VallaVik.Model;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Text;
using Thread = System.Threading.Thread;

namespace VallaVik.Fragments
{
	public class ExamMarksEntryFragment : FragmentBase
	{
		Button btnSubmit, btngetlist;
		/// <summary>
		/// Holds the marks returned by the last LoadTarget call; each fetch replaces the whole
		/// list.
		/// </summary>
		List<ExamMarksModel> examMarks = new List<ExamMarksModel>();
		Spinner spnExamType, spnExamName, spnSession;
		EditText txtRoll, txtReg, txtNo;
		ListView listViewTarget;
		ISharedPreferences SR;
		/// <summary>
		/// Set by the spinner handlers and read when loading names and marks; ExamNameId holds the
		/// selected entry's ExamMarksHeaderId.
		/// </summary>
		int ExamNameId, StudentId, ExamtypeId;
		/// <summary>
		/// Kept in the same order as the session spinner's items, so a selected position indexes
		/// straight into it.
		/// </summary>
		List<ADMSessionMaster> session = new List<ADMSessionMaster>();
		/// <summary>
		/// Stays null until a session is selected, and is passed to the adapter as a string.
		/// </summary>
		string  sessionid;
		string programmeCode;
		List<ExamTypeModel> examTypes = new List<ExamTypeModel>();
		List<ExamNameModel> examNames = new List<ExamNameModel>();

		public override void OnCreate(Android.OS.Bundle savedInstanceState)
		{
			base.OnCreate(savedInstanceState);
		}

		public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Android.OS.Bundle savedInstanceState)
		{
			

			View view = inflater.Inflate(Resource.Layout.fragment_exammarks, container, false);
			btnSubmit = (Button)view.FindViewById(Resource.Id.btndosubmit);
			spnExamType = (Spinner)view.FindViewById(Resource.Id.spnexamtype);
			spnExamName = (Spinner)view.FindViewById(Resource.Id.spnexamname);
			txtRoll = (EditText)view.FindViewById(Resource.Id.txtroll);
			txtReg = (EditText)view.FindViewById(Resource.Id.txtregistration);
			txtNo = (EditText)view.FindViewById(Resource.Id.txtno);
			spnSession = (Spinner)view.FindViewById(Resource.Id.spnsessionlist);
			btngetlist = (Button)view.FindViewById(Resource.Id.btngetlist);
			listViewTarget = (ListView)view.FindViewById(Resource.Id.listviewnotice);
			

			// The entry fields stay hidden and the list button disabled until an exam name with a
			// non-zero id is selected.
			txtRoll.Visibility = ViewStates.Gone;
			txtReg.Visibility = ViewStates.Gone;
			txtNo.Visibility = ViewStates.Gone;

			SR = Android.App.Application.Context.GetSharedPreferences("Login", Android.Content.FileCreationMode.Private);

			   programmeCode = SR.GetString("ProgrammeId", "");
			var studentids = SR.GetString("StudentId", "");
			// Both stored values must parse as integers, because Convert.ToInt32 throws on a
			// non-numeric string, including the empty default.
			StudentId = Convert.ToInt32(studentids);
			LoadExamType(Convert.ToInt32(programmeCode));

			btngetlist.Enabled = false;

			BindSession();
			// BindSession and LoadExamType each show the dialog and return at their first await,
			// so this Show keeps it up until the first loader to finish hides it.
			base.ContainerActivity.ProgressDialog.Show(); 
			
			return view;
		}
		private void Btngetlist_Click(object sender, EventArgs e)
		{
			// All three fields must be non-empty; text made only of spaces still passes this
			// check.
			if (txtNo.Text != "" && txtRoll.Text != "" && txtReg.Text != "")

			{
				LoadTarget(StudentId, ExamNameId);
			}
			else
			{
				DialogHelper.ShowDialogAlert("Message", "Please Enter All Fields!", ContainerActivity);
			}
		}
		private async void BindSession()
		{
			base.ContainerActivity.ProgressDialog.Show();
			try
			{
				
				
				session = await new EmployeeHttpService().GetSessionAsync();
				// A null result leaves the spinner without an adapter and sessionid unset.
				if (session != null)
				{
					var spinnerItems = session.Select(x => x.SessionName).ToArray();
					spnSession.ItemSelected += spnSession_ItemSelected;
					var adapter = new ArrayAdapter<String>(ContainerActivity,
						Android.Resource.Layout.SimpleSpinnerItem, spinnerItems);

					spnSession.Adapter = adapter;
					base.ContainerActivity.ProgressDialog.Hide();
				}


			}
			catch (Exception ex)
			{
				base.ContainerActivity.ProgressDialog.Hide();
			}
			finally
			{
				base.ContainerActivity.ProgressDialog.Hide();
			}
		}
		private void spnSession_ItemSelected(object sender, AdapterView.ItemSelectedEventArgs e)
		{
			Spinner spinner = (Spinner)sender;


			// The position maps to a session because the spinner items were projected from that
			// list in order.
			sessionid = Convert.ToString(session[e.Position].SessionId);

		}
		private async void LoadExamType(int ProgramId)
		{
			base.ContainerActivity.ProgressDialog.Show();
			try
			{
				examTypes = await new EmployeeHttpService().GetExamTypeAsync(ProgramId);
				if (examTypes != null)
				{
					var spinnerItems = examTypes.Select(x => x.ExamType).ToArray();
					spnExamType.ItemSelected += spnExamType_ItemSelected;
					var adapter = new ArrayAdapter<String>(ContainerActivity,
						Android.Resource.Layout.SimpleSpinnerItem, spinnerItems);
					spnExamType.Adapter = adapter;
					base.ContainerActivity.ProgressDialog.Hide();
				}


			}
			catch (Exception ex)
			{
				base.ContainerActivity.ProgressDialog.Hide();
			}
			finally
			{
				base.ContainerActivity.ProgressDialog.Hide();
			}

		}
		private void spnExamType_ItemSelected(object sender, AdapterView.ItemSelectedEventArgs e)
		{
			Spinner spinner = (Spinner)sender;

			// Uses the same position-to-list mapping as the session spinner; an id of 0 skips
			// loading exam names and leaves the names spinner as it was.
			ExamtypeId = examTypes[e.Position].ExamTypeId;

			if (ExamtypeId != 0)
			{
				LoadExamName(ExamtypeId, StudentId);
			}
		}
		private async void LoadExamName(int ExamtypeId, int StudentId)
		{
			try
			{
				// The exam names depend on both the chosen type and the student.
				examNames = await new EmployeeHttpService().GetExamNameAsync(ExamtypeId, StudentId);
				if (examNames != null)
				{
					var spinnerItems = examNames.Select(x => x.ExamName).ToArray();
					spnExamName.ItemSelected += spnExamName_ItemSelected;
					var adapter = new ArrayAdapter<String>(ContainerActivity,
						Android.Resource.Layout.SimpleSpinnerItem, spinnerItems);
					spnExamName.Adapter = adapter;
					base.ContainerActivity.ProgressDialog.Hide();
				}


			}
			catch (Exception ex)
			{
				base.ContainerActivity.ProgressDialog.Hide();
			}
			finally
			{
				base.ContainerActivity.ProgressDialog.Hide();
			}

		}
		private void spnExamName_ItemSelected(object sender, AdapterView.ItemSelectedEventArgs e)
		{
			Spinner spinner = (Spinner)sender;

			// A non-zero id reveals the entry fields and arms the button; zero hides them again
			// and disables it.
			ExamNameId = Convert.ToInt32(examNames[e.Position].ExamMarksHeaderId);

			if (ExamNameId != 0)
			{

				txtRoll.Visibility = ViewStates.Visible;
				txtReg.Visibility = ViewStates.Visible;
				txtNo.Visibility = ViewStates.Visible;

				btngetlist.Enabled = true;
				// Removing before adding keeps exactly one click handler on the button, however
				// many times an exam name is selected.
				btngetlist.Click -= Btngetlist_Click;
				btngetlist.Click += Btngetlist_Click;
			}
			else
			{
				txtRoll.Visibility = ViewStates.Gone;
				txtReg.Visibility = ViewStates.Gone;
				txtNo.Visibility = ViewStates.Gone;
				btngetlist.Enabled = false;
			}
		}
		private async void LoadTarget(int studentid, int ExamNameId)
		{
			base.ContainerActivity.ProgressDialog.Show();
			// The text is captured before the await, so the adapter gets the values present when
			// the fetch began.
			string	 Roll = txtRoll.Text;
			string  No = txtNo.Text;
			string  UniversityReg = txtReg.Text;


			try
			{
				examMarks = await new StudentHttpService().GetExamMarkslistAsync(Convert.ToInt32(studentid), Convert.ToInt32(ExamNameId));

				if (examMarks != null)
				{
					base.ContainerActivity.ProgressDialog.Hide();
					// The adapter receives the typed roll, number and registration plus sessionid,
					// which is still null if no session was selected.
					listViewTarget.Adapter = new MarksEntryAdapter(Android.App.Application.Context, examMarks, Roll, No, UniversityReg,sessionid);
				}
				else
				{
					DialogHelper.ShowDialogAlert("Message", "No new Exams Found!", ContainerActivity);
					base.ContainerActivity.ProgressDialog.Hide();
				}


			}
			catch (Exception ex)
			{
				// Unlike a null result, an exception shows no message and only hides the dialog.
				base.ContainerActivity.ProgressDialog.Hide();
			}
			finally
			{
				base.ContainerActivity.ProgressDialog.Hide();
			}
		}

	}
}
