/*
 * Lets a teacher pick a session, a feedback form and a teacher, check whether that feedback was
 * already given, and continue to TeacherWishPeerFeedbackActivity if not. OnCreate calls
 * BindSession. Picking a session loads the feedback forms, and picking a form sets
 * StudentFeedbackMasterId. Tapping the teacher field opens TeacherSearchDialogFragment, which
 * receives this activity. When Flag is 1 the logged-in employee is the teacher (self assessment).
 * The search checks the three ids and fetches the status. Proceed only forwards fields that the
 * search filled in.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Widget;
using VallaVik.HttpResponce;
using VallaVik.Model;
using VallaVik.SearchDialogFragment;
using System;
using System.Collections.Generic;
using System.Linq;

namespace VallaVik.Activities
{
    [Activity(Label = "CheckTeacherPeerFeedbackActivity")]
    public class CheckTeacherPeerFeedbackActivity : Activity
    {
        #region Private Properties
        private Button btn_search, btn_Proceed;
        private Spinner spnSession, spnFeedback;
        private TextView txt_todate;
        public TextView txt_feedbacktitle;
        private EditText edit_teacherName, edit_Status;
        private LinearLayout lin_feedbackstatus;
        /// <summary>
        /// This is a TextView, not a Spinner. Its Click handler opens a searchable dialog instead
        /// of a dropdown.
        /// </summary>
        public TextView spnTeacher;

        private List<ADMSessionMaster> session = new List<ADMSessionMaster>();
        private List<ADMFeedbacMaster> feedback = new List<ADMFeedbacMaster>();
        public List<Teacher> teacher = new List<Teacher>();
        /// <summary>
        /// Holds the last status search result. Only element 0 is ever read.
        /// </summary>
        public List<Teacher> loadteacherfeedbackstatus = new List<Teacher>();

        private ProgressDialog _ProgressDialog;
        private ISharedPreferences SE;
        private string EmpCode, EmployeeId;
        /// <summary>
        /// For SessionId, StudentFeedbackMasterId and TeacherId, 0 means nothing is selected, and
        /// Btn_search_Click rejects 0.
        /// </summary>
        private int UserId, Flag, SessionId, StudentFeedbackMasterId;
        private string User;
        public int TeacherId;
        public string TeacherName, SelectedTeacherName, TeacherType;
        #endregion
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.app_feedbackform);

            #region Find Control ID
            SE = this.GetSharedPreferences("EmployeeLogin", FileCreationMode.Private);
            EmpCode = SE.GetString("EmpCode", "");
            // The default "0" makes UserId 0 when no login is stored. A non-numeric stored value
            // would make Convert.ToInt32 throw FormatException.
            EmployeeId = SE.GetString("EmployeeId", "0");
            UserId = Convert.ToInt32(EmployeeId);
            string FirstName = SE.GetString("FirstName", "");
            string MiddleName = SE.GetString("MiddleName", "");
            string LastName = SE.GetString("LastName", "");
            // Only 1 selects self assessment. Any other value, including the default 0, gives peer
            // feedback.
            Flag = Intent.GetIntExtra("Flag", 0);

            _ProgressDialog = new ProgressDialog(this);
            _ProgressDialog.SetMessage("Please Wait....");
            _ProgressDialog.SetCanceledOnTouchOutside(false);

            btn_search = FindViewById<Button>(Resource.Id.button1);
            btn_Proceed = FindViewById<Button>(Resource.Id.button10);
            spnSession = FindViewById<Spinner>(Resource.Id.spinnerSession);
            spnFeedback = FindViewById<Spinner>(Resource.Id.spinnerFeedback);
            spnTeacher = FindViewById<TextView>(Resource.Id.spinnerTeacher);
            txt_todate = FindViewById<TextView>(Resource.Id.dashFrom_text);
            txt_feedbacktitle = FindViewById<TextView>(Resource.Id.txt_feedbacktitle);
            edit_teacherName = FindViewById<EditText>(Resource.Id.edit_teacherName);
            edit_Status = FindViewById<EditText>(Resource.Id.edit_Status);
            lin_feedbackstatus = FindViewById<LinearLayout>(Resource.Id.lin_feedbackstatus);
            #endregion

            #region Normal feedback vs Self feedback
            if (Flag == 1) //if Selffeedback
            {
                spnTeacher.Enabled = false;
                // An empty middle name leaves a double space, so "A", "", "B" becomes "A  B".
                spnTeacher.Text = FirstName + " " + MiddleName + " " + LastName;
                txt_feedbacktitle.Text = "Self Assessment By Teacher";
                // In self assessment the search sends the same id as both TeacherId and
                // GivenByTeacherId.
                TeacherId = UserId;
            }
            else
            {
                txt_feedbacktitle.Text = "Peer Feedback By Teacher";
                spnTeacher.Enabled = true;
            }
            #endregion
            // BindSession is async void, so OnCreate goes on wiring events before the sessions
            // arrive.
            BindSession();

            #region Events
            spnTeacher.Click += SpnTeacher_Click;
            btn_search.Click += Btn_search_Click;
            btn_Proceed.Click += Btn_Proceed_Click;
            #endregion

        }

        /// <summary>
        /// Passes the current selection on to the feedback screen and closes this one. TeacherName
        /// and TeacherType are only set after a successful search; changing the teacher or the
        /// feedback hides Proceed until the next search.
        /// </summary>
        private void Btn_Proceed_Click(object sender, EventArgs e)
        {
            Intent i = new Intent(this, typeof(TeacherWishPeerFeedbackActivity));
            i.AddFlags(ActivityFlags.NewTask);
            i.PutExtra("TeacherId", TeacherId);
            i.PutExtra("StudentFeedbackMasterId", StudentFeedbackMasterId);
            i.PutExtra("TeacherName", SelectedTeacherName);
            // Flag and TeacherType go along so the next screen knows the mode and the teacher type
            // that the search returned.
            i.PutExtra("Flag", Flag);
            i.PutExtra("TeacherType", TeacherType);
            StartActivity(i);
            Finish();
        }

        private void Btn_search_Click(object sender, EventArgs e)
        {
            // Checked in the order session, feedback, teacher. With a session chosen and the
            // feedback left on the "SELECT" placeholder (id 0), the alert is "Please Select
            // Feedback".
            if (SessionId == 0)
            {
                DialogHelper.ShowDialogAlert("Message", "Please Select Session", this);
                return;
            }
            if (StudentFeedbackMasterId == 0)
            {
                DialogHelper.ShowDialogAlert("Message", "Please Select Feedback", this);
                return;
            }
            if (TeacherId == 0)
            {
                DialogHelper.ShowDialogAlert("Message", "Please Select Teacher", this);
                return;
            }
            LoadTeacherFeedbackTeachersGetAll(TeacherId, UserId, StudentFeedbackMasterId);
        }

        /// <summary>
        /// GivenByTeacherId is the logged-in user. Row 0 of the reply drives the UI: when
        /// CompletedFeedback is nonzero, Proceed is made invisible; when it is 0, Proceed is shown.
        /// Only this path sets SelectedTeacherName and TeacherType for Proceed.
        /// </summary>
        private async void LoadTeacherFeedbackTeachersGetAll(int TeacherId, int GivenByTeacherId, int StudentFeedbackMasterId)
        {
            try
            {
                _ProgressDialog.Show();
                EmployeeHttpService employeeHttpService = new EmployeeHttpService();
                // Hidden before the request so that a previous result isn't shown while waiting or
                // after a failure.
                lin_feedbackstatus.Visibility = ViewStates.Gone;
                loadteacherfeedbackstatus = await employeeHttpService.GetLoadTeacherFeedbackTeachersAsync(TeacherId, GivenByTeacherId, StudentFeedbackMasterId);
                if (loadteacherfeedbackstatus != null)
                {
                    lin_feedbackstatus.Visibility = ViewStates.Visible;
                    // An empty list makes index 0 throw ArgumentOutOfRangeException. The catch
                    // block below handles it by hiding the panel.
                    if (loadteacherfeedbackstatus[0].CompletedFeedback != 0)
                    {
                        // Invisible keeps the button's layout space, unlike Gone.
                        btn_Proceed.Visibility = ViewStates.Invisible;
                        edit_Status.SetTextColor(Android.Graphics.Color.ParseColor("#173B0B"));
                    }
                    else
                    {
                        btn_Proceed.Visibility = ViewStates.Visible;
                        edit_Status.SetTextColor(Android.Graphics.Color.ParseColor("#FF0000"));
                    }
                    edit_Status.Text = loadteacherfeedbackstatus[0].FeedbackStatus;
                    edit_teacherName.Text = loadteacherfeedbackstatus[0].TeacherName;
                    SelectedTeacherName = loadteacherfeedbackstatus[0].TeacherName;
                    TeacherType = loadteacherfeedbackstatus[0].TeacherType;
                    _ProgressDialog.Hide();
                }
                else
                {
                    lin_feedbackstatus.Visibility = ViewStates.Gone;
                    _ProgressDialog.Hide();
                }

            }
            catch (Exception e)
            {
                lin_feedbackstatus.Visibility = ViewStates.Gone;
                _ProgressDialog.Hide();
            }
            finally { _ProgressDialog.Hide(); }
        }

        private void SpnTeacher_Click(object sender, EventArgs e)
        {
            // Choosing a teacher again hides the status from the previous search.
            lin_feedbackstatus.Visibility = ViewStates.Gone;
            BindTeacher();
        }

        /// <summary>
        /// Fetches all staff, drops the logged-in employee, and puts a "SELECT" entry with
        /// EmployeeId 0 at index 0. It then passes the names to the dialog in list order. Name
        /// position i matches teacher[i], so with three staff the real teachers are at positions 1
        /// to 3.
        /// </summary>
        [Obsolete]
        private async void BindTeacher()
        {
            try
            {
                _ProgressDialog.Show();
                EmployeeHttpService employeeHttpService = new EmployeeHttpService();
                teacher.Clear();
                teacher = await employeeHttpService.BindTeacherStaffAllAsync();
                // Removes the logged-in user, so a teacher can't choose themselves here.
                teacher = teacher.Where(x => x.EmployeeId != UserId).ToList();

                if (teacher != null)
                {
                    teacher.Insert(0, new Teacher() { FullName = "SELECT", EmployeeId = 0 });
                    var TeacherName = teacher.Select(x => x.FullName).ToArray();

                    FragmentTransaction transaction = FragmentManager.BeginTransaction();
                    TeacherSearchDialogFragment teacherSearchDialogFragment = new TeacherSearchDialogFragment(this)
                    {
                        Arguments = new Bundle { }
                    };
                    teacherSearchDialogFragment.Arguments.PutStringArray("TeacherName", TeacherName);
                    // Show returns at once, so the finally block hides the progress dialog while
                    // the search dialog is still open.
                    teacherSearchDialogFragment.Show(transaction, "Dialog Fragment");
                }
                else
                {
                    _ProgressDialog.Hide();
                    teacher.Insert(0, new Teacher() { FullName = "SELECT", EmployeeId = 0 });
                }
            }
            catch (Exception e)
            {
                _ProgressDialog.Hide();
                DialogHelper.ShowDialogAlert("Error", "Error occured while fetching the Teacher ", this);
            }
            finally { _ProgressDialog.Hide(); }
        }
        /// <summary>
        /// Fills the session spinner with no placeholder, so the first session is already selected
        /// once the adapter is set. A Spinner normally reports that initial selection, which loads
        /// the feedback forms for that session.
        /// </summary>
        private async void BindSession()
        {
            try
            {
                _ProgressDialog.Show();

                EmployeeHttpService employeeHttpService = new EmployeeHttpService();
                session = await employeeHttpService.GetSessionAsync();
                if (session != null)
                {
                    var sessionname = session.Select(x => x.SessionName).ToArray();
                    // Attached before the adapter is set so that the initial selection is also
                    // handled.
                    spnSession.ItemSelected += spnSession_ItemSelected;

                    ArrayAdapter<string> arrayAdapter = new ArrayAdapter<string>(this, Android.Resource.Layout.SimpleListItem1, sessionname);
                    spnSession.Adapter = arrayAdapter;

                    _ProgressDialog.Hide();
                }
            }
            catch (Exception e)
            {
                _ProgressDialog.Hide();
            }
            finally { _ProgressDialog.Hide(); }

        }
        private void spnSession_ItemSelected(object sender, AdapterView.ItemSelectedEventArgs e)
        {
            var spinner = (Spinner)sender;
            // e.Position indexes session directly because the spinner items were built from the
            // same list in the same order.
            SessionId = Convert.ToInt32(session[e.Position].SessionId);
            BindLoadFeedbackMaster(SessionId, "", "");
        }
        private async void BindLoadFeedbackMaster(int SessionId, string FeedbackFor, string FeedbackName)
        {
            try
            {
                _ProgressDialog.Show();
                EmployeeHttpService employeeHttpService = new EmployeeHttpService();
                feedback = await employeeHttpService.GetLoadFeedbackMasterAsync(SessionId, FeedbackFor, FeedbackName);
                if (feedback != null)
                {
                    // The placeholder at index 0 has id 0, so the search stays blocked until a
                    // real form is chosen. Real forms move to positions 1 to n.
                    feedback.Insert(0, new ADMFeedbacMaster() { StudentFeedbackMasterId = 0, FeedbackMasterName = "SELECT" });

                    var feedname = feedback.Select(x => x.FeedbackMasterName).ToArray();
                    spnFeedback.ItemSelected += spnFeedback_ItemSelected;

                    ArrayAdapter<string> arrayAdapter = new ArrayAdapter<string>(this, Android.Resource.Layout.SimpleListItem1, feedname);
                    spnFeedback.Adapter = arrayAdapter;
                    _ProgressDialog.Hide();
                }
                else
                {
                    // When the reply is null, the list is rebuilt with only the placeholder.
                    // Position 0 then still indexes it, and StudentFeedbackMasterId stays 0.
                    feedback = new List<ADMFeedbacMaster>();
                    feedback.Insert(0, new ADMFeedbacMaster() { StudentFeedbackMasterId = 0, FeedbackMasterName = "SELECT" });
                    spnFeedback.Adapter = new ArrayAdapter<string>(this, Android.Resource.Layout.SimpleListItem1, new[] { "SELECT" });
                    _ProgressDialog.Hide();
                }
            }
            catch (Exception e)
            {
                _ProgressDialog.Hide();
            }
            finally { _ProgressDialog.Hide(); }

        }
        private void spnFeedback_ItemSelected(object sender, AdapterView.ItemSelectedEventArgs e)
        {
            var spinner = (Spinner)sender;
            // Changing the form hides any status shown for the previous form.
            lin_feedbackstatus.Visibility = ViewStates.Gone;
            if (feedback != null)
            {
                StudentFeedbackMasterId = Convert.ToInt32(feedback[e.Position].StudentFeedbackMasterId);
            }
            else
            {
                StudentFeedbackMasterId = 0;
                Toast.MakeText(Android.App.Application.Context, "No Data Found!", ToastLength.Long).Show();
            }
        }
        /// <summary>
        /// Instead of plain back navigation, this opens MainActivity with User set to "Employee"
        /// and the current UserId, then closes this screen.
        /// </summary>
        public override void OnBackPressed()
        {
            User = "Employee";
            Intent i = new Intent(this, typeof(MainActivity));
            i.AddFlags(ActivityFlags.NewTask);
            i.PutExtra("User", User);
            i.PutExtra("UserId", UserId);
            StartActivity(i);
            Finish();
        }
    }
}
