// Stand-in for the AndroidX and Google Material libraries the app binds to: AppCompatActivity and
// its toolbar, RecyclerView (rows from the app's adapter and view holders), DrawerLayout,
// NavigationView (its menu from the app's menu XML), FloatingActionButton, CollapsingToolbarLayout.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Views;
using Android.Widget;
using AndroidStub;

namespace AndroidX.AppCompat.App
{
    public class ActionBar : Java.Lang.Object
    {
        /// <summary>
        /// Does nothing in this stub, unlike AppCompat, where it shows the up arrow in the action
        /// bar.
        /// </summary>
        public void SetDisplayHomeAsUpEnabled(bool showHomeAsUp) { }
    }

    public class AppCompatActivity : Activity
    {
        public ActionBar SupportActionBar { get; private set; }
        /// <summary>
        /// The toolbar is ignored in this stub and a blank ActionBar is made, unlike AppCompat,
        /// which uses the given toolbar as the action bar.
        /// </summary>
        public void SetSupportActionBar(AndroidX.AppCompat.Widget.Toolbar toolbar) => SupportActionBar = new ActionBar();
    }

    public class ActionBarDrawerToggle : Java.Lang.Object, AndroidX.DrawerLayout.Widget.DrawerLayout.IDrawerListener
    {
        public ActionBarDrawerToggle(Activity activity, AndroidX.DrawerLayout.Widget.DrawerLayout drawerLayout, AndroidX.AppCompat.Widget.Toolbar toolbar, int openDrawerContentDescRes, int closeDrawerContentDescRes) { }
        /// <summary>
        /// Does nothing in this stub, unlike AppCompat, where it syncs the drawer indicator with
        /// the drawer's open or closed state.
        /// </summary>
        public void SyncState() { }
    }
}

namespace AndroidX.AppCompat.Widget
{
    public class Toolbar : ViewGroup
    {
        public Toolbar(Context context) : base(context) { }
        public string Title { get; set; }
    }
}

namespace AndroidX.DrawerLayout.Widget
{
    public class DrawerLayout : ViewGroup
    {
        public DrawerLayout(Context context) : base(context) { }
        public interface IDrawerListener { }
        public bool Open { get; private set; }
        /// <summary>
        /// The listener is dropped in this stub, unlike DrawerLayout, which calls it as the drawer
        /// slides, opens and closes.
        /// </summary>
        public void SetDrawerListener(IDrawerListener listener) { }
        public void OpenDrawer(int gravity) => Open = true;
        public void CloseDrawers() => Open = false;
    }
}

namespace AndroidX.RecyclerView.Widget
{
    public class RecyclerView : ViewGroup
    {
        public RecyclerView(Context context) : base(context) { }

        public abstract class LayoutManager : Java.Lang.Object { }

        public abstract class ViewHolder : Java.Lang.Object
        {
            protected ViewHolder(View itemView) { ItemView = itemView; }
            public View ItemView { get; }
            internal int position = -1;
            public int Position => position;
        }

        public abstract class Adapter : Java.Lang.Object
        {
            internal event Action Changed;
            public bool HasStableIds { get; set; }
            public abstract int ItemCount { get; }
            public virtual long GetItemId(int position) => -1;
            public virtual int GetItemViewType(int position) => 0;
            public abstract ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType);
            public abstract void OnBindViewHolder(ViewHolder holder, int position);
            public void NotifyDataSetChanged() => Changed?.Invoke();
        }

        Adapter adapter;
        bool layoutPosted;
        internal readonly List<View> rows = new List<View>();

        public Adapter GetAdapter() => adapter;
        public void SetAdapter(Adapter value)
        {
            if (adapter != null) adapter.Changed -= RequestLayout;
            adapter = value;
            if (adapter != null) adapter.Changed += RequestLayout;
            RequestLayout();
        }
        LayoutManager layout;
        public void SetLayoutManager(LayoutManager layoutManager) { layout = layoutManager; RequestLayout(); }

        // Rows are laid out on the next pass of the main loop, once there is an adapter and a layout manager.
        void RequestLayout()
        {
            if (layoutPosted) return;
            layoutPosted = true;
            Looper.Main.Post(Layout);
        }

        void Layout()
        {
            layoutPosted = false;
            foreach (var r in rows) r.Parent = null;
            rows.Clear();
            if (adapter == null || layout == null) return;
            // Each item gets a new holder and is bound again on every layout in this stub, unlike
            // RecyclerView, which recycles holders and binds only the rows on screen.
            for (int i = 0; i < adapter.ItemCount; i++)
            {
                var holder = adapter.OnCreateViewHolder(this, adapter.GetItemViewType(i));
                holder.position = i;
                adapter.OnBindViewHolder(holder, i);
                holder.ItemView.Parent = this;
                rows.Add(holder.ItemView);
            }
        }

        internal View Row(int position) => position >= 0 && position < rows.Count ? rows[position] : null;
        public override View FindViewById(int id) => base.FindViewById(id) ?? rows.Select(r => r.FindViewById(id)).FirstOrDefault(v => v != null);
    }

    public class LinearLayoutManager : RecyclerView.LayoutManager
    {
        public const int Vertical = 1;
        public LinearLayoutManager(Context context) { }
        public LinearLayoutManager(Context context, int orientation, bool reverseLayout) { }
    }
}

namespace AndroidX.Fragment.App { internal static class Placeholder { } }
namespace AndroidX.Core.App { internal static class Placeholder { } }
namespace AndroidX.Core.Content { internal static class Placeholder { } }

namespace Google.Android.Material.Navigation
{
    public class NavigationView : FrameLayout
    {
        public NavigationView(Context context) : base(context) { }
        readonly Menu menu = new Menu();
        public IMenu Menu => menu;
        public void InflateMenu(int resId) => Res.InflateMenu(resId, menu);

        public class NavigationItemSelectedEventArgs : EventArgs
        {
            public NavigationItemSelectedEventArgs(IMenuItem menuItem) { MenuItem = menuItem; }
            public IMenuItem MenuItem { get; }
        }

        public event EventHandler<NavigationItemSelectedEventArgs> NavigationItemSelected;

        // The `menu` command: the user taps a drawer item.
        internal bool Select(IMenuItem item)
        {
            NavigationItemSelected?.Invoke(this, new NavigationItemSelectedEventArgs(item));
            return NavigationItemSelected != null;
        }
    }
}

namespace Google.Android.Material.FloatingActionButton
{
    public class FloatingActionButton : ImageButton
    {
        public FloatingActionButton(Context context) : base(context) { }
    }
}

namespace Google.Android.Material.AppBar
{
    public class CollapsingToolbarLayout : FrameLayout
    {
        public CollapsingToolbarLayout(Context context) : base(context) { }
        public string Title { get; set; }
    }
}

namespace Google.Android.Material.BottomNavigation { internal static class Placeholder { } }
