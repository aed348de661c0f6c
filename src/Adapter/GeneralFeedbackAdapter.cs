/*
 * Builds one row per feedback question and writes the user's answers back into the
 * GeneralFeedbackModel objects of the list, so the caller reads the answers from that same list. A
 * question with QuestionTypeId 1 shows two radio groups that together act as one four-choice
 * scale, and the choice is recorded in FeedbackAnswerId as 1 to 4. A question with QuestionTypeId
 * 2 hides both groups and keeps only the text box, with FeedbackAnswerId set to 0. The text box
 * contents are copied into FeedbackAnswer as they change.
 */
using Android.Content;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.Graphics;
using Android.Text;
using VallaVik.Activities;
using VallaVik.Model;
using System;
using System.Collections.Generic;
using Java.Lang;


namespace VallaVik.Adapter
{
    public class GeneralFeedbackAdapter : BaseAdapter<GeneralFeedbackModel>
    {
        private Context context;
        List<GeneralFeedbackModel> items;
        string desc;

        public GeneralFeedbackAdapter(Context context, List<GeneralFeedbackModel> items)
        {
            this.items = items;
            this.context = context;
        }

        /// <summary>
        /// Typed access to a question model; GetItem returns only the position.
        /// </summary>
        public override GeneralFeedbackModel this[int position]   // indexer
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

            GeneralFeedbackModel item = items[position];

            GeneralFeedbackAdapterViewHolder holder = null;
            if (view != null)
                holder = view.Tag as GeneralFeedbackAdapterViewHolder;

            if (holder == null)
            {
                holder = new GeneralFeedbackAdapterViewHolder();

                // A new row is inflated from list_cell_general_feedback when the passed-in view
                // carries no holder.
                convertView = context.GetSystemService(Context.LayoutInflaterService).JavaCast<Android.Views.LayoutInflater>().Inflate(Resource.Layout.list_cell_general_feedback, null);
            }

            TextView txtQueDesc = convertView.FindViewById<TextView>(Resource.Id.txtQueDesc);
            RadioGroup radioQuestionAnswers1 = convertView.FindViewById<RadioGroup>(Resource.Id.radioQuestionAnswers1);
            RadioGroup radioQuestionAnswers2 = convertView.FindViewById<RadioGroup>(Resource.Id.radioQuestionAnswers2);
            RadioButton type1 = convertView.FindViewById<RadioButton>(Resource.Id.type1);
            RadioButton type2 = convertView.FindViewById<RadioButton>(Resource.Id.type2);
            RadioButton type3 = convertView.FindViewById<RadioButton>(Resource.Id.type3);
            RadioButton type4 = convertView.FindViewById<RadioButton>(Resource.Id.type4);
            EditText Desc_Ans = convertView.FindViewById<EditText>(Resource.Id.Desc_Ans);

            // The saved text is loaded before this call's TextChanged handler is attached, so
            // loading it does not write back through that handler.
            txtQueDesc.Text = item.QuestionDescription;            
            Desc_Ans.Text = item.FeedbackAnswer;
            // The _FK field is filled from the question id only when a row is bound, so only
            // questions that have been shown at least once have it set.
            item.FeedbackQuestionMasterId_FK = item.FeedbackQuestionMasterId;

            if (item.QuestionTypeId == 1)
            {
                Desc_Ans.Visibility = ViewStates.Gone;

                // A RadioGroup keeps only one of its own buttons checked. This handler makes the
                // choice exclusive across both groups by clearing type3 and type4 when type1 or
                // type2 is chosen, then records 1 or 2.
                radioQuestionAnswers1.CheckedChange += delegate
                {
                    if (type1.Checked || type2.Checked)
                    {
                        type3.Checked = false;
                        type4.Checked = false;
                    }

                    if (type1.Checked)
                    {
                        item.FeedbackAnswerId = 1;
                    }

                    else if (type2.Checked)
                    {
                        item.FeedbackAnswerId = 2;

                    }
                };

                // This is the mirror handler for the second group. For example, tapping type4
                // after type2 clears type1 and type2 and sets FeedbackAnswerId to 4.
                radioQuestionAnswers2.CheckedChange += delegate
                {
                    if (type3.Checked || type4.Checked)
                    {
                        type1.Checked = false;
                        type2.Checked = false;
                    }

                    if (type3.Checked)
                    {
                        item.FeedbackAnswerId = 3;
                    }

                    else if (type4.Checked)
                    {
                        item.FeedbackAnswerId = 4;
                    }
                };

                // A saved answer is checked again when the row is rebuilt; the handlers above
                // clear the other group's buttons.
                if (item.FeedbackAnswerId == 1)
                {
                    type1.Checked = true;
                }
                else if (item.FeedbackAnswerId == 2)
                {
                    type2.Checked = true;
                }
                else if (item.FeedbackAnswerId == 3)
                {
                    type3.Checked = true;
                }
                else if (item.FeedbackAnswerId == 4)
                {
                    type4.Checked = true;
                }

                // If FeedbackAnswerId held none of 1 to 4, the code above checks nothing and the
                // id stays as it was. It becomes 1 here only if type1 is already checked at this
                // point.
                if (type1.Checked)
                {
                    item.FeedbackAnswerId = 1;
                }
            }
            else if (item.QuestionTypeId == 2)
            {
                radioQuestionAnswers1.Visibility = ViewStates.Gone;
                radioQuestionAnswers2.Visibility = ViewStates.Gone;
                // Text questions carry answer id 0, so their answer is held only in
                // FeedbackAnswer.
                item.FeedbackAnswerId = 0;
            }

            // This runs on every edit and copies the whole current text. For type 1 questions the
            // box is hidden, so FeedbackAnswer keeps its loaded value.
            Desc_Ans.TextChanged += delegate
            {
                item.FeedbackAnswer = Desc_Ans.Text;
            };

            // The text box is made focusable and clickable so it can be edited in place inside the
            // list row.
            Desc_Ans.Focusable = true;
            Desc_Ans.FocusableInTouchMode = true;
            Desc_Ans.Clickable = true;

            return convertView;
        }

        public override int Count
        {
            get
            {
                return items.Count;
            }
        }
    }
    class GeneralFeedbackAdapterViewHolder : Java.Lang.Object
    {
    }
}
