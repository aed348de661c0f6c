/*
 * Shows one row per student for taking attendance, with each row's background colour and disabled
 * checkbox following the student's IsPresent string. Tapping a row flips that student's mark in
 * the shared items list. It then recounts the whole list and writes the present and absent totals
 * into text views the caller passed in. The list objects themselves are changed, so the caller can
 * read the final marks from the same list it passed to the constructor.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Views;
using Android.Widget;
using Android.Graphics;
using VallaVik.Model;
using Android.App;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Provider;
using Android.Runtime;
using VallaVik.Activities;
using Android.Content.PM;
using Android.Telephony;
using Android.Graphics.Pdf;
using Android.Content.Res;
using Android.Graphics.Drawables.Shapes;
using Com.Bumptech.Glide;
using Com.Bumptech.Glide.Request;

namespace VallaVik.Adapter
{
    class MakeAttendanceAdapter : BaseAdapter<StudentAttendanceListModel>
    {
        Context context;
        List<StudentAttendanceListModel> items;
        int _count;
        ListView _AttendancelistView;
        string _selectall;
        string _EmpRole;
        TextView _tvNumberofStudents;
        TextView _tvabsentStudents;
        TextView _tvpresentStudent;
        /// <summary>
        /// The three text views are written directly by GetView and by its click handler, and
        /// selectall only takes effect when it is exactly the string "True".
        /// </summary>
        public MakeAttendanceAdapter(Context context, List<StudentAttendanceListModel> items, string selectall,TextView tvNumberofStudents, TextView tvabsentStudents, TextView tvpresentStudent,string EmpRole)
        {
            this.context = context;
            this.items = items;
            this._tvNumberofStudents = tvNumberofStudents;
            this._tvabsentStudents = tvabsentStudents;
            this._tvpresentStudent = tvpresentStudent;
            this._selectall = selectall;
            this._EmpRole = EmpRole;
            // With select-all, every student is marked present once, before any row is drawn, so
            // a later tap on a row is kept when the row is drawn again.
            if (_selectall == "True")
            {
                foreach (StudentAttendanceListModel smi in items)
                {
                    smi.IsPresent = "True";
                }
            }
        }
        public override StudentAttendanceListModel this[int position]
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
        public override int Count
        {
            get { return items.Count; }
        }
        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            View view = convertView;
            StudentAttendanceListModel item = items[position];
            // Nothing here assigns a view's Tag, so this test never finds a holder and every call
            // inflates a new row, and each click handler is attached to its own new view.
            var holder = view?.Tag as MakeAttendanceAdapterViewHolder;
            if (holder == null)
            {
                holder = new MakeAttendanceAdapterViewHolder();
                var inflater = context.GetSystemService(Context.LayoutInflaterService).JavaCast<LayoutInflater>();
                convertView = inflater.Inflate(Resource.Layout.row_MakeAttendance, null);
            }
            LinearLayout gridlist = convertView.FindViewById<LinearLayout>(Resource.Id.gridlist);
            convertView.FindViewById<TextView>(Resource.Id.name).Text = item.StudentName;
            convertView.FindViewById<TextView>(Resource.Id.roll).Text = item.StudentCode.ToString();
            // Counts are shown as whole numbers, and Convert.ToInt32 rounds half to even, so 12.0
            // shows 12 and 12.5 also shows 12.
            convertView.FindViewById<TextView>(Resource.Id.totalclass).Text = Convert.ToInt32(Convert.ToDecimal(item.TotalClass)).ToString();
            convertView.FindViewById<TextView>(Resource.Id.totalpresent).Text = Convert.ToInt32(Convert.ToDecimal(item.TotalPresent)).ToString();
            CheckBox chk = convertView.FindViewById<CheckBox>(Resource.Id.checkbox_attendance);
            // Convert.ToBoolean accepts "True" or "False" in any letter case, and the colours
            // below follow this parsed value.
            chk.Checked = Convert.ToBoolean(item.IsPresent);
            // The checkbox is display-only, so taps go to the row layout, whose handler keeps the
            // checkbox and the model in step.
            chk.Enabled = false;
            if (chk.Checked == true)
            {
                gridlist.SetBackgroundColor(Color.ParseColor("#99ff99"));
            }
            else
            {
                gridlist.SetBackgroundColor(Color.ParseColor("#ffb2b2"));
            }
            // This total is the size of the whole list, so marks do not change it.
            _tvNumberofStudents.Text = Count.ToString();
            int presentStudents = 0;
            int absentStudents = 0;
            if (item.IsPresent == "True")
            {
                chk.Checked = true;
            }
            // The handler captures this row's item and checkbox, and the checkbox state, not the
            // model, decides which way the mark flips.
            gridlist.Click += async delegate
            {
                if(chk.Checked == true)
                {
                    gridlist.SetBackgroundColor(Color.ParseColor("#ffb2b2"));
                    chk.Checked = false;

                    // The student is looked up again by StudentId, so if two entries share an id,
                    // the first one is changed, not necessarily the one drawn in this row.
                    items.Where(r => r.StudentId == item.StudentId).First().IsPresent = "False";
                }
                else
                {
                    gridlist.SetBackgroundColor(Color.ParseColor("#99ff99"));
                    chk.Checked = true;
                    items.Where(r => r.StudentId == item.StudentId).First().IsPresent = "True";
                }
                // Only the exact strings "True" and "False" are counted. With 40 students, 35
                // "True", 3 "False" and 2 null, the views show 35 present and 3 absent.
                presentStudents = 0;
                absentStudents = 0;
                foreach (StudentAttendanceListModel smi in items)
                {
                    if(smi.IsPresent == "True")
                    {
                        presentStudents++;
                    }
                    if(smi.IsPresent == "False")
                    {
                        absentStudents++;
                    }
                }
                _tvabsentStudents.Text = absentStudents.ToString();
                _tvpresentStudent.Text = presentStudents.ToString();
            };
            // This recount also runs on every draw, so the totals include the present marks that
            // select-all set.
            presentStudents = 0;
            absentStudents = 0;
            foreach (StudentAttendanceListModel smi in items)
            {
                if (smi.IsPresent == "True")
                {
                    presentStudents++;
                }
                if (smi.IsPresent == "False")
                {
                    absentStudents++;
                }
            }
            _tvabsentStudents.Text = absentStudents.ToString();
            _tvpresentStudent.Text = presentStudents.ToString();
            return convertView;
        }

        


    }

    /// <summary>
    /// Holds no state and serves only as the type GetView looks for on a recycled view's Tag.
    /// </summary>
    class MakeAttendanceAdapterViewHolder : Java.Lang.Object
    {
    }
}
