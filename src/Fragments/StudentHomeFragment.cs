/*
 * Builds the student dashboard: it fills the profile header from the "Login" shared preferences,
 * decides whether to show a pending-feedback banner, and wires each menu tile to a destination.
 * The banner depends on two other preference files: "FeedBackStatus", which
 * StudentFeedbackFragment writes, and "FeedBackEndDate". Most tiles swap a new fragment into the
 * activity's content_frame and set the activity title. Others open a web page through an
 * ACTION_VIEW intent or start the QR scanner activity.
 */
using Android.App;
using Android.Appwidget;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Google.Android.Material.BottomNavigation;
using System;
using System.Text;

namespace VallaVik.Fragments
{
    public class StudentHomeFragment : FragmentBase
    {
        private ImageView ProfileImage;
        private TextView tvUserName;
        private TextView tvemail;
        private TextView tvCourse;
        private TextView tvtime;
        private TextView txtfeedstatus;

        private TextView tvRegistrationNo;
        private TextView tvUniversityRollNo;
        private ISharedPreferences SR;

        /// <summary>
        /// Reused: it first holds the "FeedBackStatus" preferences and then, once the status is
        /// read, the "FeedBackEndDate" ones.
        /// </summary>
        private ISharedPreferences SP;
        private ISharedPreferences SD;

        /// <summary>
        /// 1 when a stored feedback end date lies in the future, 2 when none is stored or it has
        /// passed.
        /// </summary>
        private int FeedBackEndDateStatus;

        private LinearLayout lin_myprofile;
        private LinearLayout lin_attendance;
        private LinearLayout lin_attendancereport;
        private LinearLayout lin_study;
        private LinearLayout lin_fees;
        private LinearLayout lin_feedback;
        private LinearLayout lin_insfeedback;
        private LinearLayout lin_notice;
        private LinearLayout lin_icard;
        private LinearLayout lin_attendanceqrsemwise;
        private LinearLayout lin_Conduct;
        private LinearLayout lin_calender;
        private LinearLayout lin_Routine;
        private LinearLayout lin_result;
        private LinearLayout lin_downloadreport;
        private LinearLayout lin_feedbcakstatus;
        private LinearLayout lin_attendancereportsemwise;
        private LinearLayout lin_studentmarksheet;
        private LinearLayout lin_leaving_certificate;
        private LinearLayout lin_principalfeedback;

        DateTime currentdate;
        DateTime feedbackEndDate;
        /// <summary>
        /// Set only when an end date is stored, so the banner text never uses it while it is null.
        /// </summary>
        string FeedbackEndByString;
        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
        }
        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var view = inflater.Inflate(Resource.Layout.home_student, container, false);

            ProfileImage = (ImageView)view.FindViewById(Resource.Id.profileImage);
            tvUserName = (TextView)view.FindViewById(Resource.Id.txtName);
            tvemail = (TextView)view.FindViewById(Resource.Id.tvEmail);
            tvCourse = (TextView)view.FindViewById(Resource.Id.tvCourse);
            tvtime = (TextView)view.FindViewById(Resource.Id.tvTime);
            tvRegistrationNo = (TextView)view.FindViewById(Resource.Id.tvRegistrationNo);
            tvUniversityRollNo = (TextView)view.FindViewById(Resource.Id.tvUniversityRollNo);
            lin_myprofile = (LinearLayout)view.FindViewById(Resource.Id.linmyProfile);
            lin_attendance = (LinearLayout)view.FindViewById(Resource.Id.lin_Attendance);
            lin_attendancereport = (LinearLayout)view.FindViewById(Resource.Id.linAttendanceReport);
            lin_study = (LinearLayout)view.FindViewById(Resource.Id.linStudyMaterial);
            lin_fees = (LinearLayout)view.FindViewById(Resource.Id.linFees);
            lin_feedback = (LinearLayout)view.FindViewById(Resource.Id.linFeedBack);
            lin_insfeedback = (LinearLayout)view.FindViewById(Resource.Id.linInstantFeedback);
            lin_notice = (LinearLayout)view.FindViewById(Resource.Id.linNotice);
            lin_icard = (LinearLayout)view.FindViewById(Resource.Id.lin_Icard);
            lin_principalfeedback = (LinearLayout)view.FindViewById(Resource.Id.principalbeuutydetail);
            lin_Routine= (LinearLayout)view.FindViewById(Resource.Id.linRoutine);
            lin_calender = (LinearLayout)view.FindViewById(Resource.Id.linCalender);
            lin_Conduct = (LinearLayout)view.FindViewById(Resource.Id.lin_Conduct);
            lin_attendancereportsemwise = (LinearLayout)view.FindViewById(Resource.Id.lin_attendancereportsemwise);
            lin_studentmarksheet= (LinearLayout)view.FindViewById(Resource.Id.lin_viewallmarks);
            lin_leaving_certificate = (LinearLayout)view.FindViewById(Resource.Id.lin_leaving_certificate);
            lin_attendanceqrsemwise= (LinearLayout)view.FindViewById(Resource.Id.lin_attendanceqrsemwise);
            lin_downloadreport = (LinearLayout)view.FindViewById(Resource.Id.lin_Downloaddocs);
            lin_feedbcakstatus = (LinearLayout)view.FindViewById(Resource.Id.lin_feedbcakstatus);
            lin_result = (LinearLayout)view.FindViewById(Resource.Id.lin_result);
            txtfeedstatus = (TextView)view.FindViewById(Resource.Id.txtFeedstatus);

            // Each missing key reads as an empty string, which the checks below treat as absent.
            SR = Application.Context.GetSharedPreferences("Login", FileCreationMode.Private);
            var showimage = SR.GetString("ImageUrl", "");
            var eml = SR.GetString("email", "");
            var Clg = SR.GetString("CourseName", "");
            var Name = SR.GetString("StudentName", "");
            var StuId = SR.GetString("StudentCode", "");
            var Registion = SR.GetString("RegistrationNo", "");
            var UniversityNo = SR.GetString("UniversityRollNo", "");

            // "1" is the only status that can show the banner; StudentFeedbackFragment writes "2"
            // when the current feedback list comes back null.
            SP = Application.Context.GetSharedPreferences("FeedBackStatus", FileCreationMode.Private);
            var FeedBackS = SP.GetString("Status", "");

            SP = Application.Context.GetSharedPreferences("FeedBackEndDate", FileCreationMode.Private);
            var FeedEndD = SP.GetString("EndDate", "");

            

            // With no stored end date the status is 2, so the banner stays hidden whatever
            // FeedBackS holds.
            if (FeedEndD == "")
            {
                feedbackEndDate = DateTime.MinValue;
                currentdate = DateTime.Now;
                FeedBackEndDateStatus = 2;
            }
            else
            {
                // Convert.ToDateTime parses with the current culture and throws a FormatException
                // on a string it cannot read, which would stop the view from being built.
                feedbackEndDate = Convert.ToDateTime(FeedEndD);
                currentdate = DateTime.Now;
                // Uses the long weekday name, a two-digit day, the short month name and a
                // four-digit year; the header clock below uses the same pattern.
                FeedbackEndByString = feedbackEndDate.ToString("dddd, dd MMM yyyy");

                // Equal counts as passed, and the comparison includes time of day. An end date
                // stored without a time parses to midnight, so from the start of that day the
                // status is already 2.
                if (feedbackEndDate <= currentdate)
                {
                    FeedBackEndDateStatus = 2;
                }
                else
                {
                    FeedBackEndDateStatus = 1;
                }

            }
           
            // Only status "1" with a future end date shows the banner; the other two branches both
            // hide it. For example, status "1" with a passed end date, or status "2" with a future
            // one, falls to the last branch.
            if (FeedBackS == "1" && FeedBackEndDateStatus == 1)
            {
                lin_feedbcakstatus.Visibility = ViewStates.Visible;
                txtfeedstatus.Text = "*Your assigned feedback is not complete.Last date of Feedback submission is -" + FeedbackEndByString + ".  ...Click here to go to Feedback page";

                txtfeedstatus.Selected = true;
            }
            else if (FeedBackS != "1" && FeedBackEndDateStatus != 1)
            {
                lin_feedbcakstatus.Visibility = ViewStates.Gone;
                txtfeedstatus.Selected = true;
            }
            else
            {
                lin_feedbcakstatus.Visibility = ViewStates.Gone;
                txtfeedstatus.Selected = true;
            }


            // Keeps the text before the first '['. A name without '[' is shown whole, and an empty
            // name splits into one empty string, so index 0 always exists.
            var nameParts = Name.Split('[');

            tvUserName.Text = nameParts[0];
            tvCourse.Text = Clg;
            // The view named for email shows the student code read from StudentCode.
            tvemail.Text = StuId;
            // An empty registration or university roll number shows "Not Registered" instead of a
            // blank field.
            if(Registion=="")
            {
                tvRegistrationNo.Text = "Not Registered";
            }
            else
            {
                tvRegistrationNo.Text = Registion;
            }
           
            if (UniversityNo=="")
            {
                tvUniversityRollNo.Text = "Not Registered";
            }
            else
            {
                tvUniversityRollNo.Text = UniversityNo;
            }
            tvtime.Text = System.DateTime.Now.ToString("dddd, dd MMM yyyy");


            // Glide fetches the image URL from preferences off the main thread, crops it to a
            // circle and sets it on ProfileImage, tying the request to the container activity's
            // lifecycle.
            Com.Bumptech.Glide.Glide.With(ContainerActivity).
                    AsBitmap().
                    Load(showimage).
                    Apply(Com.Bumptech.Glide.Request.RequestOptions.CircleCropTransform()).
                    Into(ProfileImage);

            // Handlers are attached to the freshly inflated views, so each OnCreateView subscribes
            // every tile exactly once.
            lin_myprofile.Click += Lin_myprofile_Click;
            lin_attendance.Click += Lin_attendance_Click;
            lin_attendancereport.Click += Lin_attendancereport_Click;
            lin_study.Click += Lin_study_Click;
            lin_fees.Click += Lin_fees_Click;
            lin_feedback.Click += Lin_feedback_Click;
            lin_insfeedback.Click += Lin_insfeedback_Click;
            lin_notice.Click += Lin_notice_Click;
            lin_icard.Click += Lin_icard_Click;
            lin_Conduct.Click += Lin_Conduct_Click;
            lin_Routine.Click += Lin_Routine_Click;
            lin_calender.Click += Lin_calender_Click;
            lin_principalfeedback.Click += Lin_principalfeedback_Click;
            lin_downloadreport.Click += Lin_downloadreport_Click;
            // The banner reuses the feedback tile's handler, so tapping either one opens the same
            // feedback screen.
            lin_feedbcakstatus.Click += Lin_feedback_Click;
            lin_attendancereportsemwise.Click += Lin_attendancereportsemwise_Click;
            lin_studentmarksheet.Click += Lin_studentmarksheet_Click;
            lin_leaving_certificate.Click += Lin_leaving_certificate_Click;
            lin_attendanceqrsemwise.Click += Lin_attendanceqrsemwise_Click;
            lin_result.Click += Lin_result_Click;
            return view;

        }

        /// <summary>
        /// Opens the form in whichever installed app handles ACTION_VIEW; StartActivity throws
        /// ActivityNotFoundException if no app can.
        /// </summary>
        private void Lin_principalfeedback_Click(object sender, EventArgs e)
        {
            var uri = Android.Net.Uri.Parse("https://docs.google.com/forms/d/e/FORM_ID_PLACEHOLDER/viewform");
            var intent = new Intent(Intent.ActionView, uri);
            StartActivity(intent);
        }

        private void Lin_attendanceqrsemwise_Click(object sender, EventArgs e)
        {
            // Starts a separate activity instead of replacing the fragment in content_frame.
            var newIntent = new Intent(this.Activity, typeof(Activities.QRScannerActivity));
            StartActivity(newIntent);
        }
        private void Lin_leaving_certificate_Click(object sender, EventArgs e)
        {
            // Replace removes the current fragment, this dashboard, from content_frame. The
            // transaction is not added to the back stack, so Back does not return to the dashboard
            // through it. Commit is scheduled rather than run at once, while the title changes
            // immediately.
            var frag = new CollegeLeavingCertificateFragment();
            var transaction = FragmentManager.BeginTransaction();
            transaction.Replace(Resource.Id.content_frame, frag);
            transaction.Commit();
            ContainerActivity.Title = "College Leaving Certificate";
        }

        private void Lin_studentmarksheet_Click(object sender, EventArgs e)
        {
            // Opens the marks list, which starts loading its data as soon as its view is created.
            var frag = new StudentMarksheetFragment();
            var transaction = FragmentManager.BeginTransaction();
            transaction.Replace(Resource.Id.content_frame, frag);
            transaction.Commit();
            ContainerActivity.Title = "Student Marks View";
        }

        private void Lin_attendancereportsemwise_Click(object sender, EventArgs e)
        {
            var frag = new StudentAttendanceReportSemWiseFragment();
            var transaction = FragmentManager.BeginTransaction();
            transaction.Replace(Resource.Id.content_frame, frag);
            transaction.Commit();
            ContainerActivity.Title = "Sem Wise Attendance Report";
        }

        private void Lin_downloadreport_Click(object sender, EventArgs e)
        {
            var frag = new StudentDownloadListFragment();
            var transaction = FragmentManager.BeginTransaction();
            transaction.Replace(Resource.Id.content_frame, frag);
            transaction.Commit();
            ContainerActivity.Title = "Download Ducuments";
        }

        private void Lin_result_Click(object sender, EventArgs e)
        {
            var frag = new StudentResultFragment();
            var transaction = FragmentManager.BeginTransaction();
            transaction.Replace(Resource.Id.content_frame, frag);
            transaction.Commit();
            ContainerActivity.Title = "Result";
        }

        private void Lin_calender_Click(object sender, EventArgs e)
        {
            // Like the routine and conduct tiles, this hands a fixed college page to an external
            // viewer rather than loading it in the app.
            var uri =Android.Net.Uri.Parse("https://www.college.example/academic-calendar.php");
            var intent = new Intent(Intent.ActionView, uri);
            StartActivity(intent);
        }

        private void Lin_Routine_Click(object sender, EventArgs e)
        {
            var uri = Android.Net.Uri.Parse("https://www.college.example/class-routine.php");
            var intent = new Intent(Intent.ActionView, uri);
            StartActivity(intent);
        }

        private void Lin_Conduct_Click(object sender, EventArgs e)
        {
            var uri = Android.Net.Uri.Parse("https://www.college.example/code-of-conduct-for-students.php");
            var intent = new Intent(Intent.ActionView, uri);
            StartActivity(intent);

        }

        private void Lin_icard_Click(object sender, EventArgs e)
        {
            // The I-Card screen builds its page address from the student id in preferences, so it
            // needs the same "Login" data as this fragment.
            var frag = new StudentICardFragment();
            var transaction = FragmentManager.BeginTransaction();
            transaction.Replace(Resource.Id.content_frame, frag);
            transaction.Commit();
            ContainerActivity.Title = "My I-Card";
        }

        private void Lin_notice_Click(object sender, EventArgs e)
        {
            var frag = new StudentNoticeFragment();
            var transaction = FragmentManager.BeginTransaction();
            transaction.Replace(Resource.Id.content_frame, frag);
            transaction.Commit();
            ContainerActivity.Title = "My Notice";
        }

        private void Lin_insfeedback_Click(object sender, EventArgs e)
        {
            // Opens FeedbackFragment, a different screen from the StudentFeedbackFragment that the
            // feedback tile and the banner open.
            var frag = new FeedbackFragment();
            var transaction = FragmentManager.BeginTransaction();
            transaction.Replace(Resource.Id.content_frame, frag);
            transaction.Commit();
            ContainerActivity.Title = " Instant Feedback";
        }

        private void Lin_feedback_Click(object sender, EventArgs e)
        {
            // Shared by the feedback tile and the banner. The opened fragment may write
            // FeedBackStatus, which this dashboard reads the next time its view is created.
            var frag = new StudentFeedbackFragment();
            var transaction = FragmentManager.BeginTransaction();
            transaction.Replace(Resource.Id.content_frame, frag);
            transaction.Commit();
            ContainerActivity.Title = "Feedback";
        }

        private void Lin_fees_Click(object sender, EventArgs e)
        {
            var frag = new FeesFragment();
            var transaction = FragmentManager.BeginTransaction();
            transaction.Replace(Resource.Id.content_frame, frag);
            transaction.Commit();
            ContainerActivity.Title = "My Fees";
        }

        private void Lin_study_Click(object sender, EventArgs e)
        {
            // The study-material tile leaves the app for the college's learning system page.
            var uri = Android.Net.Uri.Parse("https://www.college.example/learning-management-system.php");
            var intent = new Intent(Intent.ActionView, uri);
            StartActivity(intent);
        }

        private void Lin_attendancereport_Click(object sender, EventArgs e)
        {
            var frag = new AttendanceReportSeenByStudentFragment();
            var transaction = FragmentManager.BeginTransaction();
            transaction.Replace(Resource.Id.content_frame, frag);
            transaction.Commit();
            ContainerActivity.Title = "Attendance Summary Report";
        }

        private void Lin_attendance_Click(object sender, EventArgs e)
        {
            // Each tap builds a new fragment instance, so no state carries over from an earlier
            // visit.
            var frag = new AttendanceFragment();
            var transaction = FragmentManager.BeginTransaction();
            transaction.Replace(Resource.Id.content_frame, frag);
            transaction.Commit();
            ContainerActivity.Title = "Attendence";
        }

        private void Lin_myprofile_Click(object sender, System.EventArgs e)
        {
            var frag = new MyProfileFragment();
            var transaction = FragmentManager.BeginTransaction();
            transaction.Replace(Resource.Id.content_frame, frag);
            transaction.Commit();
            ContainerActivity.Title = "My Profile";
        }
    }
}
