using Android.Widget;

namespace VallaVik
{
    public class Utility
    {
        /// <summary>
        /// Does nothing at present, so callers get no height change.
        /// </summary>
        public static void setListViewHeightBasedOnChildren(ListView listView)
        {
        }
    }
}
