/*
 * Collects a student's question-by-question feedback for one teacher at a time. BindTeacher
 * fetches the teachers for the registration, keeps only those with CompletedFeedback 0 and fills
 * the spinner with their names. Each selection loads that teacher's questions through LoadTarget
 * into ListTarget, which the list adapter shows and which both Submit and the spinner handler
 * read. Submit saves only when no item still has FeedbackAnswerId 4, then restarts this activity
 * so the pending list is fetched again. When nothing is pending, or the server returns no list,
 * the flow moves to GenFeedBackUpdatedActivity, and Next leads there once
 * IsTeacherFeedBackComplete is true.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using Android.App;
using Android.OS;
using Android.Views;
using Android.Widget;
using Android.Content;
using AndroidX.AppCompat.App;
using AndroidX.AppCompat.Widget;
using Google.Android.Material.AppBar;
using VallaVik.Adapter;
using VallaVik.HttpResponce;
using VallaVik.Model;

namespace VallaVik.Activities
{
    [Activity(Label = "TeacherWiseFeedbackActivity")]
    public class TeacherWiseFeedbackActivity : AppCompatActivity
    {
        #region Variables
        private ProgressDialog _ProgressDialog;
        private List<FeedbackTeachersModel> teachers = new List<FeedbackTeachersModel>();
        private List<FeedbackTeachersModel> setteacher = new List<FeedbackTeachersModel>();
        List<FeedbackTeachersModel> teachersNotCompleted = new List<FeedbackTeachersModel>();
        List<FeedbackFormModel> teachersGivenAns = new List<FeedbackFormModel>();
        List<FeedbackFormModel> questionnotgiven = new List<FeedbackFormModel>();
        /// <summary>
        /// Questions of the currently selected teacher, shared by LoadTarget, BtnSubmit_Click and
        /// spnTeacher_ItemSelected. It starts as an empty list.
        /// </summary>
        List<FeedbackFormModel> ListTarget = new List<FeedbackFormModel>();
        /// <summary>
        /// One instance is reused for every save, and only its feedbackTeachersModels list is
        /// replaced before each call.
        /// </summary>
        FeedbackFormModel feedbackModel = new FeedbackFormModel();
        private Spinner spnTeacher;
        private string teacher, Empcode, TeacherType, FeedbackEndTime;
        private int TeacherId;
        private ListView Feedbacklist_Header;
        private Button btnSubmit, btnBack, btnNext;
        int StudentFeedbackRegistrationId;
        int StudentFeedbackMasterId;
        /// <summary>
        /// Set by BindTeacher from the pending count and read by BtnNext_Click. It stays false
        /// until the teacher list arrives.
        /// </summary>
        Boolean IsTeacherFeedBackComplete;
        int TeacherSubmit;
        /// <summary>
        /// Counts selection events since the last confirm dialog, so the event caused by the
        /// dialog's own SetSelection does not open a second dialog.
        /// </summary>
        int alertcall = 0;
        private AndroidX.AppCompat.Widget.Toolbar toolbar;
        private CollapsingToolbarLayout collapsing_toolbar;
        TextView txttable;
        TextView txtTeachaerName;
        TextView txt_totalquestions,txt_leftquestions;
        LinearLayout lin_teacher;

        #endregion
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            // Created before BindTeacher, because BindTeacher calls Show before its first await.
            _ProgressDialog = new ProgressDialog(this);
            _ProgressDialog.SetMessage("Please Wait....");
            _ProgressDialog.SetCanceledOnTouchOutside(false);
            SetContentView(Resource.Layout.teacherwisefeedback);

            StudentFeedbackRegistrationId = Intent.GetIntExtra("StudentFeedbackRegistrationId", 0);
            StudentFeedbackMasterId = Intent.GetIntExtra("StudentFeedbackMasterId", 0);
            FeedbackEndTime = Intent.GetStringExtra("FeedbackEndTime");//save Endtime
            // Stores the end time under the same FeedBackEndDate and EndDate names that
            // TeacherSelectionActivity writes.
            var txtEditor = GetSharedPreferences("FeedBackEndDate", FileCreationMode.Private).Edit();
            txtEditor.PutString("EndDate", FeedbackEndTime);
            txtEditor.Commit();

            spnTeacher = FindViewById<Spinner>(Resource.Id.spnTeacher);
            Feedbacklist_Header = FindViewById<ListView>(Resource.Id.feedback_formHeader);
            btnSubmit = FindViewById<Button>(Resource.Id.btnSubmitTop);
            btnBack = FindViewById<Button>(Resource.Id.btnBackTop);
            btnNext = FindViewById<Button>(Resource.Id.btnNextTop);
            toolbar = FindViewById<AndroidX.AppCompat.Widget.Toolbar>(Resource.Id.toolbar);
            txttable = FindViewById<TextView>(Resource.Id.txt_table);
            txtTeachaerName = FindViewById<TextView>(Resource.Id.txt_teacher);
            lin_teacher = FindViewById<LinearLayout>(Resource.Id.lin_teachername);
            txt_leftquestions = FindViewById<TextView>(Resource.Id.txt_opinionRating);
            txt_totalquestions = FindViewById<TextView>(Resource.Id.txt_ratingcount);
            StartFeedBackProccess();
            // BindTeacher is async void and returns at its first await, so the toolbar and click
            // handlers below are set before the teacher list is bound.
            BindTeacher();
            SetSupportActionBar(toolbar);
            SupportActionBar.SetDisplayHomeAsUpEnabled(false);
            collapsing_toolbar = FindViewById<CollapsingToolbarLayout>(Resource.Id.collapsing_toolbar_faculty);
            collapsing_toolbar.Title = "Teacher Wise Feedback";

            btnBack.Click += BtnBack_Click;
            btnSubmit.Click += BtnSubmit_Click;
            btnNext.Click += BtnNext_Click;
        }

        private void StartFeedBackProccess()
        {
            var txtEditor = GetSharedPreferences("FeedBackStatus", FileCreationMode.Private).Edit();
            txtEditor.PutString("Status", "1");
            txtEditor.Commit();
        }

        private void BtnNext_Click(object sender, EventArgs e)
        {
            // The flag turns true only when BindTeacher finds no pending teacher, and it is false
            // until that reply arrives.
            if (IsTeacherFeedBackComplete)
            {

                Intent intent = new Intent(this, typeof(GenFeedBackUpdatedActivity));
                intent.PutExtra("StudentFeedbackRegistrationId", StudentFeedbackRegistrationId);
                intent.PutExtra("IsTeacherFeedBackComplete", IsTeacherFeedBackComplete);
                intent.PutExtra("StudentFeedbackMasterId", StudentFeedbackMasterId);
                StartActivity(intent);
            }
            else
            {
                DialogHelper.ShowDialogAlert("Message", "Please Submit Your Teacher FeedBack!!!!", this,
                    (object senderAlert, DialogClickEventArgs args) =>
                    {
                        // Restarts this activity with the same extras and finishes the current
                        // one, so the teacher list is loaded again.
                        Intent i = new Intent(this, typeof(TeacherWiseFeedbackActivity));
                        i.AddFlags(ActivityFlags.NewTask);
                        i.PutExtra("StudentFeedbackRegistrationId", StudentFeedbackRegistrationId);
                        i.PutExtra("StudentFeedbackMasterId", StudentFeedbackMasterId);
                        i.PutExtra("FeedbackEndTime", FeedbackEndTime);
                        StartActivity(i);
                        Finish();
                    });
            }
        }

        private void BtnSubmit_Click(object sender, EventArgs e)
        {
            // Items whose FeedbackAnswerId is 4 are what this check counts as not attempted. For
            // example, 8 questions with 2 such items show "Left to Attempt : 2" and nothing is
            // saved. An empty ListTarget passes the check and is sent.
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

        private async void SaveFeedbackForTeacher()
        {
            // Sends ListTarget as it stands, which is the same list object the adapter was given.
            feedbackModel.feedbackTeachersModels = ListTarget;
            StudentHttpService studentHttpService = new StudentHttpService();
            try
            {
                _ProgressDialog.Show();
                int count = await studentHttpService.SaveTeacherWiseFeedback(feedbackModel);
                // A positive count is taken as success, while zero or less shows a message and
                // keeps the answers on screen.
                if (count > 0)
                {
                    TeacherSubmit = count;
                    // Restarting with the same extras reloads the teacher list, which again keeps
                    // only the teachers the server still reports with CompletedFeedback 0.
                    Intent intent = new Intent(this, typeof(TeacherWiseFeedbackActivity));
                    intent.AddFlags(ActivityFlags.NewTask);
                    intent.PutExtra("StudentFeedbackRegistrationId", StudentFeedbackRegistrationId);
                    intent.PutExtra("StudentFeedbackMasterId", StudentFeedbackMasterId);
                    intent.PutExtra("FeedbackEndTime", FeedbackEndTime);
                    StartActivity(intent);
                    Finish();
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
        private void BtnBack_Click(object sender, EventArgs e)
        {
            // Opens MainActivity with no extras and does not finish this screen.
            Intent intent = new Intent(this, typeof(MainActivity));            
            StartActivity(intent);
        }

        private async void BindTeacher()
        {
            try
            {
                _ProgressDialog.Show();
                teachers = await new StudentHttpService().LoadFeedbackTeachers(StudentFeedbackRegistrationId);
                if (teachers != null)
                {
                    _ProgressDialog.Hide();
                    lin_teacher.Visibility = ViewStates.Visible;
                    // For example, teachers with CompletedFeedback 0, 1, 0 give two pending. All
                    // 1s, or an empty list, give none and set the flag.
                    teachersNotCompleted = teachers.Where(item => item.CompletedFeedback.Equals(0)).ToList();
                    if (teachersNotCompleted.Count == 0)
                    {
                        IsTeacherFeedBackComplete = true;
                        // This activity is not finished here, so the code below still runs and
                        // binds an empty spinner behind the new screen.
                        Intent intent = new Intent(this, typeof(GenFeedBackUpdatedActivity));
                        intent.PutExtra("StudentFeedbackRegistrationId", StudentFeedbackRegistrationId);
                        intent.PutExtra("IsTeacherFeedBackComplete", IsTeacherFeedBackComplete);
                        intent.PutExtra("StudentFeedbackMasterId", StudentFeedbackMasterId);
                        StartActivity(intent);
                    }
                    else
                    {
                        IsTeacherFeedBackComplete = false;
                    }

                    // teachers now holds only pending entries in server order, so the spinner's
                    // e.Position indexes the same teacher in this list.
                    teachers = teachers.Where(item => item.CompletedFeedback.Equals(0)).ToList();
                    string[] teachername = teachers.Select(x => x.TeacherName).ToArray();

                    ArrayAdapter<string> adapterTeacher = new ArrayAdapter<string>(this, Android.Resource.Layout.SimpleSpinnerItem, teachername);
                    // Subscribed before the adapter is set, so the spinner's initial selection of
                    // position 0 reaches the handler. With ListTarget still empty, the check there
                    // passes and the first teacher's questions load without a prompt.
                    spnTeacher.ItemSelected += spnTeacher_ItemSelected;
                    adapterTeacher.SetDropDownViewResource(Android.Resource.Layout.SimpleSpinnerDropDownItem);
                    spnTeacher.Adapter = adapterTeacher;
                }
                else
                {
                    // With no list from the server, the flow moves on to the general feedback
                    // screen and this one is finished.
                    Intent intent = new Intent(this, typeof(GenFeedBackUpdatedActivity));
                    intent.AddFlags(ActivityFlags.NewTask);
                    intent.PutExtra("StudentFeedbackRegistrationId", StudentFeedbackRegistrationId);
                    intent.PutExtra("StudentFeedbackMasterId", StudentFeedbackMasterId);
                    StartActivity(intent);
                    Finish();
                }

            }
            catch (Exception ex)
            {
                DialogHelper.ShowDialogAlert("Error", ex.Message, this);
                _ProgressDialog.Hide();
            }
            finally
            {
                _ProgressDialog.Hide();
            }
        }

        private void spnTeacher_ItemSelected(object sender, AdapterView.ItemSelectedEventArgs e)
        {
            // Holds the items still at FeedbackAnswerId 4. When every item is at 4, or ListTarget
            // is empty, nothing has been answered yet and the switch happens at once.
            teachersGivenAns = ListTarget.Where(x => x.FeedbackAnswerId == 4).ToList();
            if (teachersGivenAns.Count == ListTarget.Count)
            {
                alertcall = 0;
                Spinner spin = (Spinner)sender;
                teacher = Convert.ToString(teachers[e.Position].TeacherName);
                TeacherId = Convert.ToInt32(teachers[e.Position].TeacherId);
                TeacherType = Convert.ToString(teachers[e.Position].TeacherType);
                var index = e.Position;
                // Shows the size of the pending list, which includes the teacher just selected.
                txttable.Text = "Remaining Teacher : " + teachers.Count.ToString();
                txtTeachaerName.Text = Convert.ToString(teachers[e.Position].TeacherName);
                // Replaces ListTarget with the new teacher's questions, so unsaved answers for the
                // previous teacher are no longer held.
                LoadTarget(TeacherId, TeacherType);
                spnTeacher.Visibility = ViewStates.Visible;

            }
            else
            {
                alertcall++;
                // Only the first unconfirmed change opens the dialog, and the next event resets
                // the counter instead.
                if (alertcall == 1)
                {
                    Android.App.AlertDialog.Builder alerDialog = new Android.App.AlertDialog.Builder(this, Resource.Style.CustomDialogTheme);
                    alerDialog.SetTitle("Alert Message");
                    alerDialog.SetMessage("You have not completed the feedback. Do you want to continue ??");
                    alerDialog.SetNegativeButton("No", delegate
                    {
                        alerDialog.Dispose();
                        FeedbackTeachersModel set = new FeedbackTeachersModel();
                        // TeacherId still holds the previous teacher, because nothing was
                        // switched. Reselecting that teacher's index raises one more selection
                        // event, which finds alertcall at 1, raises it to 2 and falls through to
                        // the reset to 0 below.
                        set = teachers.Where(x => x.TeacherId == TeacherId).ToList()[0];
                        spnTeacher.SetSelection(teachers.IndexOf(set));
                    });
                    alerDialog.SetPositiveButton("Yes", delegate
                    {
                        // Once confirmed, runs the same steps as the direct switch, using the
                        // position captured from the event.
                        alertcall = 0;
                        Spinner spin = (Spinner)sender;
                        teacher = Convert.ToString(teachers[e.Position].TeacherName);
                        TeacherId = Convert.ToInt32(teachers[e.Position].TeacherId);
                        TeacherType = Convert.ToString(teachers[e.Position].TeacherType);
                        var index = e.Position;
                        txttable.Text = "Remaining Teacher : " + teachers.Count.ToString();
                        txtTeachaerName.Text = Convert.ToString(teachers[e.Position].TeacherName);
                        LoadTarget(TeacherId, TeacherType);
                        spnTeacher.Visibility = ViewStates.Visible;
                    });
                    Android.App.AlertDialog dialog = alerDialog.Create();
                    dialog.SetCanceledOnTouchOutside(false);
                    dialog.Show();
                }
                else
                {
                    alertcall = 0;
                }

            }
        }

        /// <summary>
        /// Callers return at once, and the question list replaces ListTarget only when the reply
        /// arrives, so a Submit pressed before then still sees the old list.
        /// </summary>
        private async void LoadTarget(int TeacherId, string TeacherType)
        {
            try
            {
                _ProgressDialog.Show();
                StudentHttpService httpService = new StudentHttpService();
                int Type = 1;
              
                // Questions are requested by registration, teacher and feedback master, with Type
                // fixed at 1.
                List<FeedbackFormModel> target = await httpService.LoadFeedbackForm(StudentFeedbackRegistrationId, TeacherId, Type, StudentFeedbackMasterId);

                // Assigned before the null check; on a null result the else branch puts back an
                // empty list, so the Submit and spinner checks find a list.
                ListTarget = target;
                if (ListTarget != null)
                {
                    txt_totalquestions.Visibility = ViewStates.Visible;
                    txt_totalquestions.Text = "Total Question : " + ListTarget.Count.ToString();
                    this.Feedbacklist_Header.Adapter = new TeacherWiseFeedbackAdapter(Android.App.Application.Context, ListTarget, TeacherId, TeacherType);

                    _ProgressDialog.Hide();
                }
                else
                {
                    ListTarget = new List<FeedbackFormModel>();
                    txt_totalquestions.Visibility = ViewStates.Invisible;
                    DialogHelper.ShowDialogAlert("Error", "No Data Found", this);
                    _ProgressDialog.Hide();
                }

            }
            catch (Exception ex)
            {
                // If the request threw, ListTarget keeps the previous teacher's questions, because
                // the assignment after the await never ran.
                txt_totalquestions.Visibility = ViewStates.Invisible;
                DialogHelper.ShowDialogAlert("Error", "Some error occured . Please try again!", this);
                _ProgressDialog.Hide();
            }
            finally
            {
                _ProgressDialog.Hide();
            }
        }

    }
}
