/*
 * Runs the teacher list step of a student feedback. It takes the student id from the Login
 * preferences and the feedback ids, end time and name from the intent, then stores the end time
 * and a status of "1". It then loads the teachers for the registration into a RecyclerView.
 * Tapping a teacher whose CompletedFeedback is 0 opens SingleTeacherFeedbackActivity with these
 * values and closes this screen. When no teacher is left at 0, FeedBackStatusComplete reports
 * completion, sets the status to "2" and offers a way to MainActivity. A null teacher list sends
 * the user to GenFeedBackUpdatedActivity instead.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.OS;
using Android.App;
using Android.Widget;
using Android.Content;
using Android.Views;
using AndroidX.RecyclerView.Widget;
using VallaVik.Model;
using VallaVik.HttpResponce;
using VallaVik.Adapter;

namespace VallaVik.Activities
{
    [Activity(Label = "TeacherSelectionActivity")]
    public class TeacherSelectionActivity : Activity
    {
        ProgressDialog _ProgressDialog;
        RecyclerView recyclerView_teacherList;
        LinearLayout lin_feedbackinstruction;

        TextView txt_feedbackinstruction;
        TextView txt_feedbackname;
        /// <summary>
        /// Replaced by the server result in BindTeacher; teachersNotCompleted holds the subset
        /// whose CompletedFeedback is 0.
        /// </summary>
        List<FeedbackTeachersModel> teachers = new List<FeedbackTeachersModel>();
        List<FeedbackTeachersModel> teachersNotCompleted = new List<FeedbackTeachersModel>();
        int StudentFeedbackRegistrationId, StudentFeedbackMasterId;
        string FeedbackEndTime,FeedbackMasterName;
        ISharedPreferences SID;
        int UserId;
        protected override void OnCreate(Bundle savedInstanceState) {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.TeacherList);

            _ProgressDialog = new ProgressDialog(this);
            _ProgressDialog.SetMessage("Please Wait....");
            _ProgressDialog.SetCanceledOnTouchOutside(false);

            SID = Android.App.Application.Context.GetSharedPreferences("Login", FileCreationMode.Private);
            // Requires a numeric StudentId under the Login preferences, because the empty default
            // cannot be converted to an int.
            UserId = Convert.ToInt32(SID.GetString("StudentId", ""));
            // Missing int extras come back as 0 and are passed on unchanged to the server calls
            // and to the next screens.
            StudentFeedbackRegistrationId = Intent.GetIntExtra("StudentFeedbackRegistrationId", 0);
            StudentFeedbackMasterId = Intent.GetIntExtra("StudentFeedbackMasterId", 0);
            FeedbackEndTime = Intent.GetStringExtra("FeedbackEndTime");
            FeedbackMasterName = Intent.GetStringExtra("FeedbackMasterName");
            // Both run before the teacher list is requested, so the end time and status "1" are
            // stored even if loading later fails or returns a null list.
            saveEndTime();
            StartFeedBackProccess();
            recyclerView_teacherList = FindViewById<RecyclerView>(Resource.Id.list_teacher);
            lin_feedbackinstruction = FindViewById<LinearLayout>(Resource.Id.lin_feedbackinstruction);
            txt_feedbackinstruction = FindViewById<TextView>(Resource.Id.txt_feedbackinstruction);
            txt_feedbackname = FindViewById<TextView>(Resource.Id.txt_feedbackname);
            txt_feedbackinstruction.Text = "***Instructions for Feedback -\n"+
                                            "1. There are 8 MCQ Questions for each teachers in the feedback which will take only 2-3 minutes to fill up.\n" +
                                            "2. Please give your honest opinion.";
            // Needs the FeedbackMasterName extra, because a missing extra yields null and ToString
            // then throws.
            txt_feedbackname.Text = FeedbackMasterName.ToString().ToUpper();
            // BindTeacher is async void, so OnCreate returns at its first await and the list is
            // bound when the reply arrives.
            BindTeacher();

            
        }

        private void saveEndTime()
        {
            // Commit writes synchronously, so the value is stored before the method returns.
            var txtEditor = GetSharedPreferences("FeedBackEndDate", FileCreationMode.Private).Edit();
            txtEditor.PutString("EndDate", FeedbackEndTime);
            txtEditor.Commit();
        }

       private void StartFeedBackProccess()
        {
            var txtEditor = GetSharedPreferences("FeedBackStatus", FileCreationMode.Private).Edit();
            txtEditor.PutString("Status", "1");
            txtEditor.Commit();
        }
        private void endFeedBackProccess()
        {
            // Overwrites the "1" that StartFeedBackProccess wrote under the same Status key. It is
            // called only after the server accepts completion.
            var txtEditor = GetSharedPreferences("FeedBackStatus", FileCreationMode.Private).Edit();
            txtEditor.PutString("Status", "2");
            txtEditor.Commit();
        }

        /// <summary>
        /// async void: the caller continues without waiting. The finished status is saved only
        /// once the server has answered; a failed call (a null reply) shows an error instead.
        /// </summary>
        private async void FeedBackStatusComplete(int studentFeedbackRegistrationId)
        {
            try
            {
                StudentHttpService studentHttpService = new StudentHttpService();
                if (await studentHttpService.StudentFeedBackCompleteStatus(studentFeedbackRegistrationId) == null)
                    throw new Exception();
                endFeedBackProccess();

                // The button callback starts MainActivity with the student's id. This activity is
                // not finished, so it stays beneath MainActivity.
                DialogHelper.ShowDialogAlert("Message", "Your Teacher Feedback Completed !", this, (object senderAlert, DialogClickEventArgs args) =>
                {
                    Intent intent = new Intent(this, typeof(MainActivity));
                    intent.PutExtra("User", "Student");                       
                    intent.PutExtra("UserId", UserId);
                    StartActivity(intent);
                });
            }
            catch (Exception ex)
            {
                DialogHelper.ShowDialogAlert("Error", "Something is Wrong!", this);
            }
        }

        private async void BindTeacher()
        {
            try
            {
                // Hide is called on each branch, in the catch and again in finally, so the dialog
                // is closed on every path.
                _ProgressDialog.Show();
                teachers = await new StudentHttpService().LoadFeedbackTeachers(StudentFeedbackRegistrationId);
                if (teachers != null)
                {
                    _ProgressDialog.Hide();
                    lin_feedbackinstruction.Visibility = ViewStates.Visible;
                    var adapter = new TeacherSelectionAdapter(this, teachers);
                    recyclerView_teacherList.SetAdapter(adapter);
                    recyclerView_teacherList.SetLayoutManager(new LinearLayoutManager(Application.Context, LinearLayoutManager.Vertical, false));
                    recyclerView_teacherList.GetAdapter().NotifyDataSetChanged();
                    recyclerView_teacherList.ScheduleLayoutAnimation();
                    adapter.ItemClick += Adapter_ItemClick;

                    // Only teachers with CompletedFeedback 0 count as pending. For example, values
                    // 1, 1, 1 leave none pending, and an empty list also leaves none, so both
                    // cases trigger completion.
                    teachersNotCompleted = teachers.Where(item => item.CompletedFeedback.Equals(0)).ToList();
                    if (teachersNotCompleted.Count == 0)
                    {
                        // Not awaited, so the list stays on screen while the completion call runs
                        // and its dialog appears when the server answers.
                        FeedBackStatusComplete(StudentFeedbackRegistrationId);
                    }
                }
                else
                {
                    _ProgressDialog.Hide();
                    // With no list from the server, the flow moves on to
                    // GenFeedBackUpdatedActivity and this screen is finished.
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
                // Shows the exception's own message to the user.
                DialogHelper.ShowDialogAlert("Error", ex.Message, this);
                _ProgressDialog.Hide();
            }
            finally
            {
                _ProgressDialog.Hide();
            }
        }

        private void Adapter_ItemClick(object sender, FeedbackTeachersModel e)
        {
            // CompletedFeedback 1 only shows a notice, 0 opens the single teacher form, and any
            // other value does nothing.
            if (e.CompletedFeedback == 1)
            {
                DialogHelper.ShowDialogAlert("Message", "Feedback Already Submitted..", this);
                return;
            }
            if (e.CompletedFeedback == 0)
            {
                // Passes on every id, the end time and the name, because this screen is finished
                // and the next one must carry that context itself.
                Intent intent = new Intent(this, typeof(SingleTeacherFeedbackActivity));
                intent.AddFlags(ActivityFlags.NewTask);
                intent.PutExtra("StudentFeedbackRegistrationId", StudentFeedbackRegistrationId);
                intent.PutExtra("StudentFeedbackMasterId", StudentFeedbackMasterId);
                intent.PutExtra("FeedbackEndTime", FeedbackEndTime);
                intent.PutExtra("FeedbackMasterName", FeedbackMasterName);
                intent.PutExtra("TeacherName", e.TeacherName);
                intent.PutExtra("TeacherId", e.TeacherId);
                intent.PutExtra("TeacherType", e.TeacherType);
                StartActivity(intent);
                Finish();
            }
        }

        public override void OnBackPressed()
        {
            base.OnBackPressed();
        }

    }
}
