/*
 * Shows one read-only row per ExamNameModel with UGExamName, MarksObtain, ExamPassingStatusName
 * and MarksheetHandoverOn, each printed with ToString and with no click handling.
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
    class StudentMarkSheetAdapter : BaseAdapter<ExamNameModel>
    {
        Context context;
        List<ExamNameModel> items;

        /// <summary>
        /// The list is stored by reference, and Count and the indexer read it directly, so they
        /// follow changes the caller makes to it.
        /// </summary>
        public StudentMarkSheetAdapter(Context context, List<ExamNameModel> items)
        {
            this.context = context;
            this.items = items;
        }
        public override ExamNameModel this[int position]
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
            ExamNameModel item = items[position];
            // Nothing here assigns a view's Tag, so each call inflates a new row_studentMarksheet
            // row.
            var holder = view?.Tag as StudentMarkSheetAdapterViewHolder;
            if (holder == null)
            {
                holder = new StudentMarkSheetAdapterViewHolder();
                var inflater = context.GetSystemService(Context.LayoutInflaterService).JavaCast<LayoutInflater>();
                convertView = inflater.Inflate(Resource.Layout.row_studentMarksheet, null);
            }
            
            TextView _tvexamname = convertView.FindViewById<TextView>(Resource.Id.examname);
            TextView _tvmarksObtain = convertView.FindViewById<TextView>(Resource.Id.marksObtain);
            TextView _tvExamPassingStatusName = convertView.FindViewById<TextView>(Resource.Id.ExamPassingStatusName);
            TextView _tvMarksheetHandoverOn = convertView.FindViewById<TextView>(Resource.Id.MarksheetHandoverOn);
            // Each field is printed with ToString as it stands, so date or decimal formatting
            // comes from the model values and the current culture.
            _tvexamname.Text = item.UGExamName.ToString();
            _tvmarksObtain.Text = item.MarksObtain.ToString();
            _tvExamPassingStatusName.Text = item.ExamPassingStatusName.ToString();
            _tvMarksheetHandoverOn.Text = item.MarksheetHandoverOn.ToString();
            return convertView;
        }




        /// <summary>
        /// Count has no null check, so the list passed in must not be null.
        /// </summary>
        public override int Count
        {
            get
            {
                return items.Count;
            }
        }
    }

    class StudentMarkSheetAdapterViewHolder : Java.Lang.Object
    {
    }

}
