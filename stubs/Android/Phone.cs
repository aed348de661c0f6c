// Stand-in part: the phone itself, the driver that the console (stubs/Phone) and the tests use.
// It installs the app (its assembly), starts the launcher activity, runs one user command at a time
// on the main thread, waits until the app is idle and shows the screen as text.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using Android.App;
using Android.Content;
using Android.Views;
using Android.Widget;
using AndroidX.RecyclerView.Widget;
using Google.Android.Material.Navigation;

namespace AndroidStub
{
    public sealed class Phone : IDisposable
    {
        public static readonly TimeSpan IdleTimeout = TimeSpan.FromSeconds(30);
        readonly Type launcher;
        readonly CultureInfo culture;
        readonly List<Exception> crashes = new List<Exception>();
        Looper looper;

        // Installs the app and starts its launcher activity; returns once the app is idle (or at once, with wait false:
        // the launcher's first screen, e.g. a splash, is then on the phone).
        public Phone(Assembly app, bool wait = true)
        {
            Res.Load(app);
            launcher = app.GetTypes().FirstOrDefault(t => t.GetCustomAttribute<ActivityAttribute>()?.MainLauncher == true)
                ?? throw new InvalidOperationException("the app has no [Activity(MainLauncher = true)]");
            lock (Device.Events) Device.Events.Clear();
            Device.Location = null;
            Platform.Preferences = new Dictionary<string, Dictionary<string, object>>();
            culture = (CultureInfo)CultureInfo.GetCultureInfo("en-IN").Clone();
            culture.DateTimeFormat.ShortDatePattern = "dd/MM/yyyy";
            StartApp(wait);
        }

        // A new process for the app: a new main thread, the launcher activity.
        void StartApp(bool wait)
        {
            Platform.Stack.Clear();
            Platform.Dialogs.Clear();
            Looper.Main = looper = new Looper(culture);
            looper.Crashed += e => { lock (crashes) crashes.Add(e); };
            looper.Invoke(() => Platform.Launch(new Intent(Application.Context, launcher) { Action = "android.intent.action.MAIN" }));
            if (wait) WaitUntilIdle();
        }

        // The app's process ends: nothing more of it runs (no callbacks, as when Android kills it).
        void Kill()
        {
            looper.Dispose();
            Device.ForgetCamera();
            Platform.Stack.Clear();
            Platform.Dialogs.Clear();
        }

        // The activity on top.
        public Activity Top => looper.Invoke(() => Platform.Top);
        // Exceptions that escaped the app's callbacks (the phone shows each as a "crash:" line).
        public IReadOnlyList<Exception> Crashes { get { lock (crashes) return crashes.ToList(); } }
        // The stored preference files of the app (file name -> key -> value); kept across `restart`.
        public IReadOnlyDictionary<string, Dictionary<string, object>> Preferences => Platform.Preferences;

        public void WaitUntilIdle()
        {
            if (!looper.WaitUntilIdle(IdleTimeout))
                throw new TimeoutException($"the phone was still busy after {IdleTimeout.TotalSeconds:0} s ({looper.State}); top: {Top?.GetType().Name}");
        }

        // Runs one command line and returns the screen (preceded by an "error:" line when the command could not apply).
        public string Run(string command)
        {
            command = (command ?? "").Trim();
            var space = command.IndexOf(' ');
            var verb = space < 0 ? command : command.Substring(0, space);
            var rest = space < 0 ? "" : command.Substring(space + 1).Trim();
            string error = null;
            switch (verb.ToLowerInvariant())
            {
                case "": case "screen": break;
                case "type": case "tap": case "pick": case "menu": case "date": case "button": case "back":
                    error = looper.Invoke(() => Act(verb.ToLowerInvariant(), rest));
                    break;
                case "scan":
                    int waiting = Device.WaitingForUser;
                    if (!Device.Scan(rest)) { error = "nothing is waiting for the camera"; break; }
                    for (int i = 0; i < 200 && Device.WaitingForUser >= waiting; i++) Thread.Sleep(5);
                    break;
                case "location":
                    var parts = rest.Split(' ', StringSplitOptions.RemoveEmptyEntries);
                    if (parts.Length == 2 && double.TryParse(parts[0], NumberStyles.Float, CultureInfo.InvariantCulture, out var lat)
                        && double.TryParse(parts[1], NumberStyles.Float, CultureInfo.InvariantCulture, out var lon))
                        Device.Location = new[] { lat, lon };
                    else error = "usage: location LAT LON";
                    break;
                case "wait":
                    if (double.TryParse(rest, NumberStyles.Float, CultureInfo.InvariantCulture, out var seconds) && seconds >= 0)
                        Thread.Sleep(TimeSpan.FromSeconds(seconds));
                    else error = "usage: wait SECONDS";
                    break;
                case "restart":
                    Kill();
                    StartApp(true);
                    break;
                case "quit":
                    Kill();
                    return "(no activity: the app is closed)\n";
                default:
                    error = $"unknown command {verb} (commands: screen, type, tap, pick, menu, date, button, back, scan, location, wait, restart, quit)";
                    break;
            }
            WaitUntilIdle();
            var screen = Screen();
            return error == null ? screen : "error: " + error + "\n" + screen;
        }

        // The screen as text; the events shown are cleared.
        public string Screen() => looper.Invoke(() => AndroidStub.Screen.Render());

        public void Dispose() => Kill();

        // Commands that act on the screen; they run on the main thread. Returns an error or null.
        static string Act(string verb, string rest)
        {
            var top = Platform.Top;
            if (top == null && verb != "back") return "the app is not running";
            var dialog = Platform.OpenDialogs.LastOrDefault();
            switch (verb)
            {
                case "back":
                    if (dialog != null) { if (dialog.cancelable) dialog.Cancel(); return null; }
                    if (top == null) return "the app is not running";
                    var open = Find(top.ContentView).OfType<AndroidX.DrawerLayout.Widget.DrawerLayout>().FirstOrDefault(d => d.Open);
                    if (open != null) open.CloseDrawers(); else top.OnBackPressed();
                    return null;
                case "date":
                    if (!DateTime.TryParseExact(rest, "yyyy-MM-dd", CultureInfo.InvariantCulture, DateTimeStyles.None, out var date)) return "usage: date YYYY-MM-DD";
                    var picker = Platform.OpenDialogs.OfType<DatePickerDialog>().LastOrDefault();
                    if (picker == null) return "no date picker is open";
                    picker.Answer(date);
                    return null;
                case "button":
                    foreach (var d in Platform.OpenDialogs.Reverse())
                        foreach (var b in d.Buttons)
                            if (string.Equals(b.Text, rest, StringComparison.OrdinalIgnoreCase)) { b.Press(); return null; }
                    return dialog == null ? "no dialog is open" : $"the dialog has no button \"{rest}\"";
                case "menu" when rest == "":
                    var drawer = Find(top.ContentView).OfType<AndroidX.DrawerLayout.Widget.DrawerLayout>().FirstOrDefault();
                    if (drawer == null) return "this screen has no drawer";
                    drawer.OpenDrawer(3);
                    return null;
                case "menu":
                    var item = Find(top.ContentView).OfType<NavigationView>()
                        .SelectMany(n => Enumerable.Range(0, n.Menu.Size()).Select(i => (n, i: n.Menu.GetItem(i))))
                        .FirstOrDefault(x => Res.Name(x.i.ItemId) == rest);
                    if (item.n == null) return $"no drawer item {rest}";
                    item.n.Select(item.i);
                    return null;
            }
            string name = rest, arg = "";
            if (verb == "type" || verb == "pick")
            {
                var sp = rest.IndexOf(' ');
                name = sp < 0 ? rest : rest.Substring(0, sp);
                arg = sp < 0 ? "" : rest.Substring(sp + 1);
            }
            var (view, row, list, problem) = Resolve(name);
            if (problem != null) return problem;
            switch (verb)
            {
                case "type":
                    if (!(view is EditText text)) return $"{name} is a {view.GetType().Name}, not a text field";
                    if (!view.Enabled) return $"{name} is disabled";
                    text.Text = arg;
                    return null;
                case "pick":
                    if (!(view is Spinner spinner)) return $"{name} is a {view.GetType().Name}, not a spinner";
                    if (!view.Enabled) return $"{name} is disabled";
                    int n = spinner.Count, index = Enumerable.Range(0, n).FirstOrDefault(i => spinner.ItemText(i) == arg, -1);
                    if (index < 0) index = Enumerable.Range(0, n).FirstOrDefault(i => string.Equals(spinner.ItemText(i)?.Trim(), arg.Trim(), StringComparison.OrdinalIgnoreCase), -1);
                    if (index < 0 && int.TryParse(arg, out var k) && k >= 0 && k < n) index = k;
                    if (index < 0) return $"{name} has no item \"{arg}\"";
                    spinner.Pick(index);
                    return null;
                default: // tap
                    if (!view.Enabled) return $"{name} is disabled";
                    return Tap(view, row, list) ? null : $"{name} does not respond to a tap";
            }
        }

        // A touch goes to the innermost clickable view under the finger; in a list row with none, the list gets an item click.
        // A view that fills its parent (its only child) lies under the finger too.
        static bool Tap(View view, int row, View list)
        {
            var inner = view;
            for (var v = view; v is ViewGroup g && !(v is AdapterView) && !(v is RecyclerView); )
            {
                var shown = AndroidStub.Screen.Children(g).Where(c => c.Visibility == ViewStates.Visible).ToList();
                if (shown.Count != 1) break;
                v = shown[0];
                if (Clickable(v)) inner = v;
            }
            if (inner != view && !Clickable(view)) view = inner;
            for (var v = view; v != null; v = v == list ? null : v.Parent as View)
            {
                if (v == list) break;
                if (!v.Enabled && Clickable(v)) return true;
                if (Clickable(v)) { v.PerformClick(); return true; }
                if (row >= 0 && v.Parent == list) break;
            }
            if (list is AdapterView adapterView && row >= 0) { adapterView.TapRow(row); return true; }
            return row >= 0;
        }

        static bool Clickable(View v) => v.HasClick || v.Clickable || v is Button || v is EditText || v is Spinner;

        // `id`, `list[n]` or `list[n]/id`: first in the open dialogs (topmost first), then in the top activity.
        static (View view, int row, View list, string problem) Resolve(string name)
        {
            var roots = Platform.OpenDialogs.Reverse().Select(d => d.ContentView).Append(Platform.Top?.ContentView).Where(r => r != null).ToList();
            string first = name, inner = null;
            var slash = name.IndexOf('/');
            if (slash >= 0) { first = name.Substring(0, slash); inner = name.Substring(slash + 1); }
            int row = -1;
            var bracket = first.IndexOf('[');
            if (bracket >= 0)
            {
                if (!first.EndsWith("]") || !int.TryParse(first.Substring(bracket + 1, first.Length - bracket - 2), out row)) return (null, -1, null, $"bad view name {name}");
                first = first.Substring(0, bracket);
            }
            var text = first.Trim('"');
            var view = roots.SelectMany(Find).FirstOrDefault(v => Res.Name(v.Id) == first)
                ?? roots.SelectMany(Find).FirstOrDefault(v => v is TextView t && t.Text == text);
            if (view == null) return (null, -1, null, $"no view {first} on the screen");
            if (row < 0) return inner == null ? (view, -1, null, null) : (null, -1, null, $"{first} is not a list");
            var rowView = view is AdapterView av ? av.Row(row) : view is RecyclerView rv ? rv.Row(row) : null;
            if (!(view is AdapterView || view is RecyclerView)) return (null, -1, null, $"{first} is not a list");
            if (rowView == null) return (null, -1, null, $"{first} has no row {row}");
            if (inner == null) return (rowView, row, view, null);
            var target = Find(rowView).FirstOrDefault(v => Res.Name(v.Id) == inner);
            return target == null ? (null, -1, null, $"row {row} of {first} has no view {inner}") : (target, row, view, null);
        }

        // The views the phone shows under a root, in order (depth first).
        internal static IEnumerable<View> Find(View root)
        {
            if (root == null || root.Visibility != ViewStates.Visible) yield break;
            yield return root;
            foreach (var child in AndroidStub.Screen.Children(root))
                foreach (var v in Find(child)) yield return v;
        }
    }

    // The screen as text: see README (Phone) for the format.
    public static class Screen
    {
        internal static IEnumerable<View> Children(View view) => view switch
        {
            ListView list => list.rows.Concat(list.footers),
            AdapterView list => list.rows,
            RecyclerView recycler => recycler.rows,
            Android.Webkit.WebView _ => Enumerable.Empty<View>(),
            ViewGroup group => group.ShownChildren,
            _ => Enumerable.Empty<View>()
        };

        public static string Render()
        {
            var sb = new StringBuilder();
            var top = Platform.Top;
            if (top == null) sb.Append("(no activity: the app is closed)\n");
            else
            {
                sb.Append(top.GetType().Name).Append(" \"").Append(top.Title).Append("\"\n");
                Tree(sb, top.ContentView, 1);
            }
            foreach (var d in Platform.OpenDialogs)
            {
                sb.Append("dialog ").Append(d.GetType().Name);
                if (!string.IsNullOrEmpty(d.title)) sb.Append(" \"").Append(d.title).Append('"');
                sb.Append('\n');
                if (!string.IsNullOrEmpty(d.Message)) sb.Append("  message \"").Append(d.Message).Append("\"\n");
                if (d is DatePickerDialog picker) sb.Append("  date ").Append(picker.DatePicker.DateTime.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture)).Append('\n');
                Tree(sb, d.ContentView, 1);
                foreach (var b in d.Buttons) sb.Append("  button \"").Append(b.Text).Append("\"\n");
            }
            lock (Device.Events)
            {
                foreach (var e in Device.Events) sb.Append(e).Append('\n');
                Device.Events.Clear();
            }
            return sb.ToString();
        }

        static void Tree(StringBuilder sb, View view, int depth)
        {
            if (view == null || view.Visibility != ViewStates.Visible) return;
            var line = Line(view);
            if (line != null) sb.Append(' ', depth * 2).Append(line).Append('\n');
            int inner = line != null ? depth + 1 : depth;
            if (view is AdapterView || view is RecyclerView)
            {
                if (view is Spinner) return;
                var rows = view is AdapterView a ? a.rows : ((RecyclerView)view).rows;
                for (int i = 0; i < rows.Count; i++)
                {
                    sb.Append(' ', inner * 2).Append('[').Append(i).Append("]\n");
                    Tree(sb, rows[i], inner + 1);
                }
                if (view is ListView lv) foreach (var f in lv.footers) Tree(sb, f, inner);
                return;
            }
            if (view is NavigationView nav && nav.Shown())
                for (int i = 0; i < nav.Menu.Size(); i++)
                {
                    var item = nav.Menu.GetItem(i);
                    sb.Append(' ', inner * 2).Append(Res.Name(item.ItemId) ?? "-").Append(" item \"").Append(item.TitleText).Append('"').Append(item.IsChecked ? " checked" : "").Append('\n');
                }
            foreach (var child in Children(view)) Tree(sb, child, inner);
        }

        // `id Type "text"` and what applies, or null for a view with neither id nor text (nor anything else to show).
        static string Line(View view)
        {
            var id = Res.Name(view.Id);
            var type = view.GetType().Namespace?.StartsWith("VallaVik") == true ? view.GetType().BaseType.Name : view.GetType().Name;
            var extra = new StringBuilder();
            string text = null;
            switch (view)
            {
                case TextView t:
                    text = t.Masked ? new string('*', t.Text.Length) : t.Text;
                    if (t is EditText && t.Text.Length == 0 && !string.IsNullOrEmpty(t.Hint)) extra.Append(" hint \"").Append(t.Hint).Append('"');
                    if (t is CompoundButton c) extra.Append(c.Checked ? " checked" : " unchecked");
                    break;
                case Spinner s:
                    text = s.SelectedItemPosition >= 0 ? s.ItemText(s.SelectedItemPosition) : null;
                    extra.Append(" (").Append(s.Count).Append(" items)");
                    if (s.Count > 0) extra.Append(" items ").Append(string.Join(" | ", Enumerable.Range(0, s.Count).Select(s.ItemText)));
                    break;
                case AdapterView l:
                    extra.Append(" (").Append(l.Count).Append(" rows)");
                    break;
                case RecyclerView r:
                    extra.Append(" (").Append(r.rows.Count).Append(" rows)");
                    break;
                case ImageView i when i.LoadedUrl != null:
                    extra.Append(" url ").Append(i.LoadedUrl);
                    break;
                case Android.Webkit.WebView w:
                    extra.Append(" url ").Append(w.Url ?? "(none)");
                    break;
                case NavigationView nav:
                    extra.Append(" (").Append(nav.Menu.Size()).Append(" items").Append(nav.Shown() ? ")" : ", drawer closed)");
                    break;
                case AndroidX.AppCompat.Widget.Toolbar tb when !string.IsNullOrEmpty(tb.Title):
                    text = tb.Title;
                    break;
            }
            if (!view.Enabled) extra.Append(" disabled");
            if (id == null && string.IsNullOrEmpty(text) && extra.Length == 0) return null;
            var sb = new StringBuilder(id ?? "-").Append(' ').Append(type);
            if (text != null && (text.Length > 0 || id != null)) sb.Append(" \"").Append(text.Replace("\n", "\\n")).Append('"');
            return sb.Append(extra).ToString();
        }

        // A navigation view shows its items when its drawer is open (or when it is in no drawer).
        internal static bool Shown(this NavigationView nav)
        {
            for (var p = nav.Parent as View; p != null; p = p.Parent as View)
                if (p is AndroidX.DrawerLayout.Widget.DrawerLayout d) return d.Open;
            return true;
        }

        // All the text a view shows (a spinner row built by the app's adapter).
        internal static string TextOf(View view) =>
            string.Join(" ", Phone.Find(view).OfType<TextView>().Select(t => t.Text).Where(t => !string.IsNullOrEmpty(t)));
    }
}
