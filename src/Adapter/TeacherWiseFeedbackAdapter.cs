/*
 * Binds feedback questions to a ListView, one row per question with a number, the question text
 * and four answer buttons split across two RadioGroups. The constructor stamps each item with the
 * teacher id and type. The row handlers write the chosen answer back into the same item objects,
 * so the caller reads the answers from the list it passed in. Answer ids 3, 2, 1 and 0 map to the
 * first through fourth buttons.
 */
using System;
using System.Collections.Generic;

using Android.Runtime;
using Android.Widget;
using Java.Lang;
using Android.Views;
using Android.Content;
using VallaVik.Model;
namespace VallaVik.Adapter
{
    class TeacherWiseFeedbackAdapter : BaseAdapter<FeedbackFormModel>
    {
        Context context;
        List<FeedbackFormModel> items;
        int _TeacherId;
        string _TeacherType;
        /// <summary>
        /// A null list throws at the foreach below, and the stamped values overwrite anything the
        /// items already held.
        /// </summary>
        public TeacherWiseFeedbackAdapter(Context context, List<FeedbackFormModel> items, int TeacherId, string TeacherType)
        {
            this.items = items;
            this.context = context;
            _TeacherId = TeacherId;
            _TeacherType = TeacherType;
            // Every item is stamped with this adapter's teacher id and type, shown or not, so the
            // list carries them when it is read back.
            foreach (var item in items)
            {
                item.TeacherType = _TeacherType;
                item.TeacherId_FK = _TeacherId;
            }
        }



        public override FeedbackFormModel this[int position]
        {
            get { return items[position]; }
        }

        /// <summary>
        /// Returns the position itself, converted to a Java object, not the item; the typed indexer
        /// gives the item.
        /// </summary>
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
            var item = items[position];
            TeacherWiseFeedbackAdapterViewHolder TeacherWiseFeedbackAdapterViewHolder = null;
            // Tag is never set in this adapter, so the lookup yields null and every call inflates
            // a new row. The handlers below are therefore attached to a fresh view each time
            // rather than piling up on a reused one.
            if (convertView != null)
            {
                TeacherWiseFeedbackAdapterViewHolder = convertView.Tag as TeacherWiseFeedbackAdapterViewHolder;
            }
            if (TeacherWiseFeedbackAdapterViewHolder == null)
            {
                TeacherWiseFeedbackAdapterViewHolder = new TeacherWiseFeedbackAdapterViewHolder();
                convertView = context.GetSystemService(Context.LayoutInflaterService).JavaCast<LayoutInflater>().Inflate(Resource.Layout.TeacherWiseFeedbackList, null);
            }
            TextView lblQuestions = convertView.FindViewById<TextView>(Resource.Id.lblQuestions);
            RadioGroup rg1 = convertView.FindViewById<RadioGroup>(Resource.Id.radioGroup1);
            RadioGroup rg2 = convertView.FindViewById<RadioGroup>(Resource.Id.radioGroup2);
            RadioButton type1 = convertView.FindViewById<RadioButton>(Resource.Id.myRadioButton1);
            RadioButton type2 = convertView.FindViewById<RadioButton>(Resource.Id.myRadioButton2);
            RadioButton type3 = convertView.FindViewById<RadioButton>(Resource.Id.myRadioButton3);
            RadioButton type4 = convertView.FindViewById<RadioButton>(Resource.Id.myRadioButton4);
            // Numbering is one-based: position 0 shows "1) " before the question text.
            lblQuestions.Text = (position + 1).ToString() + ") " + item.QuestionDescription;
           

            // Saved answers are restored before the handlers are attached, so this does not fire
            // them; a value outside 0 to 3 leaves every button unchecked.
            if (item.FeedbackAnswerId == 3)
            {
                type1.Checked = true;
            }
            else if (item.FeedbackAnswerId == 2)
            {
                type2.Checked = true;
            }
            else if (item.FeedbackAnswerId == 1)
            {
                type3.Checked = true;
            }
            else if (item.FeedbackAnswerId == 0)
            {
                type4.Checked = true;
            }

            // A RadioGroup only keeps one button checked within itself, so each handler clears the
            // other group's pair by hand to keep a single answer across all four. If neither
            // button here is checked, for example after the other group cleared them, the item
            // keeps the value the other handler set.
            rg1.CheckedChange += (sender, e) =>
            {
                if (type1.Checked)
                {
                    type3.Checked = false;
                    type4.Checked = false;
                }

                if (type2.Checked)
                {
                    type3.Checked = false;
                    type4.Checked = false;
                }


                if (type1.Checked)
                {
                    item.FeedbackAnswerId = 3;
                }
                else if (type2.Checked)
                {
                    item.FeedbackAnswerId = 2;
                }
            };

             // Mirrors the first handler: choosing the third button clears the first two and
             // stores 1, and choosing the fourth stores 0.
             rg2.CheckedChange += (sender, e) =>
             {
                 if (type3.Checked)
                 {
                     type1.Checked = false;
                     type2.Checked = false;
                 }

                 if (type4.Checked)
                 {
                     type1.Checked = false;
                     type2.Checked = false;
                 }


                 if (type3.Checked)
                 {
                     item.FeedbackAnswerId = 1;
                 }
                 else if (type4.Checked)
                 {
                     item.FeedbackAnswerId = 0;
                 }
             };



            return convertView;
        }



        public override int Count
        {
            get { return items.Count; }
        }
    }

    /// <summary>
    /// Holds no views; GetView creates one but does not attach it to the row.
    /// </summary>
    class TeacherWiseFeedbackAdapterViewHolder : Java.Lang.Object
    {
    }
}
