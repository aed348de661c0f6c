/*
 * Base for dialog fragments hosted by Login2Activity; LoginContainer returns the host already
 * cast, or null when the fragment sits in another activity or is detached.
 */
using Android.OS;
using Android.Views;
using VallaVik.Activities;

namespace VallaVik.Fragments
{
    public class DialogFragmentBase : Android.App.DialogFragment
    {
        public Login2Activity LoginContainer
        {
            get
            {
                return Activity as Login2Activity;
            }
        }

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            return base.OnCreateView(inflater, container, savedInstanceState);
        }
    }
}
