/*
 * Binds peer feedback questions to a ListView, one row per question with a number, the question
 * text and four answer buttons in one RadioGroup. Answer ids 4, 3, 2 and 1 map to the first
 * through fourth buttons. The group handler writes the chosen id back into the item, so the caller
 * reads the answers from the same list objects once the user is done.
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
    /// <summary>
    /// Binds one peer feedback question per row; the teacher ids and master id are copied onto each
    /// item it is given.
    /// </summary>
    class TeacherWisePeerFeedbackAdapter : BaseAdapter<FeedbackFormModel>
    {
        Context context;
        List<FeedbackFormModel> items;
        int _TeacherId_FK;
        int _StudentFeedbackMasterId;
        int _GivenByTeacherId;
        string _TeacherType;

        /// <summary>
        /// Passing a null list throws at the foreach below, and the stamped values overwrite
        /// anything the items already held.
        /// </summary>
        public TeacherWisePeerFeedbackAdapter(Context context, List<FeedbackFormModel> items, int TeacherId, string TeacherType, int StudentFeedbackMasterId, int GivenByTeacherId)
        {
            this.items = items;
            this.context = context;
            _TeacherId_FK = TeacherId;
            _TeacherType = TeacherType;
            _GivenByTeacherId= GivenByTeacherId;
            _StudentFeedbackMasterId = StudentFeedbackMasterId;
            // Every item is stamped, shown or not, so rows never scrolled into view carry these
            // ids too.
            foreach (var item in items)
            {
                item.TeacherType = _TeacherType;
                item.TeacherId_FK = _TeacherId_FK;
                item.GivenByTeacherId = _GivenByTeacherId;
                item.StudentFeedbackMasterId = _StudentFeedbackMasterId;
            }
        }
                 


        public override FeedbackFormModel this[int position]
        {
            get { return items[position]; }
        }

        /// <summary>
        /// Returns the position as a Java object, not the item; use the typed indexer to get the
        /// item.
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
            TeacherWisePeerFeedbackAdapterViewHolder TeacherWisePeerFeedbackAdapterViewHolder = null;
            // No code here sets Tag, so the lookup yields null and each call inflates a fresh row;
            // this also keeps the handler below from being added twice to one view.
            if (convertView != null)
            {
                TeacherWisePeerFeedbackAdapterViewHolder = convertView.Tag as TeacherWisePeerFeedbackAdapterViewHolder;
            }
            if (TeacherWisePeerFeedbackAdapterViewHolder == null)
            {
                TeacherWisePeerFeedbackAdapterViewHolder = new TeacherWisePeerFeedbackAdapterViewHolder();
                convertView = context.GetSystemService(Context.LayoutInflaterService).JavaCast<LayoutInflater>().Inflate(Resource.Layout.TeacherAppFeedbackItem, null);
            }
            TextView lblQuestions = convertView.FindViewById<TextView>(Resource.Id.lblQuestions);
            RadioButton type1 = convertView.FindViewById<RadioButton>(Resource.Id.myRadioButton1);
            RadioButton type2 = convertView.FindViewById<RadioButton>(Resource.Id.myRadioButton2);
            RadioButton type3 = convertView.FindViewById<RadioButton>(Resource.Id.myRadioButton3);
            RadioButton type4 = convertView.FindViewById<RadioButton>(Resource.Id.myRadioButton4);
            RadioGroup rg1 = convertView.FindViewById<RadioGroup>(Resource.Id.radioGroup1);
            // Position 2 shows as "3) " followed by the question text.
            lblQuestions.Text = (position + 1).ToString() + ") " + item.QuestionDescription;

            // The saved answer is restored before the handler is attached, so restoring it does
            // not write it back; an id of 0 or outside 1 to 4 leaves all four buttons unchecked.
            // Because all four buttons share rg1, the group itself keeps only one checked, unlike
            // the two-group layout in TeacherWiseFeedbackAdapter.
            if (item.FeedbackAnswerId == 4)
            {
                type1.Checked = true;
            }
            else if (item.FeedbackAnswerId == 3)
            {
                type2.Checked = true;
            }
            else if (item.FeedbackAnswerId == 2)
            {
                type3.Checked = true;
            }
            else if (item.FeedbackAnswerId == 1)
            {
                type4.Checked = true;
            }

            // Maps the checked button back to its id; if none is checked, the item keeps its
            // previous answer.
            rg1.CheckedChange += (sender, e) =>
            {

                if (type1.Checked)
                {
                    item.FeedbackAnswerId = 4;
                }
                else if (type2.Checked)
                {
                    item.FeedbackAnswerId = 3;
                }
                else if (type3.Checked)
                {
                    item.FeedbackAnswerId = 2;
                }
                else if (type4.Checked)
                {
                    item.FeedbackAnswerId = 1;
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
    /// An empty holder; GetView creates an instance but never stores it on the row.
    /// </summary>
    class TeacherWisePeerFeedbackAdapterViewHolder : Java.Lang.Object
    {
    }
}
