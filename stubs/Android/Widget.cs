// Stand-in for Android.Widget: text, buttons, check boxes, radio groups, images, layouts, lists and
// spinners fed by the app's adapters, the date picker and toasts. Lists lay out every row (as if
// scrolled through) on the main thread after their adapter is set, as Android does.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Views;
using AndroidStub;

namespace Android.Widget
{
    public enum ToastLength { Long = 1 }

    public class TextView : View
    {
        string text = "";
        public TextView(Context context) : base(context) { }

        public enum BufferType { Spannable = 1 }

        public virtual string Text
        {
            get => text;
            set
            {
                var old = text;
                text = value ?? "";
                if (old != text) TextChanged?.Invoke(this, new Android.Text.TextChangedEventArgs());
            }
        }
        public Java.Lang.ICharSequence TextFormatted { set => Text = value?.ToString(); }
        public string Hint { get; set; }
        public Android.Text.InputTypes InputType { get; set; }
        public Android.Graphics.Typeface Typeface { get; set; }
        public event EventHandler<Android.Text.TextChangedEventArgs> TextChanged;

        public void SetText(Java.Lang.ICharSequence value, BufferType type) => Text = value?.ToString();
        public void SetTextColor(Android.Graphics.Color color) { }

        // A password field hides its text on screen.
        internal bool Masked => ((int)InputType & 0xff0) == 0x80 || ((int)InputType & 0xff0) == 0xe0;
    }

    public class EditText : TextView
    {
        public EditText(Context context) : base(context) { }
        public void SetSelection(int index) { }
    }

    public class Button : TextView
    {
        // A real Button always has its (theme's) background drawable.
        public Button(Context context) : base(context) { Background = new Android.Graphics.Drawables.Drawable(); }
    }

    public class CompoundButton : Button
    {
        bool isChecked;
        public CompoundButton(Context context) : base(context) { }

        public class CheckedChangeEventArgs : EventArgs { }

        public event EventHandler<CheckedChangeEventArgs> CheckedChange;

        public virtual bool Checked
        {
            get => isChecked;
            set
            {
                if (isChecked == value) return;
                isChecked = value;
                if (value && Parent is RadioGroup group && this is RadioButton) group.Checked(this);
                CheckedChange?.Invoke(this, new CheckedChangeEventArgs());
            }
        }

        public virtual void Toggle() => Checked = !Checked;

        // Android toggles before it tells the click listeners.
        public override bool PerformClick()
        {
            Toggle();
            base.PerformClick();
            // Always true here; Android returns whether a click listener handled the tap.
            return true;
        }
    }

    public class CheckBox : CompoundButton
    {
        public CheckBox(Context context) : base(context) { }
    }

    public class RadioButton : CompoundButton
    {
        public RadioButton(Context context) : base(context) { }
        public override void Toggle() { if (!Checked) Checked = true; }
    }

    public class LinearLayout : ViewGroup
    {
        public LinearLayout(Context context) : base(context) { }
    }

    public class RelativeLayout : ViewGroup
    {
        public RelativeLayout(Context context) : base(context) { }
    }

    public class FrameLayout : ViewGroup
    {
        public FrameLayout(Context context) : base(context) { }
    }

    public class ScrollView : FrameLayout
    {
        public ScrollView(Context context) : base(context) { }
    }

    public class RadioGroup : LinearLayout
    {
        public RadioGroup(Context context) : base(context) { }

        public class CheckedChangeEventArgs : EventArgs { }

        public event EventHandler<CheckedChangeEventArgs> CheckedChange;

        IEnumerable<CompoundButton> Buttons => children.OfType<RadioButton>();

        internal void Checked(CompoundButton button)
        {
            foreach (var other in Buttons.Where(b => b != button)) other.Checked = false;
            CheckedChange?.Invoke(this, new CheckedChangeEventArgs());
        }
    }

    public class ImageView : View
    {
        public ImageView(Context context) : base(context) { }
        // The URL an image loader was asked to show here (Glide); the phone shows it.
        public string LoadedUrl { get; set; }
        /// <summary>
        /// The bitmap is dropped here; Android shows it.
        /// </summary>
        public void SetImageBitmap(Android.Graphics.Bitmap bm) { }
    }

    public class ImageButton : ImageView
    {
        public ImageButton(Context context) : base(context) { }
    }

    public class DatePicker : FrameLayout
    {
        public DatePicker(Context context) : base(context) { }
        /// <summary>
        /// The date starts as zeros here, so DateTime throws until UpdateDate is called; Android's
        /// DatePicker starts at today's date.
        /// </summary>
        public int Year { get; private set; }
        public int Month { get; private set; }
        public int DayOfMonth { get; private set; }
        public DateTime DateTime => new DateTime(Year, Month + 1, DayOfMonth);
        public void UpdateDate(int year, int month, int dayOfMonth) { Year = year; Month = month; DayOfMonth = dayOfMonth; }
    }

    public class Toast : Java.Lang.Object
    {
        readonly string text;
        Toast(string text) { this.text = text; }
        public static Toast MakeText(Context context, string text, ToastLength duration) => new Toast(text);
        /// <summary>
        /// Nothing appears: the text goes to Device.Record and the duration is dropped, where
        /// Android shows the text on screen for that time.
        /// </summary>
        public void Show() => Device.Record("toast: " + text);
    }

    // Adapters: the app's own row builders.
    public interface IAdapter
    {
        int Count { get; }
        Java.Lang.Object GetItem(int position);
        View GetView(int position, View convertView, ViewGroup parent);
    }
    public interface IListAdapter : IAdapter { }
    public interface ISpinnerAdapter : IAdapter
    {
        View GetDropDownView(int position, View convertView, ViewGroup parent);
    }

    public abstract class BaseAdapter : Java.Lang.Object, IListAdapter, ISpinnerAdapter
    {
        public abstract int Count { get; }
        public abstract Java.Lang.Object GetItem(int position);
        public abstract long GetItemId(int position);
        public abstract View GetView(int position, View convertView, ViewGroup parent);
        public virtual View GetDropDownView(int position, View convertView, ViewGroup parent) => GetView(position, convertView, parent);
    }

    public abstract class BaseAdapter<T> : BaseAdapter
    {
        public abstract T this[int position] { get; }
        public override Java.Lang.Object GetItem(int position) => this[position] is var item && item is Java.Lang.Object o ? o : new Java.Lang.Boxed(item);
    }

    public class ArrayAdapter : BaseAdapter
    {
        readonly Context context;
        readonly int resource;
        int dropDownResource;
        internal readonly List<object> items;

        public ArrayAdapter(Context context, int textViewResourceId, IList objects)
        {
            this.context = context;
            resource = dropDownResource = textViewResourceId;
            items = objects.Cast<object>().ToList();
        }

        public override int Count => items.Count;
        public override Java.Lang.Object GetItem(int position) => items[position] as Java.Lang.Object ?? new Java.Lang.Boxed(items[position]);
        public override long GetItemId(int position) => position;
        public void SetDropDownViewResource(int resource) => dropDownResource = resource;

        View Row(int layout, int position, ViewGroup parent)
        {
            var view = new LayoutInflater(context).Inflate(layout, parent, false);
            // A row whose root is not a TextView is searched for a text1 view and is left
            // untouched if it has none; Android's ArrayAdapter, given only a layout id, throws an
            // IllegalStateException for any row that is not itself a TextView.
            var text = view as TextView ?? view.FindViewById<TextView>(Android.Resource.Id.Text1);
            if (text != null) text.Text = items[position]?.ToString();
            return view;
        }
        public override View GetView(int position, View convertView, ViewGroup parent) => Row(resource, position, parent);
        public override View GetDropDownView(int position, View convertView, ViewGroup parent) => Row(dropDownResource, position, parent);
    }

    public class ArrayAdapter<T> : ArrayAdapter
    {
        public ArrayAdapter(Context context, int textViewResourceId, T[] objects) : base(context, textViewResourceId, objects) { }
        public int GetPosition(T item) => items.IndexOf(item);
    }

    // A view that shows its adapter's rows (ListView, Spinner).
    public abstract class AdapterView : ViewGroup
    {
        public const int InvalidPosition = -1;
        protected AdapterView(Context context) : base(context) { }

        public class ItemClickEventArgs : EventArgs
        {
            public ItemClickEventArgs(int position) { Position = position; }
            public int Position { get; }
        }

        public class ItemSelectedEventArgs : EventArgs
        {
            public ItemSelectedEventArgs(int position) { Position = position; }
            public int Position { get; }
        }

        public class NothingSelectedEventArgs : EventArgs { }

        public event EventHandler<ItemClickEventArgs> ItemClick;
        public event EventHandler<ItemSelectedEventArgs> ItemSelected;
        public event EventHandler<NothingSelectedEventArgs> NothingSelected;

        IAdapter adapter;
        internal readonly List<View> rows = new List<View>();
        bool layoutPosted;
        int selected = InvalidPosition, reported = InvalidPosition;

        internal IAdapter RawAdapter
        {
            get => adapter;
            set
            {
                adapter = value;
                reported = InvalidPosition;
                selected = adapter != null && adapter.Count > 0 ? 0 : InvalidPosition;
                RequestLayout();
            }
        }

        public int Count => adapter?.Count ?? 0;
        public Java.Lang.Object GetItemAtPosition(int position) => adapter?.GetItem(position);
        public int SelectedItemPosition => selected;

        public virtual void SetSelection(int position)
        {
            // Only a Spinner takes the position here; on a ListView the call does nothing, where
            // Android scrolls to that row.
            if (this is Spinner) { selected = position; RequestLayout(); }
        }

        // Android lays the rows out on the next pass of the main loop.
        internal void RequestLayout()
        {
            if (layoutPosted) return;
            layoutPosted = true;
            Looper.Main.Post(Layout);
        }

        internal void Layout()
        {
            layoutPosted = false;
            foreach (var r in rows) r.Parent = null;
            rows.Clear();
            int count = adapter?.Count ?? 0;
            if (this is Spinner)
            {
                if (selected >= count) selected = count - 1;
                if (selected < 0 && count > 0) selected = 0;
                if (selected >= 0) rows.Add(adapter.GetView(selected, null, this));
            }
            else for (int i = 0; i < count; i++) rows.Add(adapter.GetView(i, null, this));
            foreach (var r in rows) r.Parent = this;
            if (this is Spinner && selected != reported)
            {
                reported = selected;
                if (selected >= 0) ItemSelected?.Invoke(this, new ItemSelectedEventArgs(selected));
                else NothingSelected?.Invoke(this, new NothingSelectedEventArgs());
            }
        }

        internal View Row(int position) => position >= 0 && position < rows.Count ? rows[position] : null;

        // A tap on row n (Android gives the row to ItemClick when the row itself has no click handler).
        internal void TapRow(int position) => ItemClick?.Invoke(this, new ItemClickEventArgs(position));

        public override View FindViewById(int id) => base.FindViewById(id) ?? rows.Where(r => r != null).Select(r => r.FindViewById(id)).FirstOrDefault(v => v != null);
    }

    public class ListView : AdapterView
    {
        public ListView(Context context) : base(context) { }
        public IListAdapter Adapter { set => RawAdapter = value; }
        internal readonly List<View> footers = new List<View>();
        /// <summary>
        /// Footers stay out of the child list, so FindViewById does not reach views inside them,
        /// unlike Android, where a footer is a child of the list.
        /// </summary>
        public void AddFooterView(View v) { footers.Add(v); v.Parent = this; }
    }

    public class Spinner : AdapterView
    {
        public Spinner(Context context) : base(context) { }
        public ISpinnerAdapter Adapter { set => RawAdapter = value; }

        // The text of item n as the spinner's list shows it.
        internal string ItemText(int position)
        {
            var adapter = (ISpinnerAdapter)RawAdapter;
            if (adapter is ArrayAdapter array) return array.items[position]?.ToString();
            var view = adapter.GetDropDownView(position, null, this);
            return view is TextView t ? t.Text : AndroidStub.Screen.TextOf(view);
        }

        // The `pick` command: the user chooses item n from the open spinner.
        internal void Pick(int position)
        {
            SetSelection(position);
            Layout();
        }
    }
}
