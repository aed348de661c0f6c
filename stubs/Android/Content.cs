// Stand-in for Android.Content, Android.Content.PM and Android.OS: Context, Intent (with Android's
// typed extras), Bundle, SharedPreferences kept by the phone, and the dialog-interface types.
using System;
using System.Collections.Generic;
using System.Linq;
using AndroidStub;

namespace Android.OS
{
    public class Bundle : Java.Lang.Object
    {
        internal readonly Dictionary<string, object> Values = new Dictionary<string, object>();
        T Get<T>(string key, T fallback) => Values.TryGetValue(key, out var v) && v is T t ? t : fallback;
        public void PutStringArray(string key, string[] value) => Values[key] = value;
        public string GetString(string key) => Get<string>(key, null);
        public int GetInt(string key, int fallback = 0) => Get(key, fallback);
        public bool GetBoolean(string key, bool fallback = false) => Get(key, fallback);
    }

    public interface IBinder { }
}

namespace Android.Content.PM
{
    public enum ScreenOrientation { Portrait = 1 }
    public enum LaunchMode { SingleTop = 1, SingleTask = 2 }
}

namespace Android.Content
{
    using Android.OS;

    public enum FileCreationMode { Private = 0 }

    [Flags]
    public enum ActivityFlags { NewTask = 0x10000000 }

    public abstract class Context : Java.Lang.Object
    {
        public const string LayoutInflaterService = "layout_inflater", PrintService = "print", InputMethodService = "input_method";

        public virtual ISharedPreferences GetSharedPreferences(string name, FileCreationMode mode) => new SharedPreferences(name);

        // Starts the activity an intent names; an intent with an action goes to the phone's own apps (browser, share sheet).
        public virtual void StartActivity(Intent intent) => Platform.Start(intent);

        public virtual Java.Lang.Object GetSystemService(string name)
        {
            if (name == LayoutInflaterService) return new Android.Views.LayoutInflater(this);
            var typeName = name switch
            {
                PrintService => "Android.Print.PrintManager",
                InputMethodService => "Android.Views.InputMethods.InputMethodManager",
                _ => null
            };
            // Only the layout inflater, print and input-method names give an object in this stub,
            // and any other name gives null, unlike Android, which returns its matching system
            // service.
            var type = typeName == null ? null : typeof(Context).Assembly.GetType(typeName);
            if (type == null) return null;
            var withContext = type.GetConstructor(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic, null, new[] { typeof(Context) }, null);
            return (Java.Lang.Object)(withContext != null ? withContext.Invoke(new object[] { this }) : Activator.CreateInstance(type, true));
        }
    }

    public class Intent : Java.Lang.Object
    {
        public const string ActionView = "android.intent.action.VIEW", ActionSend = "android.intent.action.SEND",
            ExtraText = "android.intent.extra.TEXT";

        internal Type Component;
        internal Bundle extras = new Bundle();
        public string Action { get; set; }
        public Android.Net.Uri Data { get; set; }
        public string Type { get; private set; }

        public Intent(string action) { Action = action; }
        public Intent(string action, Android.Net.Uri uri) { Action = action; Data = uri; }
        public Intent(Context context, Type type) { Component = type; }

        /// <summary>
        /// The flags are ignored in this stub, unlike Android, where NewTask starts the activity in
        /// a new task.
        /// </summary>
        public Intent AddFlags(ActivityFlags flags) => this;
        public Intent SetType(string type) { Type = type; return this; }

        public Intent PutExtra(string name, string value) { extras.Values[name] = value; return this; }
        public Intent PutExtra(string name, int value) { extras.Values[name] = value; return this; }
        public Intent PutExtra(string name, bool value) { extras.Values[name] = value; return this; }

        // Android's typing: a value of another type reads as the default.
        public string GetStringExtra(string name) => extras.GetString(name);
        public int GetIntExtra(string name, int fallback) => extras.GetInt(name, fallback);
        public bool GetBooleanExtra(string name, bool fallback) => extras.GetBoolean(name, fallback);
    }

    public interface ISharedPreferences
    {
        bool Contains(string key);
        string GetString(string key, string defValue);
        int GetInt(string key, int defValue);
        bool GetBoolean(string key, bool defValue);
        ISharedPreferencesEditor Edit();
    }

    public interface ISharedPreferencesEditor
    {
        ISharedPreferencesEditor PutString(string key, string value);
        ISharedPreferencesEditor PutInt(string key, int value);
        ISharedPreferencesEditor PutBoolean(string key, bool value);
        ISharedPreferencesEditor Clear();
        bool Commit();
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
        public bool GetBoolean(string key, bool defValue) => Get(key, defValue);
        public ISharedPreferencesEditor Edit() => new Editor(values);

        sealed class Editor : Java.Lang.Object, ISharedPreferencesEditor
        {
            readonly Dictionary<string, object> values, changes = new Dictionary<string, object>();
            bool clear;
            public Editor(Dictionary<string, object> values) { this.values = values; }
            ISharedPreferencesEditor Put(string key, object value) { lock (changes) changes[key] = value; return this; }
            public ISharedPreferencesEditor PutString(string key, string value) => Put(key, value);
            public ISharedPreferencesEditor PutInt(string key, int value) => Put(key, value);
            public ISharedPreferencesEditor PutBoolean(string key, bool value) => Put(key, value);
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
                // Always true in this stub, unlike Android, where Commit returns false when the
                // write to storage fails.
                return true;
            }
        }
    }

    public interface IDialogInterface { }

    public class DialogClickEventArgs : EventArgs { }
}
