// Stand-in for Android.Text: Html.FromHtml gives the text as Android would display it (tags dropped,
// entities decoded, <br> and block ends as line breaks); the input types and the text-changed event data.
using System;
using System.Net;
using System.Text.RegularExpressions;

namespace Android.Text
{
    public interface ISpanned : Java.Lang.ICharSequence { }

    public static class Html
    {
        public static ISpanned FromHtml(string source)
        {
            var s = Regex.Replace(source ?? "", @"\s+", " ");
            s = Regex.Replace(s, @"<br\s*/?>|</?(p|div|h[1-6]|li|tr)\b[^>]*>", "\n", RegexOptions.IgnoreCase);
            s = WebUtility.HtmlDecode(Regex.Replace(s, "<[^>]*>", ""));
            s = Regex.Replace(Regex.Replace(s, " *\n *", "\n"), "\n{3,}", "\n\n");
            return new Spanned(s.Trim());
        }

        sealed class Spanned : Java.Lang.Object, ISpanned
        {
            readonly string text;
            public Spanned(string text) { this.text = text; }
            public override string ToString() => text;
        }
    }

    [Flags]
    public enum InputTypes { ClassText = 0x1, TextVariationPassword = 0x80 }

    public class TextChangedEventArgs : EventArgs { }
}
