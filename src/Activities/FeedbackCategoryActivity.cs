/*
 * A menu screen that passes a feedback registration id on to one of two feedback screens. The id
 * comes from the Intent. Tapping the general-feedback layout opens GeneralFeedbackActivity, and
 * tapping the teacher-wise layout opens TeacherWiseFeedbackActivity; both receive the same id.
 */
using System;
using System.Collections.Generic;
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
    [Activity(Label = "FeedbackCategoryActivity", Theme = "@style/AppTheme")]
    public class FeedbackCategoryActivity : Activity
    {
        private ProgressDialog _ProgressDialog;
        int StudentFeedbackRegistrationId;
        List<FeedbackTeachersModel> teachers = new List<FeedbackTeachersModel>();

        RelativeLayout layoutTWF, layoutGF;
        Button btnFinalSubmit;

        
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            SetContentView(Resource.Layout.activitiy_feedbackcategory);
            _ProgressDialog = new ProgressDialog(this);
            _ProgressDialog.SetMessage("Please Wait....");
            _ProgressDialog.SetCanceledOnTouchOutside(false);


            // Becomes 0 when the extra is missing; it is forwarded unchanged either way.
            StudentFeedbackRegistrationId = Intent.GetIntExtra("StudentFeedbackRegistrationId", 0);

            layoutTWF = FindViewById<RelativeLayout>(Resource.Id.layoutTWF);
            layoutGF = FindViewById<RelativeLayout>(Resource.Id.layoutGF);
            btnFinalSubmit = FindViewById<Button>(Resource.Id.btnFinalSubmit);

            // The two layouts act as buttons; each click starts a new activity and leaves this
            // screen open.
            layoutGF.Click += LayoutGF_Click;
            layoutTWF.Click += LayoutTWF_Click;
           
        }

       
        private void LayoutGF_Click(object sender, EventArgs e)
        {
            var intent = new Intent(this, typeof(GeneralFeedbackActivity));
            // The receiving screen reads the same extra key.
            intent.PutExtra("StudentFeedbackRegistrationId", StudentFeedbackRegistrationId);
            StartActivity(intent);
        }

        private void LayoutTWF_Click(object sender, EventArgs e)
        {
            var intent = new Intent(this, typeof(TeacherWiseFeedbackActivity));
            // Only the teacher-wise screen is started with NewTask.
            intent.AddFlags(ActivityFlags.NewTask);
            intent.PutExtra("StudentFeedbackRegistrationId", StudentFeedbackRegistrationId);
            StartActivity(intent);
        }

        
    }
}
