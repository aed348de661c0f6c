// Stand-in for Android.Views: the view tree (View, ViewGroup), layout inflation (read from the
// app's layout XML by AndroidStub.Res), menus and the few view-level types the app names.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using AndroidStub;

namespace Android.Views
{
    public enum ViewStates { Visible = 0, Invisible = 4, Gone = 8 }

    public interface IViewParent { }

    public class View : Java.Lang.Object
    {
        public const int NoId = -1;
        internal bool fragmentRoot;
        bool enabled = true;

        public View(Context context) { Context = context; }

        public Context Context { get; }
        public int Id { get; set; } = NoId;
        public IViewParent Parent { get; internal set; }
        public ViewStates Visibility { get; set; }
        public virtual bool Enabled { get => enabled; set => enabled = value; }
        public bool Clickable { get; set; }
        public bool Focusable { get; set; }
        public bool FocusableInTouchMode { get; set; }
        public bool Selected { get; set; }
        public Java.Lang.Object Tag { get; set; }
        /// <summary>
        /// Always null here; Android returns a token once the view is attached to a window.
        /// </summary>
        public Android.OS.IBinder WindowToken => null;
        public Android.Graphics.Drawables.Drawable Background { get; set; }

        public event EventHandler Click;

        internal bool HasClick => Click != null;

        // A tap: what Android does when the user touches the view.
        public virtual bool PerformClick()
        {
            if (Click == null) return false;
            Click(this, EventArgs.Empty);
            return true;
        }

        public virtual View FindViewById(int id) => id != NoId && Id == id ? this : null;
        public T FindViewById<T>(int id) where T : View
        {
            var view = FindViewById(id);
            if (view == null || view is T t) return (T)view;
            throw new InvalidCastException($"view {Res.Name(id)} is a {view.GetType().Name}, not a {typeof(T).Name}");
        }

        /// <summary>
        /// These have no effect here: Background keeps its value, while Android replaces the
        /// background.
        /// </summary>
        public void SetBackgroundColor(Android.Graphics.Color color) { }
        public void SetBackgroundResource(int resid) { }
        public void StartAnimation(Android.Views.Animations.Animation animation) { }

        internal void RemoveFromParent() => (Parent as ViewGroup)?.RemoveView(this);
    }

    public class ViewGroup : View, IViewParent
    {
        internal readonly List<View> children = new List<View>();
        public ViewGroup(Context context) : base(context) { }

        public void AddView(View child) => AddView(child, -1);
        public void AddView(View child, int index)
        {
            // A child that already has a parent is moved here, whereas Android throws an
            // IllegalStateException.
            child.RemoveFromParent();
            if (index < 0 || index > children.Count) children.Add(child); else children.Insert(index, child);
            child.Parent = this;
        }
        public void RemoveView(View view) { if (children.Remove(view)) view.Parent = null; }
        public void ScheduleLayoutAnimation() { }

        public override View FindViewById(int id) => base.FindViewById(id) ?? children.Select(c => c.FindViewById(id)).FirstOrDefault(v => v != null);

        // What the phone shows of this group: a fragment's view covers what the layout put in its container.
        internal virtual IEnumerable<View> ShownChildren => children.Any(c => c.fragmentRoot) ? children.Where(c => c.fragmentRoot) : children;
    }

    public class LayoutInflater : Java.Lang.Object
    {
        readonly Context context;
        internal LayoutInflater(Context context) { this.context = context; }
        public static LayoutInflater From(Context context) => new LayoutInflater(context);
        public View Inflate(int resource, ViewGroup root) => Res.Inflate(context, resource, root, root != null);
        public View Inflate(int resource, ViewGroup root, bool attachToRoot) => Res.Inflate(context, resource, root, attachToRoot);
    }

    public class MotionEvent : Java.Lang.Object { }

    public interface IMenuItem
    {
        int ItemId { get; }
        string TitleText { get; }
        bool IsChecked { get; }
        IMenuItem SetChecked(bool isChecked);
    }

    public interface IMenu
    {
        int Size();
        IMenuItem GetItem(int index);
        IMenuItem Add(int groupId, int itemId, int order, string title);
    }

    sealed class MenuItem : Java.Lang.Object, IMenuItem
    {
        public int ItemId { get; set; }
        public string TitleText { get; set; }
        public bool IsChecked { get; private set; }
        public IMenuItem SetChecked(bool isChecked) { IsChecked = isChecked; return this; }
    }

    sealed class Menu : Java.Lang.Object, IMenu
    {
        internal readonly List<IMenuItem> items = new List<IMenuItem>();
        public int Size() => items.Count;
        public IMenuItem GetItem(int index) => items[index];
        public IMenuItem Add(int groupId, int itemId, int order, string title)
        {
            // The group id and order are dropped and items stay in insertion order; Android sorts
            // them by order.
            var item = new MenuItem { ItemId = itemId, TitleText = title };
            items.Add(item);
            return item;
        }
    }
}
