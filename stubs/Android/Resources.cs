// Stand-in part: the app's resources. Finds the app's generated Resource class (named by its
// [assembly: ResourceDesigner]) to map ids to names, reads the layout, menu and values XML the app
// embeds as `Resources/<dir>/<file>.xml`, and builds views from layout XML by their tag names.
// Also the platform's own resources (Android.Resource) that the app names.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using Android.Content;
using Android.Views;
using Android.Widget;
using Java.Interop;

namespace Android
{
    public static class Resource
    {
        public static class Layout
        {
            public const int SimpleListItem1 = 0x01090003, SimpleSpinnerItem = 0x01090008, SimpleSpinnerDropDownItem = 0x01090009;
        }
        public static class Id
        {
            public const int Text1 = 0x01020014;
        }
    }
}

namespace AndroidStub
{
    public static class Res
    {
        static readonly XNamespace A = "http://schemas.android.com/apk/res/android";
        static Assembly app;
        static readonly Dictionary<string, Dictionary<string, int>> byName = new Dictionary<string, Dictionary<string, int>>();
        static readonly Dictionary<int, string> names = new Dictionary<int, string>();
        static Dictionary<string, string> strings;
        static Dictionary<string, Type> viewTypes;

        public static void Load(Assembly assembly)
        {
            app = assembly;
            byName.Clear(); names.Clear(); strings = null;
            var designer = assembly.GetCustomAttribute<Android.Runtime.ResourceDesignerAttribute>();
            var type = designer == null ? null : assembly.GetType(designer.FullName);
            if (type == null) throw new InvalidOperationException("the app has no [assembly: ResourceDesigner] naming its Resource class");
            foreach (var kind in type.GetNestedTypes())
            {
                var map = byName[kind.Name] = new Dictionary<string, int>();
                foreach (var f in kind.GetFields(BindingFlags.Public | BindingFlags.Static))
                    if (f.FieldType == typeof(int))
                    {
                        int v = (int)f.GetValue(null);
                        map[f.Name] = v;
                        names.TryAdd(v, f.Name);
                    }
            }
            names[Android.Resource.Id.Text1] = "text1";
        }

        // The name of a resource id (e.g. an id's or a layout's), or null.
        public static string Name(int id) => id == 0 || id == -1 ? null : names.TryGetValue(id, out var n) ? n : null;

        public static int Id(string kind, string name) =>
            byName.TryGetValue(kind, out var map) && map.TryGetValue(name, out var v) ? v : 0;

        static XElement Xml(string dir, int id)
        {
            var name = Name(id) ?? throw new InvalidOperationException($"no {dir} resource has the id 0x{id:x8}");
            var wanted = $"Resources/{dir}/{name}.xml";
            var found = app.GetManifestResourceNames().FirstOrDefault(n => n == wanted)
                ?? app.GetManifestResourceNames().FirstOrDefault(n => string.Equals(n, wanted, StringComparison.OrdinalIgnoreCase))
                ?? throw new FileNotFoundException($"the app has no {wanted}");
            using var stream = app.GetManifestResourceStream(found);
            return XDocument.Load(stream).Root;
        }

        // @string/name from values/strings.xml; any other text as it is.
        public static string Text(string value)
        {
            if (value == null || !value.StartsWith("@string/")) return value?.Replace("\\n", "\n").Replace("\\'", "'");
            if (strings == null)
            {
                strings = new Dictionary<string, string>();
                foreach (var n in app.GetManifestResourceNames().Where(n => n.StartsWith("Resources/values/")))
                    using (var s = app.GetManifestResourceStream(n))
                        foreach (var e in XDocument.Load(s).Root.Elements("string"))
                            strings[(string)e.Attribute("name")] = e.Value;
            }
            return strings.TryGetValue(value.Substring(8), out var text) ? Text(text) : value;
        }

        public static string AppLabel => app == null ? "" : Text("@string/app_name") is var s && s != "@string/app_name" ? s : app.GetName().Name;

        static int IdOf(string value)
        {
            if (value == null) return View.NoId;
            // Of the platform's ids only text1 is known here, and any other @android:id gives
            // NoId, while Android resolves each one to its own framework id.
            if (value.StartsWith("@android:id/")) return value == "@android:id/text1" ? Android.Resource.Id.Text1 : View.NoId;
            int slash = value.IndexOf('/');
            var id = Id("Id", value.Substring(slash + 1));
            return id == 0 ? View.NoId : id;
        }

        // LayoutInflater.Inflate: the view tree of a layout.
        public static View Inflate(Context context, int layout, ViewGroup root, bool attach)
        {
            View view;
            // The three platform list layouts become a bare TextView with id text1 and none of the
            // styling that Android's own layout files give it.
            if (layout == Android.Resource.Layout.SimpleListItem1 || layout == Android.Resource.Layout.SimpleSpinnerItem
                || layout == Android.Resource.Layout.SimpleSpinnerDropDownItem)
                view = new TextView(context) { Id = Android.Resource.Id.Text1 };
            else
            {
                var xml = Xml("layout", layout);
                // A merge layout here builds its children into root whatever root and attach are,
                // and returns root, which is null if none was given; Android throws an
                // InflateException unless root is non-null and attach is true.
                if (xml.Name.LocalName == "merge")
                {
                    foreach (var child in xml.Elements()) Build(context, child, root);
                    return root;
                }
                view = Build(context, xml, null);
            }
            if (root != null && attach) { root.AddView(view); return root; }
            return view;
        }

        static Type ViewType(string tag)
        {
            if (viewTypes == null)
            {
                viewTypes = new Dictionary<string, Type>();
                foreach (var t in typeof(View).Assembly.GetTypes().Where(t => typeof(View).IsAssignableFrom(t) && t.IsPublic && !t.IsAbstract))
                    viewTypes.TryAdd(t.Name, t);
            }
            var custom = app.GetType(tag);
            if (custom != null && typeof(View).IsAssignableFrom(custom)) return custom;
            var name = tag.Substring(tag.LastIndexOf('.') + 1);
            if (name.StartsWith("AppCompat")) name = name.Substring(9);
            if (viewTypes.TryGetValue(name, out var type)) return type;
            foreach (var kind in new[] { "EditText", "TextView", "Button", "CheckBox", "RadioButton", "ImageView", "Spinner" })
                if (name.EndsWith(kind)) return viewTypes[kind];
            return null;
        }

        static View Build(Context context, XElement e, ViewGroup parent)
        {
            if (e.Name.LocalName == "include")
            {
                var layout = Id("Layout", ((string)e.Attribute("layout")).Substring(8));
                var included = Inflate(context, layout, null, false);
                var incId = (string)e.Attribute(A + "id");
                if (incId != null) included.Id = IdOf(incId);
                parent?.AddView(included);
                return included;
            }
            // A tag that names no known view becomes a plain ViewGroup, or a View if it has no
            // children, where Android fails the inflation with an InflateException.
            var type = ViewType(e.Name.LocalName) ?? (e.HasElements ? typeof(ViewGroup) : typeof(View));
            var view = (View)Activator.CreateInstance(type, context);
            view.Id = IdOf((string)e.Attribute(A + "id"));
            string Attr(string name) => (string)e.Attribute(A + name);
            // Only id, text, hint, a password inputType, checked, enabled, visibility and onClick
            // are read here; sizes, margins, gravity and every other attribute are ignored, unlike
            // Android.
            if (view is TextView text)
            {
                if (Attr("text") != null) text.Text = Text(Attr("text"));
                if (Attr("hint") != null) text.Hint = Text(Attr("hint"));
                if (Attr("inputType") is string input && input.Contains("assword"))
                    text.InputType = Android.Text.InputTypes.ClassText | Android.Text.InputTypes.TextVariationPassword;
            }
            if (view is CompoundButton button && Attr("checked") == "true") button.Checked = true;
            if (Attr("enabled") == "false") view.Enabled = false;
            switch (Attr("visibility"))
            {
                case "gone": view.Visibility = ViewStates.Gone; break;
                case "invisible": view.Visibility = ViewStates.Invisible; break;
            }
            if (Attr("onClick") is string method) view.Click += (s, a) => CallExport(context, method, view);
            parent?.AddView(view);
            if (view is ViewGroup group)
                foreach (var child in e.Elements().Where(c => c.Name.LocalName != "requestFocus")) Build(context, child, group);
            return view;
        }

        static void CallExport(Context context, string name, View view)
        {
            var methods = context.GetType().GetMethods(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
            var m = methods.FirstOrDefault(x => x.GetCustomAttribute<ExportAttribute>()?.Name == name)
                ?? methods.FirstOrDefault(x => x.Name == name && x.GetParameters().Length == 1)
                ?? throw new InvalidOperationException($"Could not find method {name}(View) in {context.GetType().Name} for android:onClick");
            try { m.Invoke(context, new object[] { view }); }
            catch (TargetInvocationException t) { System.Runtime.ExceptionServices.ExceptionDispatchInfo.Throw(t.InnerException); }
        }

        // A menu resource's items (groups flattened, a sub-menu's items after their parent).
        public static void InflateMenu(int menu, IMenu into)
        {
            void Add(XElement m)
            {
                foreach (var e in m.Elements())
                {
                    if (e.Name.LocalName == "group") { Add(e); continue; }
                    if (e.Name.LocalName != "item") continue;
                    // Menus here drop group ids, order and checkable state, and a sub-menu's items
                    // join the same flat menu, where Android's MenuInflater puts them in a SubMenu
                    // of their item.
                    into.Add(0, IdOf((string)e.Attribute(A + "id")), 0, Text((string)e.Attribute(A + "title")));
                    foreach (var sub in e.Elements("menu")) Add(sub);
                }
            }
            Add(Xml("menu", menu));
        }
    }
}
