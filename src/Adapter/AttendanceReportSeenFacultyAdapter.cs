/*
 * Shows a faculty attendance report as a table in a RecyclerView. The first list entry is drawn as
 * a highlighted header row, and later entries are body rows with alternating white and gray
 * backgrounds. Each row shows a student's name, code, total classes, classes present and
 * percentage. OnCreateViewHolder inflates a row and passes OnClick to the holder, whose item view
 * turns a tap into an OnClick call with the holder's position. OnClick then raises ItemClick with
 * the model at that position. Because the view type equals the position, every row gets its own
 * holder.
 */
using System.Collections.Generic;
using Android.Widget;
using Android.Views;
using System;
using Android.App;
using Android.Content;
using Android.Graphics;
using AndroidX.RecyclerView.Widget;
using VallaVik.Model;
using VallaVik.Activities;

namespace VallaVik.Adapter
{
    class AttendanceReportSeenFacultyAdapter : RecyclerView.Adapter
    {
        string[] items;
        List<StudentAttendanceListModel> reports;
        Activity _context;
        private List<StudentAttendanceListModel> _rowItems;
        private Context context;

        public event EventHandler<int> ItemClicks;
        public event EventHandler<StudentAttendanceListModel> ItemClick;

        public AttendanceReportSeenFacultyAdapter(Activity context, List<StudentAttendanceListModel> rowItems)
        {
            _context = context;
            this._rowItems = rowItems;
        }

        public override long GetItemId(int position)
        {
            return position;
        }


        /// <summary>
        /// Returning the position makes each row its own view type, so RecyclerView never binds a
        /// holder made for one position at another. This keeps the header backgrounds set at
        /// position 0 from reaching body rows, and it also means no holder is shared between
        /// positions.
        /// </summary>
        public override int GetItemViewType(int position)
        {
            return position;  
        }
        public override int ItemCount
        {
            get { return _rowItems.Count; }
        }
       
        /// <summary>
        /// Header cells get the highlighted table drawable, and body cells use the plain row
        /// drawable.
        /// </summary>
        void setHeader(View view)
        {

            view.SetBackgroundResource(Resource.Drawable.table_bg_row_highlight);
        }
        void setContent(View view)
        {

            view.SetBackgroundResource(Resource.Drawable.table_bg_row);
        }

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            AttendanceReportSeenFacultyAdapterViewHolder vh = holder as AttendanceReportSeenFacultyAdapterViewHolder;

            StudentAttendanceListModel report = _rowItems[position];
            // Position 0 is the header. Its five cells get the highlighted background and are
            // filled from the first list entry, and the method returns before the striping below
            // runs.
            if (position == 0)
            {
                setHeader(vh.txtstuname);
                setHeader(vh.txtstocode);
                setHeader(vh.txttotalclass);
                setHeader(vh.txtTotalPresent);
                setHeader(vh.txtTotalPercentage);
                vh.txtstuname.Text = report.StudentName;
                vh.txtstocode.Text = report.StudentCode;
                vh.txttotalclass.Text = report.TotalClass;
                vh.txtTotalPresent.Text = report.TotalPresent;
                vh.txtTotalPercentage.Text = report.TotalPercentage;

                return;
            }
            // Body rows alternate by parity, with the colour set on the row layout rather than on
            // the cells. For position 3, 3 % 2 is 1, so the row is white; for position 4 the
            // remainder is 0, so it is gray.
            if (position != 0 && position % 2 != 0)
            {
                vh.layoutSVAHeader.SetBackgroundColor(Android.Graphics.Color.White);
            }

            if (position != 0 && position % 2 == 0)
            {
                vh.layoutSVAHeader.SetBackgroundColor(Android.Graphics.Color.Gray);
            }

            vh.txtstuname.Text = report.StudentName;
            vh.txtstocode.Text = report.StudentCode;
            vh.txttotalclass.Text = report.TotalClass;
            vh.txtTotalPresent.Text = report.TotalPresent;
            vh.txtTotalPercentage.Text = report.TotalPercentage;
        }

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            // Inflating with the parent and false gives the row the RecyclerView's layout
            // parameters without attaching it, and RecyclerView attaches the row itself.
            return new AttendanceReportSeenFacultyAdapterViewHolder(LayoutInflater.From(parent.Context).Inflate(Resource.Layout.attendancereportsqftrow, parent, false), OnClick);
        }
        /// <summary>
        /// Subscribers receive the model for the tapped row, and that includes the header entry at
        /// position 0.
        /// </summary>
        void OnClick(AttendanceReportSeenFacultyAdapterViewHolder sender, int position) => ItemClick?.Invoke(this, _rowItems[position]);
    }

    public class AttendanceReportSeenFacultyAdapterViewHolder : RecyclerView.ViewHolder
    {
        View _itemView;
        /// <summary>
        /// Each of these properties calls FindViewById on every access, so each use during one bind
        /// searches the row again.
        /// </summary>
        public TextView txtstuname => _itemView.FindViewById<TextView>(Resource.Id.txtstuname);
        public TextView txtstocode => _itemView.FindViewById<TextView>(Resource.Id.txtstocode);
        public TextView txttotalclass => _itemView.FindViewById<TextView>(Resource.Id.txttotalclass);
        public TextView txtTotalPresent => _itemView.FindViewById<TextView>(Resource.Id.txtTotalPresent);
        public TextView txtTotalPercentage => _itemView.FindViewById<TextView>(Resource.Id.txtTotalPercentage);
        public LinearLayout layoutSVAHeader => _itemView.FindViewById<LinearLayout>(Resource.Id.layoutStuRightAttend);

        public AttendanceReportSeenFacultyAdapterViewHolder(View rowItemView, Action<AttendanceReportSeenFacultyAdapterViewHolder, int> listener) : base(rowItemView)
        {
            _itemView = rowItemView;
            // base.Position is read when the tap happens, not when the holder is made, so the
            // listener gets the row's position at that moment.
            _itemView.Click += (sender, e) => listener(this, base.Position);
        }
    }
}
