// Stand-in for ZXing.Net.Mobile's scanner. ZXing.Net is served by NuGet, but its served builds lack
// ZXing.Mobile (the Android scanner UI), hence this stand-in: the camera sees what the `scan` command gives.
using System.Threading.Tasks;

namespace ZXing
{
    public class Result
    {
        public Result(string text) { Text = text; }
        public string Text { get; }
    }
}

namespace ZXing.Mobile
{
    public class MobileBarcodeScanner
    {
        public static void Initialize(Android.App.Application application) { }

        public async Task<Result> Scan() => new Result(await AndroidStub.Device.NextScan());
    }
}
