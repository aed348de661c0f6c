// Stand-in for Android.Graphics (and .Drawables, .Drawables.Shapes, .Pdf): colours are kept as values;
// no pixel is drawn and no image is decoded.
using System;
using Android.Content.Res;

namespace Android.Graphics
{
    public readonly struct Color
    {
        readonly uint argb;
        Color(uint argb) { this.argb = argb; }

        // "#RRGGBB" or "#AARRGGBB".
        public static Color ParseColor(string colorString)
        {
            var hex = colorString.Substring(1);
            var value = Convert.ToUInt32(hex, 16);
            return new Color(hex.Length == 6 ? value | 0xFF000000 : value);
        }

        public static Color Blue => new Color(0xFF0000FF);
        public static Color DeepSkyBlue => new Color(0xFF00BFFF);
        public static Color Gray => new Color(0xFF808080);
        public static Color Green => new Color(0xFF008000);
        public static Color Red => new Color(0xFFFF0000);
        public static Color White => new Color(0xFFFFFFFF);

        public override string ToString() => "#" + argb.ToString("X8");
    }

    public static class PorterDuff
    {
        public enum Mode { Multiply }
    }

    // An image handle: the stand-in holds no pixels.
    public class Bitmap : Java.Lang.Object { }

    public static class BitmapFactory
    {
        public static Bitmap DecodeByteArray(byte[] data, int offset, int length) => new Bitmap();
    }

    public class Typeface : Java.Lang.Object
    {
        public static Typeface CreateFromAsset(AssetManager mgr, string path) => new Typeface();
    }
}

namespace Android.Graphics.Drawables
{
    // A view's background.
    public class Drawable : Java.Lang.Object
    {
        public void SetColorFilter(Color color, PorterDuff.Mode mode) { }
    }
}

// The app only imports these two namespaces.
namespace Android.Graphics.Drawables.Shapes { internal static class Placeholder { } }
namespace Android.Graphics.Pdf { internal static class Placeholder { } }
