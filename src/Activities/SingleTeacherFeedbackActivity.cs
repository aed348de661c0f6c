/*
 * Shows one teacher's feedback questions and lets the student answer and submit them. OnCreate
 * reads the registration, master and teacher keys from the launching intent and calls
 * LoadQuestion. LoadQuestion fetches the questions through StudentHttpService into ListTarget and
 * binds that same list to TeacherWiseFeedbackAdapter. Submit and back both check ListTarget for
 * items whose FeedbackAnswerId is still 4: submit refuses while any remain, and back asks for
 * confirmation unless every item has that value. Each exit to TeacherSelectionActivity carries the
 * registration id, master id, end time and master name, so that screen can rebuild its list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using VallaVik.HttpResponce;
using VallaVik.Model;
using Android.Content.PM;

namespace VallaVik.Activities
{
    [Activity(Label = "SingleTeacherFeedbackActivity")]
    public class SingleTeacherFeedbackActivity : Activity
    {
        private ProgressDialog _ProgressDialog;
        /// <summary>
        /// Question list read by the adapter, submit and back. LoadQuestion replaces it with the
        /// service result, so the adapter and these checks all work on one list instance.
        /// </summary>
        private List<FeedbackFormModel> ListTarget = new List<FeedbackFormModel>();
        private List<FeedbackFormModel> questionnotgiven = new List<FeedbackFormModel>();
        private TextView txtTeachaerName, txt_totalquestions, txt_leftquestions;    
        private ListView Feedbacklist_Header;
        private Button btnBack, btnSubmit;


        /// <summary>
        /// These values are only forwarded, either to the question load or back to
        /// TeacherSelectionActivity; only TeacherName is also shown, in the header.
        /// </summary>
        private string TeacherName, TeacherType, FeedbackEndTime, FeedbackMasterName;
        private int StudentFeedbackRegistrationId, StudentFeedbackMasterId, TeacherId;

        private List<FeedbackFormModel> teachersGivenAns = new List<FeedbackFormModel>();
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.TeacherWiseFeedback);
            _ProgressDialog = new ProgressDialog(this);
            _ProgressDialog.SetMessage("Please Wait....");
            _ProgressDialog.SetCanceledOnTouchOutside(false);

            // A missing int extra defaults to 0 and a missing string extra comes back null; both
            // are passed on unchanged.
            StudentFeedbackRegistrationId = Intent.GetIntExtra("StudentFeedbackRegistrationId", 0);
            StudentFeedbackMasterId = Intent.GetIntExtra("StudentFeedbackMasterId", 0);
            TeacherName = Intent.GetStringExtra("TeacherName");
            TeacherType = Intent.GetStringExtra("TeacherType");
            FeedbackMasterName = Intent.GetStringExtra("FeedbackMasterName");
            TeacherId = Intent.GetIntExtra("TeacherId", 0);
            FeedbackEndTime = Intent.GetStringExtra("FeedbackEndTime");

            btnSubmit = FindViewById<Button>(Resource.Id.btnSubmit);
            btnBack = FindViewById<Button>(Resource.Id.btnBack);           
            txt_leftquestions = FindViewById<TextView>(Resource.Id.txt_leftquestions);          
            txt_totalquestions = FindViewById<TextView>(Resource.Id.txt_totalquestions);           
            txtTeachaerName = FindViewById<TextView>(Resource.Id.txtTeachaerName);
            Feedbacklist_Header = FindViewById<ListView>(Resource.Id.Feedbacklist_Header);
            txtTeachaerName.Text = TeacherName;
            // The load is async void, so OnCreate returns before the questions arrive; until then
            // ListTarget is the empty list from its initializer.
            LoadQuestion(TeacherId, TeacherType);
            btnSubmit.Click += BtnSubmit_Click;
            btnBack.Click += BtnBack_Click;
        }
        public override void OnBackPressed()
        {
            backValidation();
        }
        private void BtnBack_Click(object sender, EventArgs e)
        {
            backValidation();
        }

        /// <summary>
        /// Leaves at once when the number of items with FeedbackAnswerId 4 equals the list size,
        /// which includes an empty list (0 == 0); otherwise it asks first. For example, 10
        /// questions with 3 still at 4 gives 3 != 10, so the confirmation dialog appears.
        /// </summary>
        private void backValidation()
        {

            teachersGivenAns = ListTarget.Where(x => x.FeedbackAnswerId == 4).ToList();
            if (teachersGivenAns.Count == ListTarget.Count)
            {
                Intent i = new Intent(this, typeof(TeacherSelectionActivity));
                // Finish removes this screen after the start, so back from the selection screen
                // does not come here again.
                i.AddFlags(ActivityFlags.NewTask);
                i.PutExtra("StudentFeedbackRegistrationId", StudentFeedbackRegistrationId);
                i.PutExtra("StudentFeedbackMasterId", StudentFeedbackMasterId);
                i.PutExtra("FeedbackEndTime", FeedbackEndTime);
                i.PutExtra("FeedbackMasterName", FeedbackMasterName);
                StartActivity(i);
                Finish();
            }
            else
            {
                AlertDialog dialog = null;
                AlertDialog.Builder alerDialog = new AlertDialog.Builder(this,Resource.Style.Theme_Dialog_Translucent);
                alerDialog.SetTitle("Alert Message");
                alerDialog.SetMessage("You have not completed the feedback. Do you want to continue ??");
                // The dialog closes itself after either button; No only disposes the builder and
                // keeps the student on this screen.
                alerDialog.SetNegativeButton("No", (senderAlert, args) =>
                {
                    alerDialog.Dispose();
                });

                alerDialog.SetPositiveButton("Yes", (senderAlert, args) =>
                {
                    Intent i = new Intent(this, typeof(TeacherSelectionActivity));
                    i.AddFlags(ActivityFlags.NewTask);
                    i.PutExtra("StudentFeedbackRegistrationId", StudentFeedbackRegistrationId);
                    i.PutExtra("StudentFeedbackMasterId", StudentFeedbackMasterId);
                    i.PutExtra("FeedbackEndTime", FeedbackEndTime);
                    i.PutExtra("FeedbackMasterName", FeedbackMasterName);
                    StartActivity(i);
                    Finish();
                });

                dialog = alerDialog.Create();
                // Touches outside the dialog are ignored, so the student has to answer Yes or No.
                dialog.SetCanceledOnTouchOutside(false);
                dialog.Show();
            }



        }

        /// <summary>
        /// Submitting is blocked while any item still has FeedbackAnswerId 4, and the number of
        /// such items is shown. For example, 3 remaining gives "Left to Attempt : 3" plus an alert,
        /// and nothing is posted.
        /// </summary>
        private void BtnSubmit_Click(object sender, EventArgs e)
        {

            questionnotgiven = ListTarget.Where(x => x.FeedbackAnswerId == 4).ToList();
            if (questionnotgiven.Count == 0)
            {
                txt_leftquestions.Visibility = ViewStates.Invisible;
                SaveFeedbackForTeacher();
            }
            else
            {
                txt_leftquestions.Visibility = ViewStates.Visible;
                txt_leftquestions.Text = "Left to Attempt : " + questionnotgiven.Count.ToString();
                DialogHelper.ShowDialogAlert("Aleart", "You don't answer all this question please check", this);
            }


        }


        /// <summary>
        /// Request wrapper reused across saves; SaveFeedbackForTeacher points its
        /// feedbackTeachersModels at ListTarget just before each post.
        /// </summary>
        FeedbackFormModel feedbackModel = new FeedbackFormModel();
        private async void SaveFeedbackForTeacher()
        {
            feedbackModel.feedbackTeachersModels = ListTarget;
            StudentHttpService service = new StudentHttpService();

            try
            {
                int responseMsg = 0;
                _ProgressDialog.Show();
                responseMsg = await service.SaveTeacherWiseFeedback(feedbackModel);

                // The service's integer result counts as success only when it is positive; zero or
                // a negative value shows the not-submitted message and stays on this screen.
                if (responseMsg > 0)
                {
                    _ProgressDialog.Hide();
                    // Navigation waits for the OK press, so the student sees the success message
                    // before leaving.
                    DialogHelper.ShowDialogAlert("Success Message", "This Teacher's Feedback submitted successfully.Please press ok button and go for next feedback..", this,
                  (senderAlert, args) =>
                  {
                      Intent i = new Intent(this, typeof(TeacherSelectionActivity));
                      i.AddFlags(ActivityFlags.NewTask);
                      i.PutExtra("StudentFeedbackRegistrationId", StudentFeedbackRegistrationId);
                      i.PutExtra("StudentFeedbackMasterId", StudentFeedbackMasterId);
                      i.PutExtra("FeedbackEndTime", FeedbackEndTime);
                      i.PutExtra("FeedbackMasterName", FeedbackMasterName);
                      StartActivity(i);
                      Finish();
                  });

                }
                else
                {
                    DialogHelper.ShowDialogAlert("Message", "Feedback Not Submitted", this);
                    _ProgressDialog.Hide();
                }

            }

            catch (Exception)
            {
                // Any exception from the post ends here; the finally block hides the progress
                // dialog on every path, so the repeated Hide calls have no further effect.
                DialogHelper.ShowDialogAlert("Error", "Something is Wrong!",this);
                _ProgressDialog.Hide();
            }
            finally
            {
                _ProgressDialog.Hide();
            }
        }
        /// <summary>
        /// Fetches this teacher's questions; AcademicFeedback is passed as the service's
        /// feedback-type argument with the fixed value 1.
        /// </summary>
        private async void LoadQuestion(int TeacherId, string TeacherType)
        {
            try
            {
                _ProgressDialog.Show();
                StudentHttpService service = new StudentHttpService();
                int AcademicFeedback = 1;              
                List<FeedbackFormModel> FeedbackFormModelData = await service.LoadFeedbackForm(StudentFeedbackRegistrationId, TeacherId, AcademicFeedback, StudentFeedbackMasterId);
                // A null result replaces the list; the else branch below puts back an empty one, so
                // a later back press or submit finds a list.
                this.ListTarget = FeedbackFormModelData;
                if (this.ListTarget != null)
                {
                    
                    txt_totalquestions.Visibility = ViewStates.Visible;
                    txt_totalquestions.Text ="Total Question : "+ this.ListTarget.Count.ToString();
                    // The adapter gets the application context and the same ListTarget instance
                    // that submit and back later check.
                    this.Feedbacklist_Header.Adapter = new Adapter.TeacherWiseFeedbackAdapter(Android.App.Application.Context,
                        this.ListTarget, TeacherId, TeacherType);
                    _ProgressDialog.Hide();
                }
                else {
                    this.ListTarget = new List<FeedbackFormModel>();
                    txt_totalquestions.Visibility = ViewStates.Invisible;
                    DialogHelper.ShowDialogAlert("Error", "No Data Found", this);

                    _ProgressDialog.Hide();
                }
    }

            catch (Exception)
            {
                // If the fetch itself throws, the assignment above never runs, so ListTarget keeps
                // its initial empty list.
                txt_totalquestions.Visibility = ViewStates.Invisible;
                DialogHelper.ShowDialogAlert("Error", "Some error occured . Please try again!",this);
              
                _ProgressDialog.Hide();
            }
            finally
            {
                _ProgressDialog.Hide();
            }
        }
       

    }
}
