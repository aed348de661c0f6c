/*
 * Shows exam results as read-only rows with student name, course, pass status, marks, full marks,
 * division, payment status and exam name. The pass status text is coloured by an exact match on
 * its value, and every field is printed with ToString.
 */
using Android.Content;
using Android.Widget;
using Android.Views;
using VallaVik.Model;
using System.Collections.Generic;
using Android.Graphics;
using System;

namespace VallaVik.Adapter
{
    class StudentResultViewAdapter : BaseAdapter<ExamMarksModel>
    {
        Context context;
        List<ExamMarksModel> items;

        public StudentResultViewAdapter(Context context, List<ExamMarksModel> items)
        {
            this.context = context;
            this.items = items;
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
            // Nothing here assigns a view's Tag, so each call inflates a fresh row_studentResult
            // row and the colour below is applied to a new view each time.
            var holder = view?.Tag as StudentResultViewAdapterViewHolder;
            if (holder == null)
            {
                holder = new StudentResultViewAdapterViewHolder();
                var inflater = context.GetSystemService(Context.LayoutInflaterService).JavaCast<LayoutInflater>();
                convertView = inflater.Inflate(Resource.Layout.row_studentResult, null);
            }
            
            TextView name = convertView.FindViewById<TextView>(Resource.Id.name);
            TextView degree = convertView.FindViewById<TextView>(Resource.Id.degree);
            TextView passFail = convertView.FindViewById<TextView>(Resource.Id.passFail);

            TextView marks = convertView.FindViewById<TextView>(Resource.Id.marks);
            TextView division = convertView.FindViewById<TextView>(Resource.Id.division);
            TextView feesStatus = convertView.FindViewById<TextView>(Resource.Id.feesStatus);
            TextView txtuniversityexamname = convertView.FindViewById<TextView>(Resource.Id.txtuniversityexamname);
            TextView txtfullmarks = convertView.FindViewById<TextView>(Resource.Id.txtfullmarks);
            // The match is case-sensitive: "PASS" turns green and "FAILED" turns red. Any other
            // value, such as "Pass" or "ABSENT", keeps the layout's default text colour.
            if (item.ExamPassingStatusName.ToString() == "PASS")
            {
                passFail.SetTextColor(Color.Green);
            }
            else if (item.ExamPassingStatusName.ToString() == "FAILED")
            {
                passFail.SetTextColor(Color.Red);
            }
           
            // ToString is called on every field, so each must be set on the model, and the same
            // holds for ExamPassingStatusName above.
            name.Text = item.StudentName.ToString();
            degree.Text = item.CourseName.ToString();
            passFail.Text = item.ExamPassingStatusName.ToString();
            marks.Text = item.MarksObtain.ToString();
            division.Text = item.DivisionName.ToString();
            feesStatus.Text = item.PaymentStatus.ToString();
            txtuniversityexamname.Text = item.UGExamName.ToString();
            txtfullmarks.Text = item.FullMarks.ToString();
            return convertView;
        }




        

        /// <summary>
        /// Count reads the stored list on each call, so the list must not be null.
        /// </summary>
        public override int Count
        {
            get
            {
                return items.Count;
            }
        }
    }

    class StudentResultViewAdapterViewHolder : Java.Lang.Object
    {
    }

}
