/*
 * Shows downloadable documents in a RecyclerView, each row with the document title in upper case
 * and a fixed prompt line. OnCreateViewHolder inflates a row and hands OnClick to the holder,
 * whose item view reports each tap with its current position. OnClick looks up the model at that
 * position and raises ItemClick, so what a tap does is left to ItemClick's subscribers.
 */
using System;
using Android.Views;
using VallaVik.Model;
using System.Collections.Generic;
using Android.App;
using Android.Widget;
using Android.Content;
using AndroidX.RecyclerView.Widget;
using VallaVik.Activities;

namespace VallaVik.Adapter
{
    class DownloadListAdapter : RecyclerView.Adapter
    {
        string[] items;
        Activity _context;
        private List<DownloadManagerModel> _rowItems;
        private Context context;
        public event EventHandler<int> ItemClicks;
        public event EventHandler<DownloadManagerModel> ItemClick;

        public DownloadListAdapter(Activity context, List<DownloadManagerModel> rowItems)
        {
            // With stable ids on, RecyclerView treats GetItemId as the identity of a row. Here the
            // id is the position, so the item at index 2 has id 2 whatever it holds.
            HasStableIds = true;
            _context = context;
            _rowItems = rowItems;
        }

        public override long GetItemId(int position)
        {
            return position;
        }
        /// <summary>
        /// Each position is its own view type, so a holder is created for each position and is not
        /// reused at another position.
        /// </summary>
        public override int GetItemViewType(int position)
        {
            return position;
        }
        public override int ItemCount
        {
            get { return _rowItems.Count; }
        }

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            return new DownloadListAdapterViewHolder(LayoutInflater.From(parent.Context)
                       .Inflate(Resource.Layout.download_manager_services, parent, false), OnClick);
        }
        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            DownloadListAdapterViewHolder vh = holder as DownloadListAdapterViewHolder;
            DownloadManagerModel download = _rowItems[position];
            // ToUpper uses the current culture's casing rules, and a null DownloadTitle throws at
            // ToString.
            vh.txttitel.Text = download.DownloadTitle.ToString().ToUpper();
            vh.txtsubtitle.Text = "Click To Print/Download PDF -->";

        }
        void OnClick(DownloadListAdapterViewHolder sender, int position) => ItemClick?.Invoke(this, _rowItems[position]);
    }
    public class DownloadListAdapterViewHolder : RecyclerView.ViewHolder
    {
        View _itemView;
        public LinearLayout layoutSVAHeader { get; set; }
        public TextView txttitel => _itemView.FindViewById<TextView>(Resource.Id.ServiceTitle);

        public TextView txtsubtitle => _itemView.FindViewById<TextView>(Resource.Id.ServiceSubTitle);

        public DownloadListAdapterViewHolder(View rowItemView, Action<DownloadListAdapterViewHolder, int> listener)
            : base(rowItemView)
        {
            _itemView = rowItemView;
            // This layout is looked up once here and kept, while the two text views are searched
            // again on every property access.
            layoutSVAHeader = _itemView.FindViewById<LinearLayout>(Resource.Id.layoutStuRightAttend);
            _itemView.Click += (sender, e) => listener(this, base.Position);
        }
    }
}
