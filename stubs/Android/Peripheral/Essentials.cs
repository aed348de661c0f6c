// Stand-in for Xamarin.Essentials (device services). Xamarin.Essentials is served by NuGet, but its
// served build lacks the Android parts the app calls (e.g. Platform.Init(Activity, Bundle)), hence this
// stand-in. On this phone every permission is granted, the location is the one given by the `location`
// command (none until then), and there is no map data, so no address is ever found.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Android.App;
using Android.OS;

namespace Xamarin.Essentials
{
    public static class Platform
    {
        public static void Init(Activity activity, Bundle bundle) { }
    }

    public enum PermissionStatus { Denied, Granted }

    public static class Permissions
    {
        public abstract class BasePermission
        {
            public Task<PermissionStatus> CheckStatusAsync() => Task.FromResult(PermissionStatus.Granted);
            public Task<PermissionStatus> RequestAsync() => Task.FromResult(PermissionStatus.Granted);
        }

        public class LocationWhenInUse : BasePermission { }
    }

    public enum DevicePlatform { Android }

    public static class DeviceInfo
    {
        public static DevicePlatform Platform => DevicePlatform.Android;
    }

    public class Location
    {
        public Location(double latitude, double longitude) { Latitude = latitude; Longitude = longitude; }
        public double Latitude { get; }
        public double Longitude { get; }
    }

    public enum GeolocationAccuracy { Best }

    public class GeolocationRequest
    {
        public GeolocationAccuracy DesiredAccuracy { get; set; }
        public TimeSpan Timeout { get; set; }
    }

    public static class Geolocation
    {
        public static Task<Location> GetLastKnownLocationAsync() => Task.FromResult(Current());
        public static Task<Location> GetLocationAsync(GeolocationRequest request) => Task.FromResult(Current());

        // The phone's position (latitude, longitude), or null while none was given.
        static Location Current() => AndroidStub.Device.Location is double[] l ? new Location(l[0], l[1]) : null;
    }

    public class Placemark
    {
        public string AdminArea { get; }
        public string CountryName { get; }
        public string Locality { get; }
        public string PostalCode { get; }
    }

    public static class Geocoding
    {
        public static Task<IEnumerable<Placemark>> GetPlacemarksAsync(double latitude, double longitude) =>
            Task.FromResult(Enumerable.Empty<Placemark>());
    }
}
