// Stand-in part: the phone's own state (what the user gave it through the driver, and what the
// platform recorded for the user to see). Shared by the stand-in's parts and read by the driver.
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace AndroidStub
{
    public static class Device
    {
        // Latitude and longitude given by the `location` command; null until then.
        public static double[] Location;

        // What the phone recorded since the last command (toasts, browser URLs, shares, print jobs).
        public static readonly List<string> Events = new List<string>();

        public static void Record(string line)
        {
            lock (Events) Events.Add(line);
        }

        // Work in flight off the main thread (a network request): the phone is not idle while it runs.
        static int busy;
        public static int Busy => Volatile.Read(ref busy);
        public static void BeginWork() => Interlocked.Increment(ref busy);
        public static void EndWork() => Interlocked.Decrement(ref busy);

        // Operations waiting for the user (the camera waiting for a code): the phone is idle while only these wait.
        static int waitingForUser;
        public static int WaitingForUser => Volatile.Read(ref waitingForUser);

        static TaskCompletionSource<string> camera;

        // The next text the camera sees; completes when the `scan` command gives one.
        public static async Task<string> NextScan()
        {
            var source = new TaskCompletionSource<string>(TaskCreationOptions.RunContinuationsAsynchronously);
            camera = source;
            Interlocked.Increment(ref waitingForUser);
            try { return await source.Task; }
            finally { Interlocked.Decrement(ref waitingForUser); }
        }

        // The app's process ended: what waited for the camera waits no more.
        public static void ForgetCamera()
        {
            camera = null;
            Volatile.Write(ref waitingForUser, 0);
        }

        // The `scan` command: false when nothing is waiting for the camera.
        public static bool Scan(string text)
        {
            var source = Interlocked.Exchange(ref camera, null);
            return source != null && source.TrySetResult(text);
        }
    }
}
