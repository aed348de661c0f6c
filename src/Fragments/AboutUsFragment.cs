/*
 * Fragment that inflates the about_item_row layout and applies a custom typeface, loaded from the
 * app's Draconian.ttf asset, to two of its text views.
 */
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using VallaVik.HttpResponce;
using VallaVik.Model;

namespace VallaVik.Fragments
{
    public class AboutUsFragment : FragmentBase
    {
        /// <summary>
        /// Six text views for the layout; only txt1 and txt2 are given the typeface in
        /// OnCreateView.
        /// </summary>
        TextView txt2, txt1, txt3, txt4, txt5, txt6;
        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
        }
        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            View view = inflater.Inflate(Resource.Layout.about_item_row, container, false);
            // The font is read through the host activity's asset manager, so the file must be
            // packaged in the app's assets folder under exactly this name.
            Typeface tf = Android.Graphics.Typeface.CreateFromAsset(ContainerActivity.Assets, "Draconian.ttf");
            txt2.Typeface = tf;
            txt1.Typeface = tf;
            return view;
        }
    }
}
