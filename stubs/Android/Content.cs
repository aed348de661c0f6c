// Stand-in for Android.Content, Android.Content.PM and Android.OS: Context, Intent (with Android's
// typed extras), Bundle, SharedPreferences kept by the phone, and the dialog-interface types.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using AndroidStub;

namespace Android.OS
{
    public class Bundle : Java.Lang.Object
    {
        internal readonly Dictionary<string, object> Values = new Dictionary<string, object>();
        T Get<T>(string key, T fallback) => Values.TryGetValue(key, out var v) && v is T t ? t : fallback;
        public void PutString(string key, string value) => Values[key] = value;
        public void PutStringArray(string key, string[] value) => Values[key] = value;
        public void PutInt(string key, int value) => Values[key] = value;
        public void PutLong(string key, long value) => Values[key] = value;
        public void PutDouble(string key, double value) => Values[key] = value;
        public void PutBoolean(string key, bool value) => Values[key] = value;
        public string GetString(string key) => Get<string>(key, null);
        public string GetString(string key, string fallback) => Get(key, fallback);
        public string[] GetStringArray(string key) => Get<string[]>(key, null);
        public int GetInt(string key, int fallback = 0) => Get(key, fallback);
        public long GetLong(string key, long fallback = 0) => Get(key, fallback);
        public double GetDouble(string key, double fallback = 0) => Get(key, fallback);
        public bool GetBoolean(string key, bool fallback = false) => Get(key, fallback);
        public bool ContainsKey(string key) => Values.ContainsKey(key);
        public ICollection<string> KeySet() => Values.Keys;
    }

    public interface IBinder { }
}

namespace Android.Content.PM
{
    public enum ScreenOrientation { Unspecified = -1, Landscape = 0, Portrait = 1 }
    public enum LaunchMode { Multiple = 0, SingleTop = 1, SingleTask = 2, SingleInstance = 3 }
}

namespace Android.Content
{
    using Android.OS;

    public enum FileCreationMode { Private = 0, WorldReadable = 1, WorldWriteable = 2, Append = 32768 }

    [Flags]
    public enum ActivityFlags { NewTask = 0x10000000, ClearTop = 0x04000000, SingleTop = 0x20000000, ClearTask = 0x00008000, NoHistory = 0x40000000 }

    public abstract class Context : Java.Lang.Object
    {
        public const string LayoutInflaterService = "layout_inflater", PrintService = "print", InputMethodService = "input_method",
            TelephonyService = "phone", ConnectivityService = "connectivity", LocationService = "location";

        public virtual Context ApplicationContext => Application.Context;
        public virtual string PackageName => AndroidStub.Res.App?.GetName().Name.ToLowerInvariant();

        public virtual ISharedPreferences GetSharedPreferences(string name, FileCreationMode mode) => new SharedPreferences(name);

        // Starts the activity an intent names; an intent with an action goes to the phone's own apps (browser, share sheet).
        public virtual void StartActivity(Intent intent) => Platform.Start(intent, this as Activity);
        public void StartActivity(Type type) => StartActivity(new Intent(this, type));

        public virtual Java.Lang.Object GetSystemService(string name)
        {
            if (name == LayoutInflaterService) return new Android.Views.LayoutInflater(this);
            var typeName = name switch
            {
                PrintService => "Android.Print.PrintManager",
                InputMethodService => "Android.Views.InputMethods.InputMethodManager",
                TelephonyService => "Android.Telephony.TelephonyManager",
                ConnectivityService => "Android.Net.ConnectivityManager",
                _ => null
            };
            var type = typeName == null ? null : typeof(Context).Assembly.GetType(typeName);
            if (type == null) return null;
            var withContext = type.GetConstructor(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic, null, new[] { typeof(Context) }, null);
            return (Java.Lang.Object)(withContext != null ? withContext.Invoke(new object[] { this }) : Activator.CreateInstance(type, true));
        }

        public virtual string GetString(int resId) => AndroidStub.Res.Text("@string/" + AndroidStub.Res.Name(resId));
    }

    public class Intent : Java.Lang.Object
    {
        public const string ActionView = "android.intent.action.VIEW", ActionSend = "android.intent.action.SEND",
            ActionChooser = "android.intent.action.CHOOSER", ActionDial = "android.intent.action.DIAL",
            ExtraText = "android.intent.extra.TEXT", ExtraSubject = "android.intent.extra.SUBJECT", ExtraIntent = "android.intent.extra.INTENT";

        internal Type Component;
        internal Bundle extras = new Bundle();
        public string Action { get; set; }
        public Android.Net.Uri Data { get; set; }
        public string Type { get; private set; }
        public ActivityFlags Flags { get; set; }

        public Intent() { }
        public Intent(string action) { Action = action; }
        public Intent(string action, Android.Net.Uri uri) { Action = action; Data = uri; }
        public Intent(Context context, Type type) { Component = type; }

        public Bundle Extras => extras;
        public Intent AddFlags(ActivityFlags flags) { Flags |= flags; return this; }
        public Intent SetFlags(ActivityFlags flags) { Flags = flags; return this; }
        public Intent SetType(string type) { Type = type; return this; }
        public Intent SetAction(string action) { Action = action; return this; }
        public Intent SetData(Android.Net.Uri uri) { Data = uri; return this; }

        public Intent PutExtra(string name, string value) { extras.Values[name] = value; return this; }
        public Intent PutExtra(string name, int value) { extras.Values[name] = value; return this; }
        public Intent PutExtra(string name, long value) { extras.Values[name] = value; return this; }
        public Intent PutExtra(string name, bool value) { extras.Values[name] = value; return this; }
        public Intent PutExtra(string name, double value) { extras.Values[name] = value; return this; }
        public Intent PutExtra(string name, string[] value) { extras.Values[name] = value; return this; }
        public Intent PutExtra(string name, Java.Lang.Object value) { extras.Values[name] = value; return this; }
        public Intent PutExtras(Bundle bundle) { foreach (var kv in bundle.Values) extras.Values[kv.Key] = kv.Value; return this; }

        // Android's typing: a value of another type reads as the default.
        public string GetStringExtra(string name) => extras.GetString(name);
        public int GetIntExtra(string name, int fallback) => extras.GetInt(name, fallback);
        public long GetLongExtra(string name, long fallback) => extras.GetLong(name, fallback);
        public double GetDoubleExtra(string name, double fallback) => extras.GetDouble(name, fallback);
        public bool GetBooleanExtra(string name, bool fallback) => extras.GetBoolean(name, fallback);
        public string[] GetStringArrayExtra(string name) => extras.GetStringArray(name);
        public bool HasExtra(string name) => extras.ContainsKey(name);

        public static Intent CreateChooser(Intent target, string title)
        {
            var chooser = new Intent(ActionChooser);
            chooser.extras.Values[ExtraIntent] = target;
            return chooser;
        }
    }

    public interface ISharedPreferences
    {
        bool Contains(string key);
        string GetString(string key, string defValue);
        int GetInt(string key, int defValue);
        long GetLong(string key, long defValue);
        float GetFloat(string key, float defValue);
        bool GetBoolean(string key, bool defValue);
        IDictionary<string, object> All { get; }
        ISharedPreferencesEditor Edit();
    }

    public interface ISharedPreferencesEditor
    {
        ISharedPreferencesEditor PutString(string key, string value);
        ISharedPreferencesEditor PutInt(string key, int value);
        ISharedPreferencesEditor PutLong(string key, long value);
        ISharedPreferencesEditor PutFloat(string key, float value);
        ISharedPreferencesEditor PutBoolean(string key, bool value);
        ISharedPreferencesEditor Remove(string key);
        ISharedPreferencesEditor Clear();
        bool Commit();
        void Apply();
    }

    // One preference file of the phone; the phone keeps the files across restarts of the app.
    sealed class SharedPreferences : Java.Lang.Object, ISharedPreferences
    {
        readonly Dictionary<string, object> values;
        public SharedPreferences(string name) { values = Platform.PreferenceFile(name); }

        // Like Android, reading a key stored with another type throws.
        T Get<T>(string key, T fallback)
        {
            lock (values)
            {
                if (!values.TryGetValue(key, out var v)) return fallback;
                if (v is T t) return t;
                throw new InvalidCastException($"java.lang.ClassCastException: preference {key} is a {v.GetType().Name}, not a {typeof(T).Name}");
            }
        }

        public bool Contains(string key) { lock (values) return values.ContainsKey(key); }
        public string GetString(string key, string defValue) => Get(key, defValue);
        public int GetInt(string key, int defValue) => Get(key, defValue);
        public long GetLong(string key, long defValue) => Get(key, defValue);
        public float GetFloat(string key, float defValue) => Get(key, defValue);
        public bool GetBoolean(string key, bool defValue) => Get(key, defValue);
        public IDictionary<string, object> All { get { lock (values) return new Dictionary<string, object>(values); } }
        public ISharedPreferencesEditor Edit() => new Editor(values);

        sealed class Editor : Java.Lang.Object, ISharedPreferencesEditor
        {
            readonly Dictionary<string, object> values, changes = new Dictionary<string, object>();
            bool clear;
            public Editor(Dictionary<string, object> values) { this.values = values; }
            ISharedPreferencesEditor Put(string key, object value) { lock (changes) changes[key] = value; return this; }
            public ISharedPreferencesEditor PutString(string key, string value) => Put(key, value);
            public ISharedPreferencesEditor PutInt(string key, int value) => Put(key, value);
            public ISharedPreferencesEditor PutLong(string key, long value) => Put(key, value);
            public ISharedPreferencesEditor PutFloat(string key, float value) => Put(key, value);
            public ISharedPreferencesEditor PutBoolean(string key, bool value) => Put(key, value);
            public ISharedPreferencesEditor Remove(string key) => Put(key, null);
            public ISharedPreferencesEditor Clear() { clear = true; return this; }
            public bool Commit()
            {
                lock (values)
                {
                    if (clear) values.Clear();
                    foreach (var kv in changes)
                        if (kv.Value == null) values.Remove(kv.Key); else values[kv.Key] = kv.Value;
                }
                changes.Clear(); clear = false;
                return true;
            }
            public void Apply() => Commit();
        }
    }

    public interface IDialogInterface
    {
        void Dismiss();
        void Cancel();
    }

    public interface IDialogInterfaceOnClickListener
    {
        void OnClick(IDialogInterface dialog, int which);
    }

    public class DialogClickEventArgs : EventArgs
    {
        public DialogClickEventArgs(int which) { Which = which; }
        public int Which { get; }
    }
}
