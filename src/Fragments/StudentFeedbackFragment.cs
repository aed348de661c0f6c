/*
 * Lists the student's current and past feedback items in two list views, fetched from the student
 * HTTP service by the numeric StudentId read from the "Login" preferences. The two loads start one
 * after the other without awaiting, so they run side by side and share the activity's progress
 * dialog, which either may hide first. An exception in a load hides that section's container. A
 * null current list instead writes Status "2" to the "FeedBackStatus" preferences, which
 * StudentHomeFragment reads to decide whether to show its pending-feedback banner.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using VallaVik.Adapter;
using VallaVik.HttpResponce;
using VallaVik.Model;
using System;
using System.Collections.Generic;
using System.Text;

namespace VallaVik.Fragments
{
    public class StudentFeedbackFragment : FragmentBase
    {
        LinearLayout lin_historyfeedback;
        LinearLayout lin_currentfeedback;

        ListView Feedback_Header;
        ListView Feedback_history;
        private int StudentId;

        ISharedPreferences sp;

        List<FeedbackListModel> feedbackListModel = new List<FeedbackListModel>();
        List<FeedbackListModel> historyfeedbackListModel = new List<FeedbackListModel>();
        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

        }
        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var view = inflater.Inflate(Resource.Layout.fragment_studentfeedback, container, false);

            sp = Application.Context.GetSharedPreferences("Login", FileCreationMode.Private);
            var StuId = sp.GetString("StudentId", "");
            // An empty or non-numeric StudentId throws a FormatException here, before any view
            // lookups.
            StudentId = Convert.ToInt32(StuId);

            Feedback_Header = (ListView)view.FindViewById(Resource.Id.listFeedback);
            lin_currentfeedback = (LinearLayout)view.FindViewById(Resource.Id.lin_currentfeedback);
            lin_historyfeedback = (LinearLayout)view.FindViewById(Resource.Id.lin_historyfeedback);
            Feedback_history = (ListView)view.FindViewById(Resource.Id.listFeedback_history);

            // Both are async void: each runs until its first await and then returns, so the view
            // is returned before either list has data.
            LoadFeedbackList();
            LoadHistoryFeedbackList();


            return view;

        }
        private async void LoadFeedbackList()
        {
            try
            {

                ContainerActivity.ProgressDialog.Show();

                feedbackListModel = await new StudentHttpService().usp_StudentFeedbackCurrent_GetAllForStudentPortal(StudentId);

                // Only null counts as no data; an empty list still gets an adapter and shows
                // nothing.
                if (feedbackListModel != null)
                {
                    ContainerActivity.ProgressDialog.Hide();

                    Feedback_Header.Adapter = new FeedbackListAdapter(Application.Context, feedbackListModel);
                }
                else
                {
                    // Status "2" keeps the home screen's banner hidden, since the banner appears
                    // only for "1".
                    var FeedBackSr = ContainerActivity.GetSharedPreferences("FeedBackStatus", FileCreationMode.Private);
                    var FeedBackE = FeedBackSr.Edit();
                    FeedBackE.PutString("Status", "2");
                    FeedBackE.Commit();
                }

            }
            catch (Exception ex)
            {
                lin_currentfeedback.Visibility = ViewStates.Gone;
                ContainerActivity.ProgressDialog.Hide();
            }
            finally
            {
                // Runs on every path, so the dialog is also hidden when the else branch above did
                // not hide it.
                ContainerActivity.ProgressDialog.Hide();
            }
        }
        private async void LoadHistoryFeedbackList()
        {
            try
            {

                ContainerActivity.ProgressDialog.Show();

                historyfeedbackListModel = await new StudentHttpService().usp_StudentFeedbackHistory_GetAllForStudentPortal(StudentId);

                // A null history leaves the list without an adapter and, unlike the current list,
                // writes no status.
                if (historyfeedbackListModel != null)
                {
                    ContainerActivity.ProgressDialog.Hide();

                    Feedback_history.Adapter = new HistoryFeedbackAdapter(Application.Context, historyfeedbackListModel);
                }
            }
            catch (Exception ex)
            {
                lin_historyfeedback.Visibility = ViewStates.Gone;
                ContainerActivity.ProgressDialog.Hide();
            }
            finally
            {
                ContainerActivity.ProgressDialog.Hide();
            }
        }
    }
}
