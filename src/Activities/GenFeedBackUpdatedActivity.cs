/*
 * Runs a one-question-at-a-time general feedback form. The questions are fetched into ListTarget,
 * and the unanswered ones fill the question spinner. Picking a question shows an answer spinner
 * (type 1) or a text box (type 2). ListTarget is the shared state: spnQuestion_ItemSelected sets
 * answerposition, then spnAnswer_ItemSelected and BtnNext_Click write into
 * ListTarget[answerposition], and Next marks that item answered before the spinner is rebuilt.
 * Once every item is answered the whole list is posted by SaveAnswers. An empty fetch instead
 * marks the registration complete and stores a status flag in shared preferences.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;

using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using VallaVik.HttpResponce;
using VallaVik.Model;

namespace VallaVik.Activities
{
    [Activity(Label = "GenFeedBackUpdatedActivity")]
    public class GenFeedBackUpdatedActivity : Activity
    {
        private Spinner spnQuestion, spnanswer;
        /// <summary>
        /// Full question list from the server. Each item carries its answer text, answer id and
        /// answered flag, and this exact list is what SaveAnswers posts.
        /// </summary>
        private List<GeneralFeedbackModel> ListTarget = new List<GeneralFeedbackModel>();
        /// <summary>
        /// Unanswered subset of ListTarget, rebuilt on every spinner rebuild and selection.
        /// Question spinner positions index into this list, not into ListTarget.
        /// </summary>
        private List<GeneralFeedbackModel> data = new List<GeneralFeedbackModel>();
        private List<GeneralFeedbackModel> finalanswer = new List<GeneralFeedbackModel>();
        private GeneralFeedbackModel generalFeedback = new GeneralFeedbackModel();
        private TextView txtquestion, txttable;
        private EditText etdescans;
        /// <summary>
        /// Options behind the answer spinner. spnAnswer_ItemSelected indexes it by spinner
        /// position, so it must stay in the same order as the adapter's strings.
        /// </summary>
        private List<GeneralFeedbackModel> answers = new List<GeneralFeedbackModel>();
        private List<GeneralFeedbackModel> genericans = new List<GeneralFeedbackModel>();
        
        private LinearLayout lin_questions;
        
        private Button btnSubmit, btnBack, btnNext;
        /// <summary>
        /// Index into ListTarget of the question on screen. It is 0 until a question is selected.
        /// </summary>
        private int answerposition;
        private ISharedPreferences SID;
        private int UserId;
        private int QuestionId;
        private ProgressDialog _ProgressDialog;

        int StudentFeedbackRegistrationId { get; set; }
        string QuestionDescription { get; set; }
        bool IsTeacherFeedBackComplete { get; set; }
        int StudentFeedbackMasterId { get; set; }
        int FeedbackQuestionMasterId { get; set; }

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.Activity_GenFeedBackUpdated);

            _ProgressDialog = new ProgressDialog(this);
            _ProgressDialog.SetMessage("Please Wait....");
            _ProgressDialog.SetCanceledOnTouchOutside(false);

            // StudentId must already be stored as a number string, because Convert.ToInt32 throws
            // on the empty default.
            SID = Android.App.Application.Context.GetSharedPreferences("Login", FileCreationMode.Private);

            UserId = Convert.ToInt32(SID.GetString("StudentId", ""));
            spnQuestion = FindViewById<Spinner>(Resource.Id.spnQuestion);
            spnanswer = FindViewById<Spinner>(Resource.Id.spnanswer);
            txtquestion = FindViewById<TextView>(Resource.Id.txtquestion);
            etdescans = FindViewById<EditText>(Resource.Id.etdescans);
            btnSubmit = FindViewById<Button>(Resource.Id.btnSubmit);
            btnBack = FindViewById<Button>(Resource.Id.btnBack);
            btnNext = FindViewById<Button>(Resource.Id.btnNext);
            txttable = FindViewById<TextView>(Resource.Id.txttable);
            lin_questions = FindViewById<LinearLayout>(Resource.Id.lin_questions);

            // Missing extras fall back to 0 for the ids and false for the flag.
            StudentFeedbackRegistrationId = Intent.GetIntExtra("StudentFeedbackRegistrationId", 0);

            StudentFeedbackMasterId = Intent.GetIntExtra("StudentFeedbackMasterId", 0);

            IsTeacherFeedBackComplete = Intent.GetBooleanExtra("IsTeacherFeedBackComplete", false);

            btnBack.Click += BtnBack_Click;

            // BindQuestion returns at its first await, so the Next handler is attached while the
            // load is still running. The empty-list check in BtnNext_Click covers taps that come
            // before data arrives.
            BindQuestion();
            btnNext.Click += BtnNext_Click;
        }

        /// <summary>
        /// The text box is copied into the current item before validation; the item is marked
        /// answered only once the check passes.
        /// </summary>
        private void BtnNext_Click(object sender, EventArgs e)
        {
            // A null list comes from a failed load; an empty one means nothing has loaded yet.
            if (ListTarget == null || ListTarget.Count == 0)
            {
                return;
            }
            _ProgressDialog.Show();

            ListTarget[answerposition].FeedbackAnswer = etdescans.Text;

            // FeedbackAnswerId is 0 for text questions, because spnQuestion_ItemSelected resets
            // it. Only those questions demand non-blank text; a spinner answer with a non-zero id
            // passes even with an empty box.
            if (ListTarget[answerposition].FeedbackAnswerId == 0)
            {
                if (ListTarget[answerposition].FeedbackAnswer.Trim() == "" || ListTarget[answerposition].FeedbackAnswer.Trim() == null)
                {
                    DialogHelper.ShowDialogAlert("Message", "Please write your feedback! It's important to us..", this);
                    _ProgressDialog.Hide();
                    return;
                }
            }
            ListTarget[answerposition].answered = true;

            // Undoes the Gone state set by spnQuestion_ItemSelected.
            lin_questions.Visibility = ViewStates.Visible;
            // The answered item now drops out of the spinner. Example: with 5 questions, the fifth
            // Next leaves no unanswered items, and BindQuestionDropDown calls SaveAnswers.
            BindQuestionDropDown(ListTarget);
        }

        /// <summary>
        /// Loads the form with teacher and category ids fixed at 0, then takes one of three paths.
        /// A non-empty list binds the spinner, an empty list marks the registration complete, and
        /// null shows an error.
        /// </summary>
        private async void BindQuestion()
        {
            try
            {
                StudentHttpService HttpService = new StudentHttpService();

                _ProgressDialog.Show();

                int TeacherId = 0;
                int QuestionCategoryId = 0;

                ListTarget = await HttpService.LoadGeneralFeedbackForm(StudentFeedbackRegistrationId, TeacherId, QuestionCategoryId, StudentFeedbackMasterId);

                if (ListTarget != null)
                {
                    if (ListTarget.Count > 0)
                    {
                        BindQuestionDropDown(ListTarget);

                        _ProgressDialog.Hide();
                    }
                    else
                    {
                        _ProgressDialog.Hide();

                        // FeedBackStatusComplete is async void and not awaited, so
                        // EndFeedBackProccess runs as soon as the status call reaches its first
                        // await.
                        FeedBackStatusComplete(StudentFeedbackRegistrationId);

                        EndFeedBackProccess();
                    }
                }
                else
                {
                    DialogHelper.ShowDialogAlert("Error", "Something is Wrong . Please try again!", this);
                    _ProgressDialog.Hide();
                }

            }
            catch (Exception ex)
            {
                DialogHelper.ShowDialogAlert("Error", ex.Message + ". Please try again!", this);
                _ProgressDialog.Hide();
            }
            finally
            {
                _ProgressDialog.Hide();
            }
        }

        private async void FeedBackStatusComplete(int studentFeedbackRegistrationId)
        {
            try
            {
                StudentHttpService HttpService = new StudentHttpService();
                await HttpService.StudentFeedBackCompleteStatus(studentFeedbackRegistrationId);

                // The dialog appears only after the server call returns; its OK callback opens
                // MainActivity with this student's UserId.
                DialogHelper.ShowDialogAlert("Message", "Your Feedback Completed !", this, (senderAlert, args) =>
                {
                    var intent = new Intent(this, typeof(MainActivity));
                    intent.PutExtra("User", "Student");
                    intent.PutExtra("UserId", UserId);
                    StartActivity(intent);
                });
            }
            catch (Exception ex)
            {

            }
        }

        private void EndFeedBackProccess()
        {
            // Stores the string "2" under Status in the FeedBackStatus preferences. Commit writes
            // synchronously.
            var open = Application.Context.GetSharedPreferences("FeedBackStatus", FileCreationMode.Private);
            var editor = open.Edit();

            editor.PutString("Status", "2");
            editor.Commit();
        }

        /// <summary>
        /// Rebuilds the question spinner from the unanswered items of ListTarget. The questions
        /// argument only gates on its count; the filtering reads ListTarget itself.
        /// </summary>
        private async void BindQuestionDropDown(List<GeneralFeedbackModel> questions)
        {
            if (questions.Count > 0)
            {

                data = ListTarget.Where(x => x.answered == false).ToList();

                if (data.Count > 0)
                {
                    txttable.Visibility = ViewStates.Visible;
                    // Example: 3 of 5 answered shows "Question Remaing : 2".
                    txttable.Text = "Question Remaing : " + data.Count;
                    string[] questionlist = data.Select(x => x.QuestionDescription).ToArray();
                    ArrayAdapter<string> adapterquestion = new ArrayAdapter<string>(this, Android.Resource.Layout.SimpleSpinnerItem, questionlist);

                    // Detached first so that each rebuild leaves exactly one handler.
                    spnQuestion.ItemSelected -= spnQuestion_ItemSelected;
                    spnQuestion.ItemSelected += spnQuestion_ItemSelected;

                    adapterquestion.SetDropDownViewResource(Android.Resource.Layout.SimpleSpinnerDropDownItem);

                    spnQuestion.Adapter = adapterquestion;

                    _ProgressDialog.Hide();
                }
                else if (ListTarget.Count > 0)
                {
                    // Every item is answered, so the completed list is posted.
                    SaveAnswers();
                }

                else
                {
                    FeedBackStatusComplete(StudentFeedbackRegistrationId);

                    EndFeedBackProccess();

                    _ProgressDialog.Hide();
                }
            }
            else
            {
                FeedBackStatusComplete(StudentFeedbackRegistrationId);

                EndFeedBackProccess();

                _ProgressDialog.Hide();
            }
        }

        /// <summary>
        /// Posts the whole ListTarget under the registration id. A result greater than 0 counts as
        /// success, anything else shows "Feedback Not Submitted".
        /// </summary>
        private async void SaveAnswers()
        {
            GeneralFeedbackModel finalSave = new GeneralFeedbackModel();

            finalSave.generalFeedbacks = ListTarget;
            finalSave.StudentFeedbackRegistrationId_FK = StudentFeedbackRegistrationId;

            StudentHttpService HttpService = new StudentHttpService();

            try
            {
                _ProgressDialog.Show();

                if (await HttpService.SaveGeneralFeedback(finalSave) > 0)
                {
                    DialogHelper.ShowDialogAlert("Message", "Feedback Submitted Successfully!", this, (senderAlert, args) =>
                    {
                        Intent mainActivity = new Intent(this, typeof(MainActivity));
                        mainActivity.AddFlags(ActivityFlags.NewTask);
                        mainActivity.PutExtra("User", "Student");
                        StartActivity(mainActivity);
                        // Finish runs inside the dialog callback, so this screen stays until the
                        // user dismisses the message.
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

        /// <summary>
        /// Maps a spinner position back to ListTarget: e.Position indexes the unanswered list, and
        /// the description is then found in ListTarget. Example: with the first 2 of 4 items
        /// answered, position 0 is ListTarget[2], shown as "Question 3". Matching by description
        /// picks the first item with that text.
        /// </summary>
        private void spnQuestion_ItemSelected(object sender, AdapterView.ItemSelectedEventArgs e)
        {
            var spinner = (Spinner)sender;

            data = ListTarget.Where(x => x.answered == false).ToList();

            QuestionDescription = data[e.Position].QuestionDescription;

            answerposition = ListTarget.FindIndex(x => x.QuestionDescription == QuestionDescription);

            int position = answerposition + 1;

            txtquestion.Text = "Question " + position + " :- " + QuestionDescription;
            lin_questions.Visibility = ViewStates.Gone;
            // Clearing the box means text typed for one question is not carried over when another
            // is selected.
            etdescans.Text = "";

            QuestionId = data[e.Position].FeedbackQuestionMasterId;
            FeedbackQuestionMasterId = data[e.Position].FeedbackQuestionMasterId;
            int questiontypeid = data[e.Position].QuestionTypeId;


            // Type 1 uses the answer spinner and type 2 the text box. Any other type leaves both
            // views as they were.
            if (questiontypeid == 1)
            {
                spnanswer.Visibility = ViewStates.Visible;
                etdescans.Visibility = ViewStates.Gone;
            }
            else if (questiontypeid == 2)
            {
                spnanswer.Visibility = ViewStates.Gone;
                etdescans.Visibility = ViewStates.Visible;
                // Zeroing the id makes BtnNext_Click require non-blank text for this question.
                ListTarget[answerposition].FeedbackAnswerId = 0;
            }


            // BindAnswer acts only for type 1.
            BindAnswer(questiontypeid, QuestionId);
        }

        /// <summary>
        /// Fetches the options for a type 1 question and binds them to spnanswer. If the service
        /// returns null, a fixed four-option scale with ids 1 to 4 is bound instead.
        /// </summary>
        async void BindAnswer(int questionTypeId, int questionId)
        {
            if (questionTypeId == 1)
            {
                try
                {

                    _ProgressDialog.Show();

                    answers.Clear();
                    answers = await new StudentHttpService().FeedbackAnswer_GetAll(questionId);

                    if (answers != null)
                    {
                        string[] ansarry = answers.Select(x => x.Answer).ToArray();
                        ArrayAdapter<string> adapteranswer = new ArrayAdapter<string>(this, Android.Resource.Layout.SimpleSpinnerItem, ansarry);

                        // Detached first so each rebind leaves exactly one handler.
                        spnanswer.ItemSelected -= spnAnswer_ItemSelected;
                        spnanswer.ItemSelected += spnAnswer_ItemSelected;

                        adapteranswer.SetDropDownViewResource(Android.Resource.Layout.SimpleSpinnerDropDownItem);
                        spnanswer.Adapter = adapteranswer;
                        _ProgressDialog.Hide();
                    }
                    else
                    {
                        List<GeneralFeedbackModel> ansarraylist = new List<GeneralFeedbackModel>();
                        ansarraylist.Insert(0, new GeneralFeedbackModel() { FeedbackAnswerId = 1, Answer = "(1) Completely Agree (সম্পূর্ণ একমত)" });
                        ansarraylist.Insert(1, new GeneralFeedbackModel() { FeedbackAnswerId = 2, Answer = "(2) Somewhat Agree (কিছুটা একমত)" });
                        ansarraylist.Insert(2, new GeneralFeedbackModel() { FeedbackAnswerId = 3, Answer = "(3) Somewhat Disagree (কিছুটা ভিন্নমত)" });
                        ansarraylist.Insert(3, new GeneralFeedbackModel() { FeedbackAnswerId = 4, Answer = "(4) Completely Disagree (সম্পূর্ণরূপে অসম্মতি)" });
                        string[] ansarry = ansarraylist.Select(x => x.Answer).ToArray();

                        ArrayAdapter<string> adapteranswer = new ArrayAdapter<string>(this, Android.Resource.Layout.SimpleSpinnerItem, ansarry);

                        spnanswer.ItemSelected -= spnAnswer_ItemSelected;
                        spnanswer.ItemSelected += spnAnswer_ItemSelected;

                        adapteranswer.SetDropDownViewResource(Android.Resource.Layout.SimpleSpinnerDropDownItem);

                        spnanswer.Adapter = adapteranswer;

                        // Keeps answers identical to the adapter's source, so position lookups in
                        // spnAnswer_ItemSelected line up.
                        answers = ansarraylist;

                        _ProgressDialog.Hide();

                    }

                }
                catch (Exception ex)
                {
                    DialogHelper.ShowDialogAlert("Error", ex.Message + ". Please try again!", this);
                    _ProgressDialog.Hide();
                }
                finally
                {
                    _ProgressDialog.Hide();
                }
            }
        }

        private void spnAnswer_ItemSelected(object sender, AdapterView.ItemSelectedEventArgs e)
        {

            var spinner = (Spinner)sender;

            // Records the chosen option's id on the question currently shown.
            ListTarget[answerposition].FeedbackAnswerId = answers[e.Position].FeedbackAnswerId;
        }

        /// <summary>
        /// Returns to the teacher-wise screen with both ids and closes this one.
        /// </summary>
        private void BtnBack_Click(object sender, EventArgs e)
        {
            var intent = new Intent(this, typeof(TeacherWiseFeedbackActivity));
            intent.AddFlags(ActivityFlags.NewTask);
            intent.PutExtra("StudentFeedbackRegistrationId", StudentFeedbackRegistrationId);
            intent.PutExtra("StudentFeedbackMasterId", StudentFeedbackMasterId);
            StartActivity(intent);

            Finish();
        }

        /// <summary>
        /// Back goes to MainActivity rather than the previous screen. The base method is not
        /// called, so the default back behaviour does not run.
        /// </summary>
        public override void OnBackPressed()
        {
            var intent = new Intent(this, typeof(MainActivity));
            intent.AddFlags(ActivityFlags.NewTask);
            intent.PutExtra("User", "Student");
            StartActivity(intent);

            Finish();
        }
    }
}
