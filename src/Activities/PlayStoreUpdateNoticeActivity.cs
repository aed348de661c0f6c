/*
 * Shows a message passed in by the launching screen, with a button that opens the app's store
 * listing. Pressing back starts the main activity again, carrying the User value through, instead
 * of returning to whatever was underneath.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Webkit;
using Android.Widget;
using Newtonsoft.Json;
using System;

namespace VallaVik.Activities
{
    [Activity(Label = "PlayStoreUpdateNoticeActivity")]
    public class PlayStoreUpdateNoticeActivity : Activity
    {
        private TextView singleNoticeBody;
        private Button btnUpdate;
        private string Msg;
        private string User;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            SetContentView(Resource.Layout.activity_PlayStoreUpdateNotice);
            singleNoticeBody = FindViewById<TextView>(Resource.Id.single_Notice_body);
            btnUpdate = FindViewById<Button>(Resource.Id.btnUpdate);
            // Both values come from the starting intent; a missing extra gives null, which leaves
            // the text view empty and passes null on as User.
            Msg = Intent.GetStringExtra("Msg");
            User = Intent.GetStringExtra("User");
            singleNoticeBody.Text = Msg;

            btnUpdate.Click += BtnUpdate_Click;
        }

        private void BtnUpdate_Click(object sender, EventArgs e)
        {
            var uri = Android.Net.Uri.Parse("https://play.google.com/store/apps/details?id=com.VallaVik.VallaVik");
            var i = new Intent(Intent.ActionView, uri);
            this.StartActivity(i);
        }

        /// <summary>
        /// Back is replaced by starting the main activity with the User extra and then finishing
        /// this one, so the notice does not stay on the back stack.
        /// </summary>
        public override void OnBackPressed()
        {
            var intent = new Intent(this, typeof(MainActivity));
            intent.AddFlags(ActivityFlags.NewTask);
            intent.PutExtra("User", User);
            StartActivity(intent);

            this.Finish();
        }
    }
}
