/*
 * Shows a faculty member's home dashboard. It fills a header from the EmployeeLogin preferences,
 * fetches the employee record to load the profile photo, and turns each tile of the layout into a
 * navigation entry. Most tiles swap a new fragment into the frame_faculty_home container and
 * change ContainerActivity's title. Three tiles instead launch a separate activity with a Flag
 * extra and then finish the container. OnCreateView must run before any tile can be clicked,
 * because it looks up every tile and attaches its Click handler. The photo request runs
 * asynchronously and uses ProfileImage and ContainerActivity's progress dialog, which the rest of
 * the fragment also uses.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Com.Bumptech.Glide;
using Com.Bumptech.Glide.Request;
using VallaVik.Activities;
using VallaVik.HttpResponce;
using VallaVik.Model;
using System;

namespace VallaVik.Fragments
{
    /// <summary>
    /// Home grid for faculty users; every navigation target is chosen by which tile is clicked.
    /// </summary>
    public class FacultyHomeFragment : FragmentBase
    {
        #region Public Properties

        private ImageView ProfileImage;
        private TextView tvUserName, tvemail, tvdesignation, tvtime;
        private ISharedPreferences SR;

        /// <summary>
        /// One layout per dashboard tile. Each is looked up and given its own Click handler in
        /// OnCreateView.
        /// </summary>
        private LinearLayout lin_myprofile, lin_attendance, lin_dairy, lin_report, lin_leaveapply, lin_notice, lin_activity
            ,lin_downloadreport,lin_factultryClassReport,lin_VCard,lin_peerfeedback, lin_selfFeedback, lin_college_directory
            ,lin_myattendance,lin_attendancelist;

        /// <summary>
        /// Kept as the raw preference string; it is converted to an int only when the employee
        /// details are requested.
        /// </summary>
        private string EmployeeId;
        #endregion

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
        }
        
        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            View view = inflater.Inflate(Resource.Layout.faculty_home_frag, container, false);
            // Every key is read with an empty-string default, so a missing preference yields ""
            // rather than null in the values below.
            SR = Application.Context.GetSharedPreferences("EmployeeLogin", FileCreationMode.Private);
            EmployeeId = SR.GetString("EmployeeId", "");
            var FirstName = SR.GetString("FirstName", "");
            var MiddleName = SR.GetString("MiddleName", "");
            var LastName = SR.GetString("LastName", "");
            var employeecode = SR.GetString("EmpCode", "");
            var designation = SR.GetString("Designation", "");
            // Started before the views are looked up. The async method runs synchronously only
            // until its first await, and the photo is bound after the request returns, so it
            // relies on ProfileImage having been assigned below by then.
            LoadEmployeeDetails();

            ProfileImage = (ImageView)view.FindViewById(Resource.Id.ivUserImage);
            tvUserName = (TextView)view.FindViewById(Resource.Id.tvUserName);
            tvemail = (TextView)view.FindViewById(Resource.Id.tvemail);
            tvdesignation = (TextView)view.FindViewById(Resource.Id.tvdesignation);
            tvtime = (TextView)view.FindViewById(Resource.Id.tvtime);


            lin_myprofile = (LinearLayout)view.FindViewById(Resource.Id.lin_myprofile);
            lin_attendance = view.FindViewById<LinearLayout>(Resource.Id.lin_attendance);
            lin_report = view.FindViewById<LinearLayout>(Resource.Id.lin_report);
            lin_dairy = view.FindViewById<LinearLayout>(Resource.Id.lin_dairy);
            lin_notice = view.FindViewById<LinearLayout>(Resource.Id.lin_notice);
            lin_leaveapply = view.FindViewById<LinearLayout>(Resource.Id.lin_leaveapply);
            lin_activity = view.FindViewById<LinearLayout>(Resource.Id.lin_activity);
            lin_downloadreport = view.FindViewById<LinearLayout>(Resource.Id.lin_downloadreport);
            lin_factultryClassReport = view.FindViewById<LinearLayout>(Resource.Id.lin_factultryClassReport);
            lin_VCard = view.FindViewById<LinearLayout>(Resource.Id.lin_VCard);
            lin_peerfeedback = view.FindViewById<LinearLayout>(Resource.Id.lin_peerfeedback);
            lin_selfFeedback = view.FindViewById<LinearLayout>(Resource.Id.lin_selfFeedback);
            lin_college_directory = view.FindViewById<LinearLayout>(Resource.Id.lin_college_directory);
            lin_myattendance = view.FindViewById<LinearLayout>(Resource.Id.lin_myattendance);
            lin_attendancelist = view.FindViewById<LinearLayout>(Resource.Id.lin_attendancelist);

            // Parts are joined with single spaces whatever their content. First "First", middle ""
            // and last "Last" give "First  Last", with two spaces.
            tvUserName.Text = FirstName + " " + MiddleName + " " + LastName;
            tvemail.Text = employeecode;
            // Because the preference read defaults to "", a missing Designation key takes the
            // empty-string branch and shows the placeholder.
            if (designation == null || designation == "")
            {
                tvdesignation.Text = "No Designation";
            }
            else
            {
                tvdesignation.Text = designation;
            }
            // A fresh view is inflated on each call, so each handler is attached once to each new
            // tile instance.
            lin_myprofile.Click += Lin_myprofile_Click;
            lin_attendance.Click += Lin_attendance_Click;
            lin_report.Click += Lin_report_Click;
            lin_dairy.Click += Lin_dairy_Click;
            lin_notice.Click += Lin_notice_Click;
            lin_leaveapply.Click += Lin_leaveapply_Click;
            lin_activity.Click += Lin_activity_Click;
            lin_downloadreport.Click += Lin_downloadreport_Click;
            lin_factultryClassReport.Click += Lin_factultryClassReport_Click;
            lin_VCard.Click += Lin_VCard_Click;
            lin_peerfeedback.Click += Lin_peerfeedback_Click;
            lin_selfFeedback.Click += Lin_selfFeedback_Click;
            lin_college_directory.Click += Lin_college_directory_Click;
            lin_myattendance.Click +=Lin_myattendance_Click;
            lin_attendancelist.Click += Lin_attendancelist_Click;
            // Full weekday name, two-digit day, abbreviated month name and four-digit year, using
            // the current culture's names.
            tvtime.Text = DateTime.Now.ToString("dddd, dd MMM yyyy");

            return view;
        }

        /// <summary>
        /// Same pattern as the other fragment tiles: replace the frame content, commit, then
        /// retitle the host. The transaction is not added to the back stack, so the fragment
        /// manager has no entry to pop back to this grid.
        /// </summary>
        private void Lin_college_directory_Click(object sender, EventArgs e)
        {
            EmployeeListFragment home = new EmployeeListFragment();
            var trans = FragmentManager.BeginTransaction();
            trans.Replace(Resource.Id.frame_faculty_home, home);
            trans.Commit();
            ContainerActivity.Title = "College Directory";
        }

        /// <summary>
        /// Self feedback and peer feedback open the same activity and differ only in the Flag
        /// extra, 1 here and 2 below. NewTask plus Finish closes the container, so Back does not
        /// return to this dashboard.
        /// </summary>
        private void Lin_selfFeedback_Click(object sender, EventArgs e)
        {
            var intent = new Intent(ContainerActivity, typeof(CheckTeacherPeerFeedbackActivity));
            intent.AddFlags(ActivityFlags.NewTask);
            intent.PutExtra("Flag", 1);
            StartActivity(intent);
            ContainerActivity.Finish();
        }

        private void Lin_peerfeedback_Click(object sender, EventArgs e)
        {
            var intent = new Intent(ContainerActivity, typeof(CheckTeacherPeerFeedbackActivity));
            intent.AddFlags(ActivityFlags.NewTask);
            intent.PutExtra("Flag", 2);
            StartActivity(intent);
            ContainerActivity.Finish();
        }
        /// <summary>
        /// Opens the attendance history activity with Flag 3 and closes the container, following
        /// the same pattern as the feedback tiles.
        /// </summary>
        private void Lin_attendancelist_Click(object sender, EventArgs e)
        {
            var intent = new Intent(ContainerActivity, typeof(AttendanceHistoryActivity));
            intent.AddFlags(ActivityFlags.NewTask);
            intent.PutExtra("Flag", 3);
            StartActivity(intent);
            ContainerActivity.Finish();
        }

        private void Lin_VCard_Click(object sender, EventArgs e)
        {
            FacultryVCardFragment home = new FacultryVCardFragment();
            var trans = FragmentManager.BeginTransaction();
            trans.Replace(Resource.Id.frame_faculty_home, home);
            trans.Commit();
            ContainerActivity.Title = "V-Card";
        }

        private void Lin_factultryClassReport_Click(object sender, EventArgs e)
        {
            FacultyMyClassFragment home = new FacultyMyClassFragment();
            var trans = FragmentManager.BeginTransaction();
            trans.Replace(Resource.Id.frame_faculty_home, home);
            trans.Commit();
            ContainerActivity.Title = "My Class";
        }

        private void Lin_downloadreport_Click(object sender, EventArgs e)
        {
            EmployeeDownloadListFragment home = new EmployeeDownloadListFragment();
            var trans = FragmentManager.BeginTransaction();
            trans.Replace(Resource.Id.frame_faculty_home, home);
            trans.Commit();
            ContainerActivity.Title = "Download Ducuments";
        }

        private void Lin_activity_Click(object sender, EventArgs e)
        {
            FacultyActivityFragment home = new FacultyActivityFragment();
            var trans = FragmentManager.BeginTransaction();
            trans.Replace(Resource.Id.frame_faculty_home, home);
            trans.Commit();
            ContainerActivity.Title = "Faculty Activity";
        }

        private void Lin_leaveapply_Click(object sender, EventArgs e)
        {
            ApplyLeaveFragment home = new ApplyLeaveFragment();
            var trans = FragmentManager.BeginTransaction();
            trans.Replace(Resource.Id.frame_faculty_home, home);
            trans.Commit();
            ContainerActivity.Title = "Apply Leave";
        }

        private void Lin_notice_Click(object sender, EventArgs e)
        {
            NoticeFragment home = new NoticeFragment();
            var trans = FragmentManager.BeginTransaction();
            trans.Replace(Resource.Id.frame_faculty_home, home);
            trans.Commit();
            ContainerActivity.Title = "My Notice";
        }

        private void Lin_dairy_Click(object sender, EventArgs e)
        {
            FacultyDairyFragment home = new FacultyDairyFragment();
            var trans = FragmentManager.BeginTransaction();
            trans.Replace(Resource.Id.frame_faculty_home, home);
            trans.Commit();
            ContainerActivity.Title = "My Dairy";
        }

        private void Lin_report_Click(object sender, EventArgs e)
        {
            AttendanceSummeryFragment home = new AttendanceSummeryFragment();
            var trans = FragmentManager.BeginTransaction();
            trans.Replace(Resource.Id.frame_faculty_home, home);
            trans.Commit();
            ContainerActivity.Title = "Attendance Summery Report";
        }

        private void Lin_attendance_Click(object sender, EventArgs e)
        {
            StudentAttendanceFragment home = new StudentAttendanceFragment();
            var trans = FragmentManager.BeginTransaction();
            trans.Replace(Resource.Id.frame_faculty_home, home);
            trans.Commit();
            ContainerActivity.Title = "Student Attendance";
        }

        private void Lin_myprofile_Click(object sender, EventArgs e)
        {
            EmployeeHome home = new EmployeeHome();
            var trans = FragmentManager.BeginTransaction();
            trans.Replace(Resource.Id.frame_faculty_home, home);
            trans.Commit();
            ContainerActivity.Title = "My Profile";
        }
        private void Lin_myattendance_Click(object sender, EventArgs e)
        {
            MyAttendance home = new MyAttendance();
            var trans = FragmentManager.BeginTransaction();
            trans.Replace(Resource.Id.frame_faculty_home, home);
            trans.Commit();
            ContainerActivity.Title = "My Attendance";
        }

        /// <summary>
        /// async void, so callers cannot await it; every failure is handled inside. An empty
        /// EmployeeId makes Convert.ToInt32 throw a FormatException inside the try, which ends in
        /// the error dialog. A null result leaves the image unset and silently reaches the finally
        /// block.
        /// </summary>
        private async void LoadEmployeeDetails()
        {
            try
            {
                EmployeeHttpService services = new EmployeeHttpService();
                Employee item = await services.GetEmployeeDetailsAsync(Convert.ToInt32(EmployeeId));
                if (item != null)
                {
                    var profileimage = item.Photo;
                    // Glide ties the request to ContainerActivity's lifecycle, decodes the photo
                    // as a bitmap and circle-crops it into the header image.
                    Glide.With(ContainerActivity)
                  .AsBitmap()
                  .Load(item.Photo)
                  .Apply(RequestOptions.CircleCropTransform())
                  .Into(ProfileImage);
                    ContainerActivity.ProgressDialog.Hide();
                }

            }
            catch (Exception ex)
            {
                // Any exception from the conversion, the request or the image setup lands here and
                // shows a generic retry message.
                DialogHelper.ShowDialogAlert("Error", "Details Load Failed! try again..", ContainerActivity);
                ContainerActivity.ProgressDialog.Hide();
            }
            finally
            {
                // Runs on success, on a null result and after the catch, so the progress dialog is
                // hidden on every path.
                ContainerActivity.ProgressDialog.Hide();
            }
        }
    }
}
