/*
 * Shows employees in a RecyclerView with their name, department and photo, and opens
 * SingleEmployeeActivity for the tapped employee. OnBindViewHolder fills the row, starts an image
 * load and swaps the holder's RowClick handler on the Employeelist layout. Separately, the
 * holder's item view reports taps to OnClick, which raises ItemClick with the model at the tapped
 * position. GetImageBitmapFromUrl downloads and decodes an image on the calling thread.
 */
using System;
using System.Net;
using System.Collections.Generic;
using Android.Graphics;
using Android.Widget;
using Android.Content;
using Android.Views;
using AndroidX.RecyclerView.Widget;
using VallaVik.Model;
using Android.App;
using Com.Bumptech.Glide;

namespace VallaVik.Adapter
{
    class EmployeeListAdapter : RecyclerView.Adapter
    {
        private Context context;
        Activity _context;
        private List<EmployeeListModel> _rowItems;
        /// <summary>
        /// Raised from OnClick with the employee at the tapped position. It is separate from the
        /// activity that RowClick starts.
        /// </summary>
        public event EventHandler<EmployeeListModel> ItemClick;


        public override int ItemCount
        {
            get { return _rowItems.Count; }
        }

        public EmployeeListAdapter(Activity context, List<EmployeeListModel> rowItems)
        {
            _context = context;
            _rowItems = rowItems;
        }
        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            EmployeeListAdapterViewHolder vh = holder as EmployeeListAdapterViewHolder;
            EmployeeListModel currentRow = _rowItems[position];
            vh.tvName.Text = currentRow.FullName;
            vh.tvContent.Text = currentRow.DepartmentName;
            // Glide loads the photo off the UI thread, so binding does not wait for the network.
            Glide.With(_context).Load("https://college.example/erp/Common/" + currentRow.Photo).Into(vh.man);

            // The holder's handler for its earlier employee is removed first, so one tap starts
            // one activity, for this employee.
            vh.Employeelist.Click -= vh.RowClick;
            vh.RowClick = delegate 
            {
                var intent = new Intent(_context, typeof(Activities.SingleEmployeeActivity));
                intent.AddFlags(ActivityFlags.NewTask);
                // Only EmployeeId is passed, so the activity gets nothing else about the employee
                // from this intent.
                intent.PutExtra("EmployeeId", currentRow.EmployeeId);
                _context.StartActivity(intent);
            };
            vh.Employeelist.Click += vh.RowClick;


        }
        /// <summary>
        /// Blocks the calling thread until the whole download finishes. A null or empty body
        /// returns null, and BitmapFactory also returns null for bytes it cannot decode. The
        /// WebClient is disposed when the using block ends, including after a download exception,
        /// which propagates to the caller.
        /// </summary>
        private Bitmap GetImageBitmapFromUrl(string url)
        {
            Bitmap imageBitmap = null;

            using (WebClient webClient = new WebClient())
            {
                var imageBytes = webClient.DownloadData(url);
                if (imageBytes != null && imageBytes.Length > 0)
                {
                    imageBitmap = Android.Graphics.BitmapFactory.DecodeByteArray(imageBytes, 0, imageBytes.Length);
                }
            }
            return imageBitmap;
        }

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            return new EmployeeListAdapterViewHolder(LayoutInflater.From(parent.Context)
                       .Inflate(Resource.Layout.employeelistsingle, parent, false), OnClick);
        }
        void OnClick(EmployeeListAdapterViewHolder sender, int position) => ItemClick?.Invoke(this, _rowItems[position]);
    }
    class EmployeeListAdapterViewHolder : RecyclerView.ViewHolder
    {
        View _itemView;
        /// <summary>
        /// Kept on the holder so that the next bind can remove the handler it attached to
        /// Employeelist before adding a new one.
        /// </summary>
        public EventHandler RowClick;
        public TextView tvName => _itemView.FindViewById<TextView>(Resource.Id.txt_name);
        public TextView tvContent => _itemView.FindViewById<TextView>(Resource.Id.txtdep);
        public ImageView man => _itemView.FindViewById<ImageView>(Resource.Id.img_ic_employeehome);
        public RelativeLayout Employeelist => _itemView.FindViewById<RelativeLayout>(Resource.Id.Employeelist);

        public EmployeeListAdapterViewHolder(View rowItemView, Action<EmployeeListAdapterViewHolder, int> listener)
            : base(rowItemView)
        {
            _itemView = rowItemView;
            // Taps on the item view report base.Position, read at tap time, so OnClick indexes the
            // row's current position.
            _itemView.Click += (sender, e) => listener(this, base.Position);

        }

    }
}
