/*
 * Shows a searchable list of teacher names over CheckTeacherPeerFeedbackActivity and writes the
 * picked teacher back to it. OnCreateView fills a ListView from the activity's teacher list and
 * hooks the search box and item clicks. Each text change rebuilds the list from a case-insensitive
 * filter, and a click sets the activity's TeacherId, TeacherName and spnTeacher text before
 * closing.
 */
using Android.App;
using Android.OS;
using Android.Views;
using Android.Widget;
using VallaVik.Activities;
using VallaVik.Model;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;

namespace VallaVik.SearchDialogFragment
{
    [Obsolete]
    public class TeacherSearchDialogFragment : DialogFragment
    {
        
        ListView lv;
        ArrayAdapter adapter;
        private ProgressDialog _ProgressDialog;
        private EditText etSearch;
        /// <summary>
        /// Starts with one placeholder entry, but OnCreateView replaces it with the teachers' names
        /// before the adapter is built, so the placeholder is never displayed.
        /// </summary>
        private string[] ArrTeacherName = new string[] { "SELECT"};
        string TeacherName;
        private int TeacherId;
        
        CheckTeacherPeerFeedbackActivity checkTeacherPeerFeedbackActivity ;
        List<Teacher> listTeacher = new List<Teacher>();
        

        /// <summary>
        /// The teacher list, selected id, name and the field showing the choice all belong to the
        /// activity; OnCreateView takes it from Activity, so a dialog rebuilt by the system has it too.
        /// </summary>
        public TeacherSearchDialogFragment()
        {
        }

        /// <summary>
        /// The stored reference is overwritten in OnCreateView by casting Activity, so the host
        /// activity, not this argument, is what the dialog uses.
        /// </summary>
        public TeacherSearchDialogFragment(CheckTeacherPeerFeedbackActivity checkTeacherPeerFeedbackActivity)
        {
            this.checkTeacherPeerFeedbackActivity = checkTeacherPeerFeedbackActivity;
        }

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
        }
        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            View view = inflater.Inflate(Resource.Layout.searchable_listview, container, false);
            // A direct cast: hosting this dialog in any other activity throws InvalidCastException
            // here.
            checkTeacherPeerFeedbackActivity = (CheckTeacherPeerFeedbackActivity)Activity;
            _ProgressDialog = new ProgressDialog(Activity);
            _ProgressDialog.SetMessage("Please Wait....");
            _ProgressDialog.SetCanceledOnTouchOutside(false);

            if (Arguments != null)
            {
                TeacherName = Arguments.GetString("TeacherName");
            }
            listTeacher = checkTeacherPeerFeedbackActivity.teacher;
            ArrTeacherName = checkTeacherPeerFeedbackActivity.teacher.Select(x => x.FullName).ToArray();
            Dialog.SetTitle("TV Shows");
            lv = view.FindViewById<ListView>(Resource.Id.listview);
            etSearch = view.FindViewById<EditText>(Resource.Id.etSearch);
            etSearch.TextChanged += EtSearch_TextChanged;
            lv.ItemClick += Lv_ItemClick;

            // The adapter shows ArrTeacherName and clicks index into that same array, so the two
            // must always be replaced together.
            adapter = new ArrayAdapter(Activity, Android.Resource.Layout.SimpleListItem1, ArrTeacherName);
            lv.Adapter = adapter;
            return view;
        }
        private void EtSearch_TextChanged(object sender, global::Android.Text.TextChangedEventArgs e)
        {
            BindList(etSearch.Text);
        }
        private void BindList(string filter)
        {
            // A null or empty filter shows every teacher again; otherwise both sides are
            // upper-cased before Contains, so "an" matches "Anil" and "Rohan". Each FullName must
            // be non-null, or ToUpper throws.
            if (filter == "" || filter == null)
                ArrTeacherName = checkTeacherPeerFeedbackActivity.teacher.Select(x => x.FullName).ToArray();
            else
            {
                listTeacher = checkTeacherPeerFeedbackActivity.teacher.Where(x => x.FullName.ToUpper().Contains(filter.ToUpper())).ToList();
                ArrTeacherName = listTeacher.Select(x => x.FullName).ToArray();
            }
            // A new adapter on each keystroke keeps the displayed rows and the array that clicks
            // read from in step.
            adapter = new ArrayAdapter(Activity, Android.Resource.Layout.SimpleListItem1, ArrTeacherName);
            lv.Adapter = adapter;

        }

        public override void OnDismiss(global::Android.Content.IDialogInterface dialog)
        {
            base.OnDismiss(dialog);
        }

        private void Lv_ItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            List<Teacher> listTeachers = new List<Teacher>();
            // e.Position indexes the filtered array, not the activity list, so the name is matched
            // back to a Teacher; if two teachers share a full name, the first in the activity's
            // list is taken.
            listTeachers = checkTeacherPeerFeedbackActivity.teacher.Where(item => item.FullName.Equals(ArrTeacherName[e.Position])).ToList();

            checkTeacherPeerFeedbackActivity.TeacherId = listTeachers[0].EmployeeId;
            checkTeacherPeerFeedbackActivity.TeacherName = ArrTeacherName[e.Position];
            checkTeacherPeerFeedbackActivity.spnTeacher.Text = ArrTeacherName[e.Position];
            Dismiss();
        }
    }

}
