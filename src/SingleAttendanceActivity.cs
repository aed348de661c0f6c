/*
 * Shows one attendance entry passed in through Intent extras. Each string extra is read once in
 * OnCreate and copied into its TextView, with no further processing. The status text gets a colour
 * only for the exact values "Yes" and "No".
 */
using Android.OS;
using Android.Widget;
using Android.App;
using Android.Content.PM;
using Android.Graphics;

namespace VallaVik
{
    [Activity(Label = "Student Attendance", Theme = "@style/Theme.DesignDemo")]
    public class SingleAttendanceActivity : Activity
    {
        private string TeacherName;
        private string SemNo;
        private string PeriodName;
        private string SessionName;
        private string SubjectName;
        private string SubjectType;
        private string Paper;
        private string IsPresent;
        private string Year;
        /// <summary>
        /// Each view is looked up once in OnCreate after SetContentView, which has to come first or
        /// FindViewById finds nothing.
        /// </summary>
        private TextView _TeacherName, _SemNo, _PeriodName, _SessionName, _SubjectName, subjectType, paper, isPresent,year;
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.single_attendance_layout);

            // GetStringExtra gives null for a missing key, so a caller that leaves out an extra
            // gets a blank field rather than an error.
            TeacherName = Intent.GetStringExtra("TeacherName");
            SemNo = Intent.GetStringExtra("SemNo");
            PeriodName = Intent.GetStringExtra("PeriodName");
            SessionName = Intent.GetStringExtra("SessionName");
            SubjectName = Intent.GetStringExtra("SubjectName");
            SubjectType = Intent.GetStringExtra("SubjectType");
            Paper = Intent.GetStringExtra("Paper");
            IsPresent = Intent.GetStringExtra("IsPresent");
            Year= Intent.GetStringExtra("Year");

            _SessionName = FindViewById<TextView>(Resource.Id.textViewSessionName);
            year = FindViewById<TextView>(Resource.Id.textViewYear);
            _PeriodName = FindViewById<TextView>(Resource.Id.textViewPeriod);
            _SubjectName = FindViewById<TextView>(Resource.Id.textViewSubject);
            subjectType = FindViewById<TextView>(Resource.Id.textViewSubjectType);
            paper = FindViewById<TextView>(Resource.Id.textViewPaper);
            _SemNo = FindViewById<TextView>(Resource.Id.textViewSem);
            _TeacherName = FindViewById<TextView>(Resource.Id.textViewTeacherName);
            isPresent = FindViewById<TextView>(Resource.Id.textViewStatus);


            _TeacherName.Text = TeacherName;
            _SessionName.Text = SessionName;
            year.Text = Year;
            _PeriodName.Text = PeriodName;
            _SubjectName.Text = SubjectName;
            subjectType.Text = SubjectType;
            paper.Text = Paper;
            _SemNo.Text = SemNo;
            // The comparison is exact and case-sensitive: "Yes" turns green, "No" turns red, and
            // anything else, such as "yes" or null, leaves the status view with its layout text
            // and colour.
            if (IsPresent == "Yes")
            {
                isPresent.SetTextColor(Color.ParseColor("#05d631"));
                isPresent.Text = IsPresent;
            }
            else if (IsPresent == "No")
            {
                isPresent.SetTextColor(Color.ParseColor("#ff2406"));
                isPresent.Text = IsPresent;
            }
        }
    }
}
