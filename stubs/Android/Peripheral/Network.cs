// Stand-in for Xamarin.Android.Net (the app's HTTP handler) and Android.Net.Uri. When the environment
// variable COLLEGE_API is set (e.g. http://127.0.0.1:5080), each request goes to that origin, keeping
// its path and query: the phone's setting that points the app at this machine.
using System;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;

namespace Xamarin.Android.Net
{
    public class AndroidClientHandler : HttpClientHandler
    {
        protected override async Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken)
        {
            var api = Environment.GetEnvironmentVariable("COLLEGE_API");
            if (!string.IsNullOrEmpty(api))
                request.RequestUri = new Uri(new Uri(api), request.RequestUri.PathAndQuery);
            AndroidStub.Device.BeginWork(); // the phone is busy until the whole reply is in
            try
            {
                var response = await base.SendAsync(request, cancellationToken).ConfigureAwait(false);
                await response.Content.LoadIntoBufferAsync().ConfigureAwait(false);
                return response;
            }
            finally { AndroidStub.Device.EndWork(); }
        }
    }
}

namespace Android.Net
{
    public class Uri : Java.Lang.Object
    {
        readonly string text;
        Uri(string text) { this.text = text; }
        public static Uri Parse(string uriString) => new Uri(uriString);
        public override string ToString() => text;
    }
}
