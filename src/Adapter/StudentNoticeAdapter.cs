/*
 * Binds NoticeModel items to a list, and Count always returns zero, so a list using it shows no
 * rows and does not call GetView.
 */
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Runtime;
using Android.Telephony;
using Android.Views;
using Android.Widget;
using Com.Bumptech.Glide;
using Com.Bumptech.Glide.Request;
using VallaVik.Activities;
using VallaVik.Model;
using System;
using System.Collections.Generic;

namespace VallaVik.Adapter
{
    class StudentNoticeAdapter : BaseAdapter<NoticeModel>
    {
        Context context;
        List<NoticeModel> items;
        public StudentNoticeAdapter(Context context, List<NoticeModel> items)
        {
            this.context = context;
        }
        public override NoticeModel this[int position]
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
            var holder = view?.Tag as StudentNoticeAdapterViewHolder;
            if (holder == null)
            {
                holder = new StudentNoticeAdapterViewHolder();
                var inflater = context.GetSystemService(Context.LayoutInflaterService).JavaCast<LayoutInflater>();
                view.Tag = holder;
            }
            return view;
        }




        /// <summary>
        /// With zero rows the list never asks for a view, an item or an indexer entry.
        /// </summary>
        public override int Count
        {
            get
            {
                return 0;
            }
        }
    }

    class StudentNoticeAdapterViewHolder : Java.Lang.Object
    {
    }

}
