// Stand-in for Glide (Com.Bumptech.Glide): loads no image; Into records on the ImageView the URL it
// was asked to load, which the phone shows.
using Android.Content;
using Android.Widget;
using Com.Bumptech.Glide.Request;

namespace Com.Bumptech.Glide
{
    public static class Glide
    {
        public static RequestManager With(Context context) => new RequestManager();
    }

    public class RequestManager
    {
        public RequestBuilder AsBitmap() => new RequestBuilder();
        public RequestBuilder Load(string url) => new RequestBuilder().Load(url);
    }

    public class RequestBuilder
    {
        string url;

        public RequestBuilder Load(string url) { this.url = url; return this; }
        public RequestBuilder Apply(RequestOptions options) => this;
        public void Into(ImageView view) => view.LoadedUrl = string.IsNullOrEmpty(url) ? null : url;
    }
}

namespace Com.Bumptech.Glide.Request
{
    public class RequestOptions
    {
        public static RequestOptions CircleCropTransform() => new RequestOptions();
    }
}
