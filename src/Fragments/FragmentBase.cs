namespace VallaVik.Fragments
{
    /// <summary>
    /// Base of the screens MainActivity swaps into its container; they reach the activity's
    /// shared state through ContainerActivity.
    /// </summary>
    public class FragmentBase : Android.App.Fragment
    {
        public MainActivity ContainerActivity
        {
            get
            {
                return Activity as MainActivity;
            }
        }
    }
}
