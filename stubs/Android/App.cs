// Stand-in for Android.App: activities and their back stack, the application context, platform
// fragments and their manager, dialogs (alert, progress, date picker, dialog fragments).
// AndroidStub.Platform holds what the phone shows: the activity stack and the open dialogs.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Views;
using Android.Widget;
using AndroidStub;

namespace AndroidStub
{
    public static class Platform
    {
        internal static readonly List<Android.App.Activity> Stack = new List<Android.App.Activity>();
        internal static readonly List<Android.App.Dialog> Dialogs = new List<Android.App.Dialog>();
        internal static Dictionary<string, Dictionary<string, object>> Preferences = new Dictionary<string, Dictionary<string, object>>();

        public static Android.App.Activity Top => Stack.LastOrDefault(a => !a.IsFinishing);

        // The dialogs on screen, topmost last: those of the top activity.
        public static IReadOnlyList<Android.App.Dialog> OpenDialogs => Dialogs.Where(d => d.Owner == Top && !d.hidden).ToList();

        internal static Dictionary<string, object> PreferenceFile(string name)
        {
            lock (Preferences)
                return Preferences.TryGetValue(name, out var file) ? file : Preferences[name] = new Dictionary<string, object>();
        }

        internal static void Start(Intent intent)
        {
            if (intent.Component != null) { Looper.Main.Post(() => Launch(intent)); return; }
            if (intent.Action == Intent.ActionView) Device.Record("browser: " + intent.Data);
            else if (intent.Action == Intent.ActionSend) Device.Record("share: " + intent.Type + " " + intent.GetStringExtra(Intent.ExtraText));
        }

        public static void Launch(Intent intent)
        {
            var type = intent.Component;
            var attr = type.GetCustomAttribute<Android.App.ActivityAttribute>();
            var top = Top;
            if (attr?.LaunchMode == LaunchMode.SingleTask || (attr?.LaunchMode == LaunchMode.SingleTop && top?.GetType() == type))
            {
                var existing = Stack.LastOrDefault(a => a.GetType() == type && !a.IsFinishing);
                if (existing != null)
                {
                    // The activities above are cleared and the existing one is resumed, but in
                    // this stub it keeps its old Intent and gets no OnNewIntent call, unlike
                    // Android.
                    foreach (var above in Stack.Skip(Stack.IndexOf(existing) + 1).ToList()) Destroy(above);
                    Resume(existing);
                    return;
                }
            }
            top?.Pause();
            var activity = (Android.App.Activity)Activator.CreateInstance(type);
            activity.Intent = intent;
            activity.attribute = attr;
            activity.title = attr?.Label ?? Res.AppLabel;
            Stack.Add(activity);
            activity.PerformCreate();
            if (activity.IsFinishing) { Destroy(activity); if (top != null && !top.IsFinishing) Resume(top); return; }
            activity.Start();
            activity.Resume();
            // The menu built here is thrown away in this stub, unlike Android, where the items
            // that OnCreateOptionsMenu adds show in the app bar.
            Looper.Main.Post(() => activity.CreateOptionsMenu());
            if (top != null && !top.IsFinishing)
            {
                top.Stop();
                if (top.attribute?.NoHistory == true) top.Finish();
            }
        }

        static void Resume(Android.App.Activity activity)
        {
            if (activity.state == Android.App.Activity.State.Stopped) activity.Start();
            if (activity.state != Android.App.Activity.State.Resumed) activity.Resume();
        }

        internal static void Destroy(Android.App.Activity activity)
        {
            if (!Stack.Contains(activity)) return;
            activity.IsFinishing = true;
            bool wasTop = activity.state == Android.App.Activity.State.Resumed;
            activity.Pause();
            Stack.Remove(activity);
            Dialogs.RemoveAll(d => d.Owner == activity);
            activity.Stop();
            activity.Destroy();
            if (wasTop && Top != null) Resume(Top);
        }
    }
}

namespace Android.App
{
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ActivityAttribute : Attribute
    {
        public string Label { get; set; }
        public bool MainLauncher { get; set; }
        public string Icon { get; set; }
        public string Theme { get; set; }
        public bool NoHistory { get; set; }
        public LaunchMode LaunchMode { get; set; }
        public ScreenOrientation ScreenOrientation { get; set; }
    }

    public class Application : Context
    {
        static readonly Application instance = new Application();
        public static Context Context => instance;
    }

    public class Activity : Context
    {
        internal enum State { Created, Started, Resumed, Paused, Stopped, Destroyed }
        internal State state;
        internal ActivityAttribute attribute;
        internal string title;
        View content;
        FragmentManager fragments;
        bool menuCreated;

        public Intent Intent { get; set; }
        public bool IsFinishing { get; internal set; }
        public string Title { get => title; set => title = value; }
        public FragmentManager FragmentManager => fragments ??= new FragmentManager(this);
        public LayoutInflater LayoutInflater => new LayoutInflater(this);
        public Application Application => (Application)Application.Context;
        public View ContentView => content;
        public Android.Content.Res.AssetManager Assets => new Android.Content.Res.AssetManager();

        protected virtual void OnCreate(Bundle savedInstanceState) { }
        protected virtual void OnResume() { }
        public virtual bool OnCreateOptionsMenu(IMenu menu) => true;
        public virtual bool OnTouchEvent(MotionEvent e) => false;
        public virtual void OnBackPressed() => Finish();

        /// <summary>
        /// Start, Pause, Stop and Destroy only change state in this stub, and only Resume calls
        /// back into the activity, unlike Android, which also calls OnStart, OnPause, OnStop and
        /// OnDestroy.
        /// </summary>
        internal void Start() { state = State.Started; }
        internal void Resume() { OnResume(); state = State.Resumed; }
        internal void Pause() { if (state != State.Resumed) return; state = State.Paused; }
        internal void Stop() { if (state != State.Paused && state != State.Started) return; state = State.Stopped; }
        internal void Destroy() { state = State.Destroyed; }
        /// <summary>
        /// The saved state is always null in this stub, unlike Android, which passes the saved
        /// Bundle when it recreates an activity.
        /// </summary>
        internal void PerformCreate() => OnCreate(null);
        internal void CreateOptionsMenu()
        {
            if (menuCreated || IsFinishing) return;
            menuCreated = true;
            OnCreateOptionsMenu(new Menu());
        }

        public void SetContentView(int layoutResID) => content = LayoutInflater.Inflate(layoutResID, null);
        public View FindViewById(int id) => content?.FindViewById(id);
        public T FindViewById<T>(int id) where T : View => content?.FindViewById<T>(id);

        public void Finish()
        {
            if (IsFinishing) return;
            IsFinishing = true;
            Looper.Main.Post(() => Platform.Destroy(this));
        }

        // Finishes this activity and every one below it.
        public void FinishAffinity()
        {
            foreach (var a in Platform.Stack.Take(Platform.Stack.IndexOf(this) + 1).ToList()) a.Finish();
        }

        public override string ToString() => GetType().Name;
    }

    public class Fragment : Java.Lang.Object
    {
        internal int containerId;
        public int Id => containerId;
        public Activity Activity { get; internal set; }
        public Context Context => Activity;
        public FragmentManager FragmentManager => Activity?.FragmentManager;
        public View View { get; internal set; }
        public Bundle Arguments { get; set; }
        public Fragment TargetFragment { get; private set; }
        /// <summary>
        /// The request code is ignored in this stub, unlike Android, which keeps it as the target
        /// request code.
        /// </summary>
        public void SetTargetFragment(Fragment fragment, int requestCode) => TargetFragment = fragment;

        public virtual void OnCreate(Bundle savedInstanceState) { }
        public virtual View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState) => null;

        public void StartActivity(Intent intent) => Activity.StartActivity(intent);
    }

    public class FragmentManager : Java.Lang.Object
    {
        internal readonly Activity activity;
        internal readonly List<Fragment> added = new List<Fragment>();
        internal FragmentManager(Activity activity) { this.activity = activity; }
        public FragmentTransaction BeginTransaction() => new FragmentTransaction(this);

        internal void Add(int containerId, Fragment f)
        {
            var container = containerId == 0 ? null : activity.FindViewById(containerId) as ViewGroup
                ?? throw new ArgumentException($"java.lang.IllegalArgumentException: No view found for id 0x{containerId:x} ({Res.Name(containerId)}) for fragment {f.GetType().Name}");
            f.Activity = activity; f.containerId = containerId;
            added.Add(f);
            f.OnCreate(null);
            if (f is DialogFragment d) d.CreateDialog();
            var view = f.OnCreateView(new LayoutInflater(activity), container, null);
            f.View = view;
            if (view != null)
            {
                if (f is DialogFragment df) df.dialog?.SetContentView(view);
                else if (container != null) { view.fragmentRoot = true; container.AddView(view); }
            }
            if (f is DialogFragment shown) shown.dialog?.Show();
        }

        internal void Remove(Fragment f)
        {
            if (!added.Remove(f)) return;
            f.View?.RemoveFromParent();
            f.View = null;
        }
    }

    public class FragmentTransaction : Java.Lang.Object
    {
        readonly FragmentManager manager;
        readonly List<Action> steps = new List<Action>();
        internal FragmentTransaction(FragmentManager manager) { this.manager = manager; }

        public FragmentTransaction Replace(int containerViewId, Fragment fragment)
        {
            steps.Add(() =>
            {
                foreach (var old in manager.added.Where(f => f.containerId == containerViewId && !(f is DialogFragment)).ToList()) manager.Remove(old);
                manager.Add(containerViewId, fragment);
            });
            return this;
        }
        /// <summary>
        /// The tag is ignored in this stub, unlike Android, which records it so the fragment can
        /// later be found by tag.
        /// </summary>
        public FragmentTransaction Add(Fragment fragment, string tag) { steps.Add(() => manager.Add(0, fragment)); return this; }

        // Runs on the main thread after the current callback, as on Android.
        public int Commit()
        {
            Looper.Main.Post(() => { if (manager.activity.state != Activity.State.Destroyed) foreach (var s in steps) s(); });
            // Always returns 0 in this stub, unlike Android, which returns a negative number
            // unless the transaction was added to the back stack.
            return 0;
        }
    }

    public class Dialog : Java.Lang.Object, IDialogInterface
    {
        internal Activity Owner;
        internal bool hidden = true;
        internal string title;
        internal View content;
        internal DialogFragment fragment;
        internal bool cancelable = true;
        public Context Context { get; }

        public Dialog(Context context) { Context = context; }

        public event EventHandler DismissEvent;
        public event EventHandler CancelEvent;
        public View ContentView => content;

        public virtual void SetTitle(string text) => title = text;
        public void SetContentView(View view) => content = view;
        /// <summary>
        /// Does nothing in this stub, unlike Android, where a touch outside the dialog then cancels
        /// it.
        /// </summary>
        public void SetCanceledOnTouchOutside(bool cancel) { }

        public virtual void Show()
        {
            Owner = Context as Activity ?? Platform.Top;
            hidden = false;
            Platform.Dialogs.Remove(this);
            Platform.Dialogs.Add(this);
        }

        public void Hide() => hidden = true;

        public virtual void Dismiss()
        {
            if (!Platform.Dialogs.Remove(this)) return;
            hidden = true;
            DismissEvent?.Invoke(this, EventArgs.Empty);
            fragment?.Dismissed(this);
        }

        public void Cancel()
        {
            CancelEvent?.Invoke(this, EventArgs.Empty);
            Dismiss();
        }

        // The buttons the phone can press (text, action).
        internal virtual IEnumerable<(string Text, Action Press)> Buttons => Enumerable.Empty<(string, Action)>();
        internal virtual string Message => null;
    }

    public class AlertDialog : Dialog
    {
        internal string message;
        internal readonly List<(string Text, int Which, EventHandler<DialogClickEventArgs> Handler)> buttons = new List<(string, int, EventHandler<DialogClickEventArgs>)>();

        public AlertDialog(Context context) : base(context) { }
        public void SetMessage(string text) => message = text;
        public void SetButton(int which, string text, EventHandler<DialogClickEventArgs> handler)
        {
            buttons.RemoveAll(b => b.Which == which);
            buttons.Add((text, which, handler));
        }
        internal override string Message => message;
        internal override IEnumerable<(string Text, Action Press)> Buttons =>
            buttons.OrderBy(b => b.Which == -1 ? 2 : b.Which == -2 ? 1 : 0)
                   .Select(b => (b.Text, (Action)(() => { b.Handler?.Invoke(this, new DialogClickEventArgs()); Dismiss(); })));

        public class Builder : Java.Lang.Object
        {
            readonly AlertDialog dialog;
            public Builder(Context context) { dialog = new AlertDialog(context); }
            /// <summary>
            /// The theme is ignored in this stub, unlike Android, which styles the dialog with it.
            /// </summary>
            public Builder(Context context, int themeResId) : this(context) { }
            public Builder SetTitle(string title) { dialog.title = title; return this; }
            public Builder SetMessage(string message) { dialog.message = message; return this; }
            public Builder SetPositiveButton(string text, EventHandler<DialogClickEventArgs> handler) { dialog.SetButton(-1, text, handler); return this; }
            public Builder SetNegativeButton(string text, EventHandler<DialogClickEventArgs> handler) { dialog.SetButton(-2, text, handler); return this; }
            public AlertDialog Create() => dialog;
        }
    }

    public class ProgressDialog : AlertDialog
    {
        public ProgressDialog(Context context) : base(context) { }
    }

    public class DatePickerDialog : AlertDialog
    {
        public interface IOnDateSetListener
        {
            void OnDateSet(DatePicker view, int year, int month, int dayOfMonth);
        }

        public class DateSetEventArgs : EventArgs
        {
            public DateSetEventArgs(int year, int monthOfYear, int dayOfMonth)
            {
                Year = year; MonthOfYear = monthOfYear; DayOfMonth = dayOfMonth;
            }
            public int Year { get; }
            public int MonthOfYear { get; }
            public int DayOfMonth { get; }
            public DateTime Date => new DateTime(Year, MonthOfYear + 1, DayOfMonth);
        }

        readonly IOnDateSetListener listener;
        public DatePicker DatePicker { get; }
        public event EventHandler<DateSetEventArgs> DateSet;

        public DatePickerDialog(Context context, IOnDateSetListener listener, int year, int month, int dayOfMonth) : base(context)
        {
            this.listener = listener;
            DatePicker = new DatePicker(context);
            DatePicker.UpdateDate(year, month, dayOfMonth);
            SetButton(-1, "OK", (s, e) => Set(DatePicker.Year, DatePicker.Month, DatePicker.DayOfMonth));
            SetButton(-2, "Cancel", null);
        }

        public DatePickerDialog(Context context, EventHandler<DateSetEventArgs> callBack, int year, int monthOfYear, int dayOfMonth)
            : this(context, (IOnDateSetListener)null, year, monthOfYear, dayOfMonth)
        {
            DateSet += callBack;
        }

        void Set(int year, int month, int day)
        {
            listener?.OnDateSet(DatePicker, year, month, day);
            DateSet?.Invoke(this, new DateSetEventArgs(year, month, day));
        }

        // The `date` command: the user picks a day and presses OK.
        internal void Answer(DateTime date)
        {
            DatePicker.UpdateDate(date.Year, date.Month - 1, date.Day);
            Set(date.Year, date.Month - 1, date.Day);
            Dismiss();
        }
    }

    public class DialogFragment : Fragment
    {
        internal Dialog dialog;
        public Dialog Dialog => dialog;
        public bool Cancelable { get; set; } = true;

        public virtual Dialog OnCreateDialog(Bundle savedInstanceState) => new Dialog(Activity);
        public virtual void OnDismiss(IDialogInterface dialog) { }

        internal void CreateDialog()
        {
            dialog = OnCreateDialog(null);
            if (dialog != null) { dialog.fragment = this; dialog.cancelable = Cancelable; }
        }

        public void Show(FragmentManager manager, string tag) => manager.BeginTransaction().Add(this, tag).Commit();
        public int Show(FragmentTransaction transaction, string tag) => transaction.Add(this, tag).Commit();

        public void Dismiss() => dialog?.Dismiss();

        internal void Dismissed(Dialog d)
        {
            OnDismiss(d);
            FragmentManager?.Remove(this);
        }
    }
}
