/*
 * Activity with no layout of its own: OnCreate only runs the base Android setup.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;

namespace VallaVik.Activities
{
    [Activity(Label = "InstantActivity")]
    public class InstantActivity : Activity
    {
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
        }
    }
}
