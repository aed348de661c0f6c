/*
 * Binds a list of exam paper entries to rows showing the subject code and paper name, and makes
 * each row open the marks detail entry screen for its paper. The tap handler copies the paper's
 * identifying fields into the intent extras, plus six question sections of type id, FM and MO
 * values. The detail activity therefore gets everything it needs from the intent, not from this
 * adapter. The list given to the constructor is stored as a reference and read by both Count and
 * GetView.
 */
using Android.Content;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Java.Lang;
using VallaVik.Activities;
using VallaVik.Model;
using System;
using System.Collections.Generic;

namespace VallaVik.Adapter
{
    class ExamMarksEntryAdapter : BaseAdapter
    {
        private Context context;
        List<ExamMarksModel> items;

        public override int Count
        {
            get
            {
                return items.Count;
            }
        }

        public ExamMarksEntryAdapter(Context context, List<ExamMarksModel> items)
        {
            this.context = context;
            this.items = items;
        }

        /// <summary>
        /// Returns the position itself, wrapped as a Java object, not the ExamMarksModel; the model
        /// is only reachable through the adapter's list, as GetView does.
        /// </summary>
        public override Java.Lang.Object GetItem(int position)
        {
            return position;
        }

        /// <summary>
        /// Row ids are simply positions, so an id names a different paper once the list is
        /// reordered or changed.
        /// </summary>
        public override long GetItemId(int position)
        {
            return position;
        }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            View view = convertView;

            // Indexing throws for a position outside 0..Count-1; the list view asks only for
            // positions below Count.
            ExamMarksModel item = items[position];

            // Get our object for position
            ExamMarksEntryAdapterViewHolder holder = null;

            //Try to reuse the view if it's not null
            if (view != null)
                holder = view.Tag as ExamMarksEntryAdapterViewHolder;

            // If not create a new one from our ViewHolder class
            if (holder == null)
            {
                holder = new ExamMarksEntryAdapterViewHolder();

                // When no holder is found on the passed-in view, a fresh row is inflated from
                // list_cell_exam_marks_entry, and the rest of this call fills that row.
                convertView = context.GetSystemService(Context.LayoutInflaterService).JavaCast<Android.Views.LayoutInflater>().Inflate(Resource.Layout.list_cell_exam_marks_entry, null);
            }

            LinearLayout bodyLayout = convertView.FindViewById<LinearLayout>(Resource.Id.action_bodyLayout);

            TextView subName = convertView.FindViewById<TextView>(Resource.Id.subject_short_name);

            TextView paperName = convertView.FindViewById<TextView>(Resource.Id.paperName);

            subName.Text = item.SubjectTypeCode;
            paperName.Text = item.Paper;

            // The body layout is kept from taking focus but still made clickable, so taps reach
            // its Click handler below.
            bodyLayout.Focusable = false;
            bodyLayout.FocusableInTouchMode = false;
            bodyLayout.Clickable = true;



            // The handler captures this call's item, so a tap sends the values of the model bound
            // at this moment.
            bodyLayout.Click += delegate
            {

                var intent = new Intent(context, typeof(ExamMarksDetailsEntryActivity));
                // NewTask is needed because the stored Context need not be an Activity, and
                // Android requires this flag to start an activity from a non-Activity context.
                intent.AddFlags(ActivityFlags.NewTask);
                intent.PutExtra("PartName", item.PartName);
                intent.PutExtra("Paper", item.Paper);
                intent.PutExtra("PaperNumber", item.PaperNumber);
                intent.PutExtra("SubjectTypeCode", item.SubjectTypeCode);

                // Each question section is sent as three keys sharing a prefix, ending
                // _QuesTypeId_FK, _FM and _MO; the detail activity must read exactly these key
                // strings.
                intent.PutExtra("MCQA_QuesTypeId_FK", item.MCQA_QuesTypeId_FK);
                intent.PutExtra("MCQA_FM", item.MCQA_FM);
                intent.PutExtra("MCQA_MO", item.MCQA_MO);

                intent.PutExtra("DescriptiveB_QuesTypeId_FK", item.DescriptiveB_QuesTypeId_FK);
                intent.PutExtra("DescriptiveB_FM", item.DescriptiveB_FM);
                intent.PutExtra("DescriptiveB_MO", item.DescriptiveB_MO);

                intent.PutExtra("DescriptiveC_QuesTypeId_FK", item.DescriptiveC_QuesTypeId_FK);
                intent.PutExtra("DescriptiveC_FM", item.DescriptiveC_FM);
                intent.PutExtra("DescriptiveC_MO", item.DescriptiveC_MO);

                intent.PutExtra("DescriptiveD_QuesTypeId_FK", item.DescriptiveD_QuesTypeId_FK);
                intent.PutExtra("DescriptiveD_FM", item.DescriptiveD_FM);
                intent.PutExtra("DescriptiveD_MO", item.DescriptiveD_MO);

                intent.PutExtra("Practical_QuesTypeId_FK", item.Practical_QuesTypeId_FK);
                intent.PutExtra("Practical_FM", item.Practical_FM);
                intent.PutExtra("Practical_MO", item.Practical_MO);

                intent.PutExtra("Compulsary_QuesTypeId_FK", item.Compulsary_QuesTypeId_FK);
                intent.PutExtra("Compulsary_FM", item.Compulsary_FM);
                intent.PutExtra("Compulsary_MO", item.Compulsary_MO);
                context.StartActivity(intent);
            };

            return convertView;
        }
    }
    class ExamMarksEntryAdapterViewHolder : Java.Lang.Object
    {

    }
}
