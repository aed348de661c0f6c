/*
 * Displays the fixed StudentFeedbackMessage layout and nothing else; it reads no intent data and
 * attaches no handlers.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;

namespace VallaVik.Activities
{
    [Activity(Label = "CyrenorCollege", MainLauncher = false, Icon = "@drawable/logo2")]
    public class StudentFeedBackMessageActivity : Activity
    {

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.StudentFeedbackMessage);
            
        }
    }
}
