/*
 * Shows the about-us text. OnCreateView inflates the layout, finds the body view and starts
 * GetAboutUs, which fetches the about-us records and renders the first record's HTML body as
 * spanned text.
 */
using Android.OS;
using Android.Text;
using Android.Views;
using Android.Widget;
using VallaVik.Model;
using System;

namespace VallaVik.Fragments
{
    public class NewAboutUsFragment : FragmentBase
    {
        TextView text_body;
        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            View view = inflater.Inflate(Resource.Layout.new_about_us_fragment, container, false);
            text_body = (TextView)view.FindViewById(Resource.Id.text_body);
            GetAboutUs();
            return view;
        }
        /// <summary>
        /// A null list shows "No Data Found". A non-null but empty list makes list[0] throw, which
        /// the catch turns into the generic error dialog.
        /// </summary>
        private async void GetAboutUs()
        {
            try
            {
                VallaVik.HttpResponce.StudentHttpService services = new VallaVik.HttpResponce.StudentHttpService();
                System.Collections.Generic.List<AboutUs> list = await services.GetAboutUs();
                if (list != null)
                {
                    text_body.SetText(Android.Text.Html.FromHtml(list[0].AboutUsBody), TextView.BufferType.Spannable);
                }
                else
                {
                    DialogHelper.ShowDialogAlert("Error", "No Data Found", ContainerActivity);
                }
            }
            catch (Exception)
            {
                DialogHelper.ShowDialogAlert("Error", "Some error occured . Please try again!", ContainerActivity);
            }
        }
    }
}
