/*
 * Shows employees as rows with name, department and a circle-cropped photo loaded by Glide, and
 * opens SingleEmployeeActivity for the tapped employee. Each model's Photo path is appended to a
 * fixed server prefix. The same URL is used for display and is handed to the next screen.
 */
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Graphics;
using Android.Views;
using Android.Widget;
using VallaVik.Model;
using Android.App;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Provider;
using Android.Runtime;
using VallaVik.Activities;
using Android.Telephony;
using System.Net;
using Android.Views.InputMethods;
using Com.Bumptech.Glide;
using Com.Bumptech.Glide.Request;

namespace VallaVik.Adapter
{
    class SingleEmployeeProfileAdapter : BaseAdapter<EmployeeListModel>
    {
        Android.Content.Context context;
        List<EmployeeListModel> items;
        public SingleEmployeeProfileAdapter(Context context, List<EmployeeListModel> items)
        {
            this.context = context;
            this.items = items;
        }
        public override EmployeeListModel this[int position]
        {
            get { return items[position]; }
        }
        public override Java.Lang.Object GetItem(int position)
        {
            return position;
        }
        public override long GetItemId(int position)
        {
            return position;
        }
        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            View view = convertView;
            EmployeeListModel item = items[position];
            // Nothing here assigns a view's Tag, so each call inflates a new row from
            // row_progressbmp.
            var holder = view?.Tag as SingleEmployeeProfileAdapterViewHolder;
            if (holder == null)
            {
                holder = new SingleEmployeeProfileAdapterViewHolder();
                var inflater = context.GetSystemService(Context.LayoutInflaterService).JavaCast<LayoutInflater>();
                convertView = inflater.Inflate(Resource.Layout.row_progressbmp, null);
            }
            // The typed lookup expects gridlist in this layout to be a RelativeLayout, and a
            // different view type fails the cast.
            RelativeLayout gridlist = convertView.FindViewById<RelativeLayout>(Resource.Id.gridlist);
            ImageView img = convertView.FindViewById<ImageView>(Resource.Id.img);
            TextView fullname = convertView.FindViewById<TextView>(Resource.Id.fullname);
            fullname.Text = item.FullName;
            TextView dept = convertView.FindViewById<TextView>(Resource.Id.dept);
            dept.Text = item.DepartmentName;
            string picturepath = item.Photo;
            // Glide loads asynchronously and replaces any earlier request on the same ImageView,
            // so the row is returned before the image arrives. A null Photo yields just the
            // prefix.
            Glide.With(context).Load("https://erp.example/erp/Common/" + item.Photo).Apply(RequestOptions.CircleCropTransform()).Into(img);
            // The handler passes EmployeeId and the full photo URL, so the next screen can show
            // the photo without rebuilding the path.
            gridlist.Click += (object sender, EventArgs e) =>
            {
                Intent intent = new Intent(context, typeof(SingleEmployeeActivity));
                // NewTask lets the start succeed when context is not an activity.
                intent.AddFlags(ActivityFlags.NewTask);
                intent.PutExtra("EmployeeId", item.EmployeeId);
                intent.PutExtra("Photo", "https://erp.example/erp/Common/" + item.Photo);
                context.StartActivity(intent);
            };
            return convertView;
        }

        Bitmap GetImageBitmapFromUrl(string url)
        {
            Bitmap imageBitmap = null;

            using (WebClient webClient = new WebClient())
            {
                byte[] imageBytes = webClient.DownloadData(url);
                if (imageBytes != null && imageBytes.Length > 0)
                {
                    imageBitmap = BitmapFactory.DecodeByteArray(imageBytes, 0, imageBytes.Length);
                }
            }

            return imageBitmap;
        }

        public override int Count
        {
            get
            {
                return items.Count;
            }
        }



    }

    class SingleEmployeeProfileAdapterViewHolder : Java.Lang.Object
    {
    }
}
