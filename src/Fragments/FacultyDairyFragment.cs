/*
 * Offers five buttons, each opening a fixed Google Forms or Google Sheets address with a view
 * intent, so a browser or an installed app shows it. It derives from Android.App.Fragment
 * directly, not FragmentBase, and uses no host activity or stored login data.
 */
using System;
using Android.App;
using Android.OS;
using Android.Views;
using Android.Widget;

namespace VallaVik.Fragments
{
    public class FacultyDairyFragment : Android.App.Fragment
    {
        /// <summary>
        /// Buttons follow the layout ids btnSubmit to btnSubmit4, and each is paired with the
        /// handler carrying the same suffix.
        /// </summary>
        Button btnSubmit;
        Button btnSubmit1;
        Button btnSubmit2;
        Button btnSubmit3;
        Button btnSubmit4;
        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            View view = inflater.Inflate(Resource.Layout.layout_facultrydairy, container, false);
            btnSubmit = view.FindViewById<Button>(Resource.Id.btnSubmit);
            btnSubmit1 = view.FindViewById<Button>(Resource.Id.btnSubmit1);
            btnSubmit2 = view.FindViewById<Button>(Resource.Id.btnSubmit2);
            btnSubmit3 = view.FindViewById<Button>(Resource.Id.btnSubmit3);
            btnSubmit4 = view.FindViewById<Button>(Resource.Id.btnSubmit4);
            // Handlers are wired on each view creation; a recreated view gets new buttons with
            // fresh subscriptions.
            btnSubmit.Click += BtnSubmit_Click;
            btnSubmit1.Click += BtnSubmit1_Click;
            btnSubmit2.Click += BtnSubmit2_Click;
            btnSubmit3.Click += BtnSubmit3_Click;
            btnSubmit4.Click += BtnSubmit4_Click;
            return view;
        }

        private void BtnSubmit_Click(object sender, EventArgs e)
        {
            // The first two buttons open forms at their viewform address.
            Android.Net.Uri uri = Android.Net.Uri.Parse("https://docs.google.com/forms/d/e/FORM_ID_PLACEHOLDER_1/viewform");
            Android.Content.Intent intent = new Android.Content.Intent(Android.Content.Intent.ActionView, uri);
            // No catch here: if no app can open an https link, StartActivity throws
            // ActivityNotFoundException.
            StartActivity(intent);
        }
        private void BtnSubmit1_Click(object sender, EventArgs e)
        {
            Android.Net.Uri uri = Android.Net.Uri.Parse("https://docs.google.com/forms/d/e/FORM_ID_PLACEHOLDER_2/viewform");
            Android.Content.Intent intent = new Android.Content.Intent(Android.Content.Intent.ActionView, uri);
            StartActivity(intent);
        }
        private void BtnSubmit2_Click(object sender, EventArgs e)
        {
            // The #gid fragment picks which tab of the spreadsheet opens, so buttons 2 and 3 open
            // different tabs of one spreadsheet.
            Android.Net.Uri uri = Android.Net.Uri.Parse("https://docs.google.com/spreadsheets/d/SPREADSHEET_ID_PLACEHOLDER_1/edit#gid=461935725");
            Android.Content.Intent intent = new Android.Content.Intent(Android.Content.Intent.ActionView, uri);
            StartActivity(intent);
        }

        private void BtnSubmit3_Click(object sender, EventArgs e)
        {
            Android.Net.Uri uri = Android.Net.Uri.Parse("https://docs.google.com/spreadsheets/d/SPREADSHEET_ID_PLACEHOLDER_1/edit#gid=1285590659");
            Android.Content.Intent intent = new Android.Content.Intent(Android.Content.Intent.ActionView, uri);
            StartActivity(intent);
        }

        private void BtnSubmit4_Click(object sender, EventArgs e)
        {
            // The last button opens a tab of a second spreadsheet.
            Android.Net.Uri uri = Android.Net.Uri.Parse("https://docs.google.com/spreadsheets/d/SPREADSHEET_ID_PLACEHOLDER_2/edit#gid=81086665");
            Android.Content.Intent intent = new Android.Content.Intent(Android.Content.Intent.ActionView, uri);
            StartActivity(intent);
        }
    }
}
