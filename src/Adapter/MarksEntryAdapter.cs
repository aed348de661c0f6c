/*
 * Lists exam papers as rows showing SubjectTypeCode and Paper, and opens
 * ExamMarksDetailsEntryActivity when a row is tapped. The tap handler copies the tapped model's
 * fields into intent extras. It adds four values that were given once to the constructor and are
 * the same for every row. The receiving activity must read each extra under the same key string
 * and with the type used here.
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
    class MarksEntryAdapter : BaseAdapter<ExamMarksModel>
    {
        Context context;
        List<ExamMarksModel> items;
       
        string _Roll;
        string _No;
        string _UniversityReg;
        string _sessionid;

        /// <summary>
        /// Roll, No, UniversityReg and sessionid are stored unchanged and added to the intent of
        /// every row.
        /// </summary>
        public MarksEntryAdapter(Context context, List<ExamMarksModel> items,string Roll, string No, string UniversityReg, string sessionid)
        {
            this.context = context;
            this.items = items;
            this._Roll = Roll;
            this._No = No;
            this._UniversityReg = UniversityReg;
            this._sessionid = sessionid;
        }
        public override ExamMarksModel this[int position]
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
            ExamMarksModel item = items[position];
            // Nothing here assigns a view's Tag, so this test never finds a holder, every call
            // inflates a new row, and no view gets its handler added twice.
            var holder = view?.Tag as MarksEntryAdapterViewHolder;
            if (holder == null)
            {
                holder = new MarksEntryAdapterViewHolder();
                var inflater = context.GetSystemService(Context.LayoutInflaterService).JavaCast<LayoutInflater>();
                convertView = inflater.Inflate(Resource.Layout.row_marksEntry, null);
            }
           

            LinearLayout rd_panelgridlist = convertView.FindViewById<LinearLayout>(Resource.Id.rd_panelgridlist);
            TextView rd_paper = convertView.FindViewById<TextView>(Resource.Id.rd_paper);
            TextView rd_papercode = convertView.FindViewById<TextView>(Resource.Id.rd_papercode);
            rd_paper.Text = item.SubjectTypeCode;
            rd_papercode.Text = item.Paper;
            // The inner layout is made clickable so it takes the tap itself, and non-focusable so
            // it does not hold focus away from the list.
            rd_panelgridlist.Focusable = false;
            rd_panelgridlist.FocusableInTouchMode = false;
            rd_panelgridlist.Clickable = true;
            rd_panelgridlist.Click += (object sender, EventArgs args) =>
            {
                Intent intent = new Intent(context, typeof(ExamMarksDetailsEntryActivity));
                // NewTask is needed because context may be any Context, and starting an activity
                // from a context that is not an activity requires this flag.
                intent.AddFlags(ActivityFlags.NewTask);
                intent.PutExtra("PartName", item.PartName);
                intent.PutExtra("ExamMarksDetailsId", item.ExamMarksDetailsId);
                intent.PutExtra("Paper", item.Paper);
                intent.PutExtra("PaperNumber", item.PaperNumber);
                intent.PutExtra("SubjectTypeCode", item.SubjectTypeCode);
                // These four values go through Convert.ToString, so the receiver reads them as
                // strings whatever their model type, and a null string _sessionid stays null.
                intent.PutExtra("SubjectTypeCodeId", Convert.ToString(item.SubjectTypeCodeId));
                intent.PutExtra("SubjectType", Convert.ToString(item.SubjectType));
                intent.PutExtra("ExamMarksHeaderId", Convert.ToString(item.ExamMarksHeaderId));
                intent.PutExtra("RegistrationSessionId", Convert.ToString(_sessionid));
                intent.PutExtra("IsLocked", item.IsLocked);
                intent.PutExtra("UniversityRegistrationNo", _UniversityReg);
                intent.PutExtra("Roll", _Roll);
                intent.PutExtra("No", _No);
                intent.PutExtra("SetButton", item.SetButton);

                // Each question-type group passes three values under keys equal to the model
                // property names, and the same pattern repeats for the five groups below.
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

       

        /// <summary>
        /// The list is held by reference, so Count follows its current size, and a change takes
        /// effect once the adapter is told its data changed.
        /// </summary>
        public override int Count
        {
            get
            {
                return items.Count;
            }
        }
    }

    class MarksEntryAdapterViewHolder : Java.Lang.Object
    {
    }

}
