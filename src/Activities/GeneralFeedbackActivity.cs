/*
 * Shows the whole general feedback form at once in a list and submits it in one request.
 * LoadTarget fetches the questions into ListTarget and hands that list to GeneralFeedbackAdapter.
 * Submission posts that same ListTarget object, so whatever its items hold at submit time is what
 * is sent. Submission is allowed only when the launching screen passed IsTeacherFeedBackComplete
 * as true. A null load result is treated as feedback already submitted.
 */
using System;
using System.Collections.Generic;

using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using VallaVik.Adapter;
using VallaVik.HttpResponce;
using VallaVik.Model;

namespace VallaVik.Activities
{
    [Activity(Theme = "@style/AppTheme")]
    public class GeneralFeedbackActivity : Activity
    {
        string desc = "grefs";
        private Button btnSubmit, btnBack;
        private List<GeneralFeedbackModel> ListTarget = new List<GeneralFeedbackModel>();
        private ProgressDialog _ProgressDialog;
        ListView GeneralFeedbacklist_Header;
        int StudentFeedbackRegistrationId { get; set; }
        int StudentFeedbackMasterId { get; set; }
        bool IsTeacherFeedBackComplete { get; set; }
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.activity_GeneralFeedback);

            _ProgressDialog = new ProgressDialog(this);
            _ProgressDialog.SetMessage("Please Wait....");
            _ProgressDialog.SetCanceledOnTouchOutside(false);

            // Missing extras default to 0 and false.
            StudentFeedbackRegistrationId = Intent.GetIntExtra("StudentFeedbackRegistrationId", 0);

            IsTeacherFeedBackComplete = Intent.GetBooleanExtra("IsTeacherFeedBackComplete", false);

            StudentFeedbackMasterId = Intent.GetIntExtra("StudentFeedbackMasterId", 0);
            btnSubmit = FindViewById<Button>(Resource.Id.btnSubmit);
            btnBack = FindViewById<Button>(Resource.Id.btnBack);
            GeneralFeedbacklist_Header = FindViewById<ListView>(Resource.Id.GeneralFeedbacklist_Header);
            // LoadTarget returns at its first await, so the button handlers are attached while the
            // load is still in flight.
            LoadTarget();
            btnBack.Click += BtnBack_Click;
            btnSubmit.Click += BtnSubmit_Click;
        }
        private async void BtnSubmit_Click(object sender, EventArgs e)
        {
            // The flag comes only from the intent extra, so an activity started without it always
            // lands in the else branch.
            if (IsTeacherFeedBackComplete == true)
            {
                GeneralFeedbackModel finalSave = new GeneralFeedbackModel();

                finalSave.generalFeedbacks = ListTarget;

                StudentHttpService HttpService = new StudentHttpService();

                try
                {
                    _ProgressDialog.Show();

                    // A result greater than 0 counts as success; 0 or less shows "Feedback Not
                    // Submitted".
                    if (await HttpService.SaveGeneralFeedback(finalSave) > 0)
                    {
                        DialogHelper.ShowDialogAlert("Message", "Feedback Submitted Successfully!", this, (senderAlert, args) =>
                        {
                            Intent mainActivity = new Intent(this, typeof(MainActivity));
                            mainActivity.AddFlags(ActivityFlags.NewTask);
                            mainActivity.PutExtra("User", "Student");
                            StartActivity(mainActivity);
                            // Finish runs inside the dialog callback, so this screen stays until
                            // the user dismisses the message.
                            Finish();
                        });

                        _ProgressDialog.Hide();
                    }
                    else
                    {
                        DialogHelper.ShowDialogAlert("Message", "Feedback Not Submitted", this);
                        _ProgressDialog.Hide();
                    }
                }
                catch (Exception ex)
                {
                    DialogHelper.ShowDialogAlert("Error", "Something is Wrong!", this);

                    _ProgressDialog.Hide();
                }
                finally
                {
                    _ProgressDialog.Hide();
                }
            }
            else
            {
                DialogHelper.ShowDialogAlert("Message", "Please Fill Up All Teacher Wise Feedback Before Final Submission", this);
            }
        }

        /// <summary>
        /// Opens the teacher-wise screen with only the registration id and does not call Finish, so
        /// this activity stays on the back stack.
        /// </summary>
        private void BtnBack_Click(object sender, EventArgs e)
        {

            var intent = new Intent(this, typeof(TeacherWiseFeedbackActivity));
            intent.AddFlags(ActivityFlags.NewTask);
            intent.PutExtra("StudentFeedbackRegistrationId", StudentFeedbackRegistrationId);
            StartActivity(intent);
        }

        /// <summary>
        /// Both the teacher id and the question category id are passed as 0, so the request covers the general
        /// form as a whole.
        /// </summary>
        async void LoadTarget()
        {
            try
            {
                StudentHttpService HttpService = new StudentHttpService();
                int TeacherId = 0;
                int QuestionCategoryId = 0;

                ListTarget = await HttpService.LoadGeneralFeedbackForm(StudentFeedbackRegistrationId, TeacherId, QuestionCategoryId, StudentFeedbackMasterId);
                // A null result opens a success message whose OK button goes to MainActivity.
                if (ListTarget != null)
                {
                    GeneralFeedbacklist_Header.Adapter = new GeneralFeedbackAdapter(Android.App.Application.Context, ListTarget);
                    _ProgressDialog.Hide();
                }
                else
                {
                    DialogHelper.ShowDialogAlert("Message", "You have Submitted Your Feedback Successfully!", this, (senderAlert, args) =>
                    {
                        Intent mainActivity = new Intent(this, typeof(MainActivity));
                        mainActivity.AddFlags(ActivityFlags.NewTask);
                        mainActivity.PutExtra("User", "Student");
                        StartActivity(mainActivity);
                        Finish();
                    });

                    _ProgressDialog.Hide();
                }
            }
            catch (Exception ex)
            {
                DialogHelper.ShowDialogAlert("Error", "Some error occured . Please try again!", this);
                _ProgressDialog.Hide();
            }
            finally
            {
                _ProgressDialog.Hide();
            }
        }

        /// <summary>
        /// Sends both ids back to the teacher-wise screen. Neither base nor Finish is called, so
        /// this activity stays open beneath it.
        /// </summary>
        public override void OnBackPressed()
        {
            var intent = new Intent(this, typeof(TeacherWiseFeedbackActivity));
            intent.AddFlags(ActivityFlags.NewTask);
            intent.PutExtra("StudentFeedbackRegistrationId", StudentFeedbackRegistrationId);
            intent.PutExtra("StudentFeedbackMasterId", StudentFeedbackMasterId);
            StartActivity(intent);
        }
    }
}
