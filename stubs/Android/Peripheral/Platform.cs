// Stand-in for the small Android namespaces the app touches: Android.Media, Android.Content.Res,
// Android.Views.InputMethods (there is no soft keyboard), Android.Views.Animations (nothing is drawn,
// so an animation does nothing), and the namespaces the app only imports.
using Android.Content;

namespace Android.Media
{
    public class Ringtone : Java.Lang.Object { }
}

namespace Android.Content.Res
{
    public class AssetManager : Java.Lang.Object { }
}

namespace Android.Views.InputMethods
{
    public class InputMethodManager : Java.Lang.Object
    {
        public bool HideSoftInputFromWindow(Android.OS.IBinder windowToken, int flags) => false;
    }
}

namespace Android.Views.Animations
{
    public class Animation : Java.Lang.Object { }

    public static class AnimationUtils
    {
        public static Animation LoadAnimation(Context context, int id) => new Animation();
    }
}

// The app only imports these namespaces.
namespace Android.Appwidget { internal static class Placeholder { } }
namespace Android.Provider { internal static class Placeholder { } }
namespace Android.Telephony { internal static class Placeholder { } }
namespace Android.Util { internal static class Placeholder { } }
namespace Org.Json { internal static class Placeholder { } }
