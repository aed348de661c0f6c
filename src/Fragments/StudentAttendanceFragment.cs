/*
 * Builds a chain of dependent spinners. An employee uses them to pick the session, programme,
 * year, semester, subject type, subject, stream, section, period, paper and date for a class, and
 * then StudentAttendanceActivity opens with those choices as intent extras. OnCreateView finds the
 * views, reads the logged-in employee from shared preferences, and starts async loads of sessions,
 * programmes, sections and streams from EmployeeHttpService. Every other spinner starts with a
 * lone SELECT entry. Each ItemSelected handler stores the chosen id in a field and calls the Bind
 * methods for the lists that depend on it, and those methods read the same fields when they query
 * the service. The submit handler checks the fields in a fixed order and stops at the first
 * missing choice.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Content.Res;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using AndroidX.RecyclerView.Widget;
using AndroidX.Fragment.App;
using VallaVik.Adapter;
using VallaVik.Model;
using VallaVik.HttpResponce;

namespace VallaVik.Fragments
{
    /// <summary>
    /// Implements DatePickerDialog.IOnDateSetListener and passes itself to the date picker
    /// fragment, so the chosen date comes back through OnDateSet.
    /// </summary>
    public class StudentAttendanceFragment : FragmentBase, DatePickerDialog.IOnDateSetListener 
    {
        /// <summary>
        /// Rebuilt by BindYear. The index of each entry matches the spinner position that
        /// spnYear_ItemSelected reads.
        /// </summary>
        List<YearModel> year = new List<YearModel>();
        List<SubjectType> subjectTypes = new List<SubjectType>();
        List<Period> period = new List<Period>();
        List<PaperModel> papers = new List<PaperModel>();
        SubjectEmployeeMapModel mappedsubject = new SubjectEmployeeMapModel();
        List<StreamModel> streams = new List<StreamModel>();
        List<ADMSessionMaster> session = new List<ADMSessionMaster>();
        List<Section> sections = new List<Section>();
        List<PaperModel> paperlist = new List<PaperModel>();
        List<Subject> subjects = new List<Subject>();
        List<Programme> programmes = new List<Programme>();
        List<SemesterModel> semesters = new List<SemesterModel>();
        /// <summary>
        /// Starts as "SELECT", so the submit check rejects the form until a programme with a real
        /// code is picked.
        /// </summary>
        string programmeCode = "SELECT";
        /// <summary>
        /// Selection state shared by the handlers and the Bind methods. The string ids hold "0"
        /// while the SELECT row is chosen, which is the value the submit checks compare against.
        /// </summary>
        DateTime _selectedStartDate;
        LinearLayout layoutDatePicker;
        Spinner spnAcademicSession;
        Spinner spnProgramme, spnYear, spnSemester, spnsubType, spnSubject, spnSection, spnPaper
            , spnPeriod, spnStream;
        string User, EmpCode;
        string AttendanceDate;
        string ProgrammeCodenew, yearid, semid, SubTypeId, subjectName, subjectId, sectionId, periodId, SemNo, SubjectTypeName;
        TextView fromDate;
        Button btnSubmit;
        /// <summary>
        /// These ints stay 0 until their spinners report a selection. BtnSubmit_Click treats a
        /// sessionid of 0 as no session chosen.
        /// </summary>
        int sessionid, streamId, paperId;
        /// <summary>
        /// Single placeholder entry for the spinners whose real lists depend on earlier choices.
        /// </summary>
        string[] ArrSpinner = new string[] { "SELECT" };
        ISharedPreferences sp;
        DateTime date;
        int programid;
        string SubjectName, PaperName;
        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
        }

        /// <summary>
        /// Inflates the layout, defaults the date to today, wires the click handlers and starts the
        /// first data loads. The dependent spinners get placeholder adapters until their parents
        /// are chosen.
        /// </summary>
        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            View v = inflater.Inflate(Resource.Layout.fragment_hod_attendance, container, false);

            spnAcademicSession = (Spinner)v.FindViewById(Resource.Id.spnAcademicSession);
            spnProgramme = (Spinner)v.FindViewById(Resource.Id.spnProgramme);
            spnYear = (Spinner)v.FindViewById(Resource.Id.spnYear);
            spnSemester = (Spinner)v.FindViewById(Resource.Id.spnSemester);
            spnPaper = (Spinner)v.FindViewById(Resource.Id.spnPaper);
            spnPeriod = (Spinner)v.FindViewById(Resource.Id.spnPeriod);
            spnsubType = (Spinner)v.FindViewById(Resource.Id.spnsubType);
            spnSubject = (Spinner)v.FindViewById(Resource.Id.spnSubject);
            spnSection = (Spinner)v.FindViewById(Resource.Id.spnSection);
            layoutDatePicker = (LinearLayout)v.FindViewById(Resource.Id.layoutDatePicker);
            btnSubmit = (Button)v.FindViewById(Resource.Id.btnSubmit);
            spnStream = (Spinner)v.FindViewById(Resource.Id.spnStream);
                        
            fromDate = (TextView)v.FindViewById(Resource.Id.fromDate);
            // The date is kept as yyyy-MM-dd text. BtnSubmit_Click parses this exact text, and the
            // intent passes it on unchanged.
            fromDate.Text = "Date: " + DateTime.Now.ToString("yyyy-MM-dd");
            AttendanceDate = (DateTime.Now.ToString("yyyy-MM-dd"));

            // Reads the logged-in employee's values from the "EmployeeLogin" preferences file. An
            // empty string is used when a key is missing.
            sp = Android.App.Application.Context.GetSharedPreferences("EmployeeLogin", FileCreationMode.Private);            
            User = sp.GetString("EmployeeId", "");
            EmpCode = sp.GetString("EmpCode", "");

            btnSubmit.Click += BtnSubmit_Click;
            fromDate.Click += fromDate_Click;
            // Shown before the loads start. Each Bind method hides it in its own completion or
            // error path, so whichever load finishes first dismisses it.
            ContainerActivity.ProgressDialog.Show();

            // These are async void calls, so OnCreateView does not wait for them. The method
            // returns while the network requests are still pending, and their spinners fill in
            // later.
            BindSession();
            BindProgramme();

            layoutDatePicker.Click += _layoutDatePickerAttendance_Click;

            // Runs before any session or year is chosen. sessionid is 0, and Convert.ToInt32 of
            // the null yearid gives 0, so the first section request uses zeros and a null subject
            // type.
            BindSection();
            BindStream();

            spnSemester.Adapter = new ArrayAdapter<string>(ContainerActivity, Android.Resource.Layout.SimpleListItem1, ArrSpinner);
            spnSubject.Adapter = new ArrayAdapter<string>(ContainerActivity, Android.Resource.Layout.SimpleListItem1, ArrSpinner);
            spnYear.Adapter = new ArrayAdapter<string>(ContainerActivity, Android.Resource.Layout.SimpleListItem1, ArrSpinner);
            spnsubType.Adapter = new ArrayAdapter<string>(ContainerActivity, Android.Resource.Layout.SimpleListItem1, ArrSpinner);
            spnPeriod.Adapter = new ArrayAdapter<string>(ContainerActivity, Android.Resource.Layout.SimpleListItem1, ArrSpinner);
            spnSection.Adapter = new ArrayAdapter<string>(ContainerActivity, Android.Resource.Layout.SimpleListItem1, ArrSpinner);
            spnPaper.Adapter = new ArrayAdapter<string>(ContainerActivity, Android.Resource.Layout.SimpleListItem1, ArrSpinner);

            return v;
        }
        /// <summary>
        /// Validates the selection fields one at a time and shows an alert for the first one that
        /// is missing. When every check passes, it starts the attendance activity with the chosen
        /// ids.
        /// </summary>
        void BtnSubmit_Click(object sender, EventArgs e)
        {
            string attendanceback;
            DateTime vdate = DateTime.Now;
            // Both dates are reduced to whole days by formatting to yyyy-MM-dd and parsing back. A
            // date picked two days ago gives TotalDays 2, and tomorrow gives -1.
            TimeSpan result = Convert.ToDateTime(vdate.ToString("yyyy-MM-dd")) - Convert.ToDateTime(AttendanceDate);
            attendanceback = Convert.ToString(result.TotalDays);
            // The day difference is compared as text, so only results of exactly "0", "1" or "2"
            // pass. Future dates produce negative values and are rejected here.
            if (attendanceback != "2" && attendanceback != "1" && attendanceback != "0")
            {
                DialogHelper.ShowDialogAlert("Alert", "You can enter only Current Date and previous 2 date\u00A0attendance", ContainerActivity);
                return;
            }

            if (sessionid == 0)
            {
                DialogHelper.ShowDialogAlert("Alert", "Please Choose Session!", ContainerActivity);
                return;
            }
            if (programmeCode == "SELECT")
            {
                DialogHelper.ShowDialogAlert("Alert", "Please Choose Programme!", ContainerActivity);
                return;
            }
            if (yearid == "0")
            {
                DialogHelper.ShowDialogAlert("Alert", "Please Choose Year!", ContainerActivity);
                return;
            }
            // A semester is required only for PG and BCA. For UG, spnYear_ItemSelected may have
            // disabled the semester spinner.
            if (programmeCode == "PG" || programmeCode == "BCA")
            {
                if (semid == "0")
                {
                    DialogHelper.ShowDialogAlert("Alert", "Please Choose Semester!", ContainerActivity);
                    return;
                }
            }
            // A subject type is required only when the programme is UG.
            if (SubTypeId == "0" && programmeCode == "UG")
            {
                DialogHelper.ShowDialogAlert("Alert", "Please Choose Subject Type!", ContainerActivity);
                return;
            }
            if (subjectId == "0")
            {
                DialogHelper.ShowDialogAlert("Alert", "Please Choose Subject!", ContainerActivity);
                return;
            }
            if (sectionId == "0")
            {
                DialogHelper.ShowDialogAlert("Alert", "Please Choose Section!", ContainerActivity);
                return;
            }
            if (periodId == "0")
            {
                DialogHelper.ShowDialogAlert("Alert", "Please Choose Period!", ContainerActivity);
                return;
            }
            // OnCreateView always sets AttendanceDate to today, so this branch is reached only if
            // that assignment did not happen.
            if (AttendanceDate == null)
            {
                DialogHelper.ShowDialogAlert("Alert", "Please Select Date!", ContainerActivity);
                return;
            }

            // sessionid and paperId go in as ints and the other ids as strings. paperId stays 0
            // and the names can be null when no paper or subject row was picked, because paper is
            // not one of the checks above.
            Intent intent = new Intent(ContainerActivity, typeof(Activities.StudentAttendanceActivity));
            // NewTask is added because the activity is started from the fragment's container
            // context.
            intent.AddFlags(ActivityFlags.NewTask);
            intent.PutExtra("sessionid", sessionid);
            intent.PutExtra("yearid", yearid);
            intent.PutExtra("semid", semid);
            intent.PutExtra("SubTypeId", SubTypeId);
            intent.PutExtra("subjectId", subjectId);
            intent.PutExtra("sectionId", sectionId);            
            intent.PutExtra("paperId", paperId);
            intent.PutExtra("Date", AttendanceDate);
            intent.PutExtra("periodId", periodId);
            intent.PutExtra("subjectName", SubjectName);
            intent.PutExtra("paperName", PaperName);
            StartActivity(intent);
        }

        /// <summary>
        /// Opens the date picker preset to today. OnDateSet receives the result.
        /// </summary>
        private void _layoutDatePickerAttendance_Click(object sender, EventArgs e)
        {

            DatePickerDialogFragmen frag = new DatePickerDialogFragmen(this.Activity, DateTime.Now, this);
            frag.Show(this.FragmentManager, null);
        }

        /// <summary>
        /// Tapping the date text opens the same picker as the surrounding layout.
        /// </summary>
        private void fromDate_Click(object sender, EventArgs e)
        {

            DatePickerDialogFragmen frag = new DatePickerDialogFragmen(this.Activity, DateTime.Now, this);
            frag.Show(this.FragmentManager, null);
        }

        /// <summary>
        /// Android's DatePicker reports months starting from zero, so month 0 becomes January
        /// through the +1. The new date then replaces both the label and AttendanceDate.
        /// </summary>
        public void OnDateSet(DatePicker view, int year, int month, int dayOfMonth)
        {
            date = new DateTime(year, month + 1, dayOfMonth);
            fromDate.Text = "Date: " + date.ToString("yyyy-MM-dd");
            AttendanceDate = (date.ToString("yyyy-MM-dd"));
        }

        /// <summary>
        /// Fetches the academic sessions and shows their names. No SELECT row is added, so spinner
        /// position n maps straight to session[n].
        /// </summary>
        private async void BindSession()
        {
            try
            {
                session = await new EmployeeHttpService().GetSessionAsync();
                if (session != null)
                {
                    var Sessionarr = session.Select(x => x.SessionName).ToArray();
                    // Subscribed before the adapter is set. A spinner reports its initial
                    // selection through ItemSelected once laid out, so the first session is chosen
                    // and sessionid is filled without user action.
                    spnAcademicSession.ItemSelected += spnSession_ItemSelected;
                    ArrayAdapter<string> sessionadapter = new ArrayAdapter<string>(this.ContainerActivity, Android.Resource.Layout.SimpleListItem1, Sessionarr);
                    spnAcademicSession.Adapter = sessionadapter;
                    ContainerActivity.ProgressDialog.Hide();
                }
            }
            catch (Exception ex)
            {
                // A failed request leaves the session spinner without an adapter. The only visible
                // effect is that the progress dialog closes.
                ContainerActivity.ProgressDialog.Hide();
            }
            finally
            {
                ContainerActivity.ProgressDialog.Hide();
            }
        }

        /// <summary>
        /// Stores the chosen session id and reloads sections, subjects and papers, because the
        /// query for each of those includes sessionid.
        /// </summary>
        private void spnSession_ItemSelected(object sender, AdapterView.ItemSelectedEventArgs e)
        {
            Spinner spinner = (Spinner)sender;
            sessionid = Convert.ToInt32(session[e.Position].SessionId);

            BindSection();
            BindSubject();
            BindPaper();
        }

        /// <summary>
        /// Loads the programme list and shows each ProgrammeCode. Like sessions, no placeholder row
        /// is inserted, so positions index programmes directly.
        /// </summary>
        private async void BindProgramme()
        {
            try
            {
                programmes = await new EmployeeHttpService().GetProgrammeAsync();
                if (programmes != null)
                {
                    var Programmearr = programmes.Select(x => x.ProgrammeCode).ToArray();
                    spnProgramme.Adapter = new ArrayAdapter<string>(ContainerActivity, Android.Resource.Layout.SimpleListItem1, Programmearr);
                    ContainerActivity.ProgressDialog.Hide();

                    // Hooked only after a successful load. If the request fails or returns null,
                    // choosing a programme has no effect.
                    spnProgramme.ItemSelected += spnProgramme_ItemSelected;
                }
            }
            catch (Exception ex)
            {
                ContainerActivity.ProgressDialog.Hide();
            }
            finally
            {
                ContainerActivity.ProgressDialog.Hide();
            }

        }

        /// <summary>
        /// Records the programme code and numeric id. Unless the code is "SELECT", it then rebuilds
        /// years, loads periods for this programme id, reloads papers and rebuilds the subject
        /// types.
        /// </summary>
        private void spnProgramme_ItemSelected(object sender, AdapterView.ItemSelectedEventArgs e)
        {
            Spinner spinner = (Spinner)sender;
            programmeCode = Convert.ToString(programmes[e.Position].ProgrammeCode);
            programid = Convert.ToInt32(programmes[e.Position].ProgrammeId);

            if (programmeCode != "SELECT")
            {
                ProgrammeCodenew = programmeCode;
                BindYear(programmeCode);
                BindPeriod(programid);
                BindPaper();
                BindSubjectType("0");
            }
        }

        /// <summary>
        /// Builds a fixed year list from the programme code. UG and BCA get three years, PG gets
        /// two, and any other code gets only SELECT. Yearid "0" marks the placeholder.
        /// </summary>
        private void BindYear(string ProgrammeCode)
        {

            {
                if (ProgrammeCode.Equals("UG") || ProgrammeCode.Equals("BCA"))
                {
                    year.Clear();
                    year.Insert(0, new YearModel { Yearid = "0", YearName = "SELECT" });
                    year.Insert(1, new YearModel { Yearid = "1", YearName = "1st Year" });
                    year.Insert(2, new YearModel { Yearid = "2", YearName = "2nd Year" });
                    year.Insert(3, new YearModel { Yearid = "3", YearName = "3rd Year" });
                }
                else if (ProgrammeCode.Equals("PG"))
                {
                    year.Clear();
                    year.Insert(0, new YearModel { Yearid = "0", YearName = "SELECT" });
                    year.Insert(1, new YearModel { Yearid = "1", YearName = "1st Year" });
                    year.Insert(2, new YearModel { Yearid = "2", YearName = "2nd Year" });
                }
                else
                {
                    year.Clear();
                    year.Insert(0, new YearModel { Yearid = "0", YearName = "SELECT" });
                }
                var YearType = year.Select(x => x.YearName).ToArray();
                spnYear.Adapter = new ArrayAdapter<string>(ContainerActivity, Android.Resource.Layout.SimpleListItem1, YearType);
                spnYear.ItemSelected += spnYear_ItemSelected;
            }
        }

        /// <summary>
        /// Stores the chosen year, reloads sections for it, and decides whether the semester
        /// spinner can be used before rebuilding semesters and subjects.
        /// </summary>
        private void spnYear_ItemSelected(object sender, AdapterView.ItemSelectedEventArgs e)
        {
            Spinner spinner = (Spinner)sender;
            yearid = year[e.Position].Yearid;
            BindSection();
            // && binds tighter than ||, so the test reads as UG with session id below 10, or UG
            // with session 11 and year 2 or 3, or UG with session 13 and year 3. For example, UG
            // with session 11 and year 2 disables the semester spinner, while session 11 with year
            // 1 enables it.
            if (programmeCode.Equals("UG") && Convert.ToInt32(sessionid) < 10 || (programmeCode.Equals("UG") && Convert.ToInt32(sessionid) == 11 && Convert.ToInt32(yearid) == 2) || (programmeCode.Equals("UG") && Convert.ToInt32(sessionid) == 11 && Convert.ToInt32(yearid) == 3) || (programmeCode.Equals("UG") && Convert.ToInt32(sessionid) == 13 && Convert.ToInt32(yearid) == 3))
            {
                // Both branches rebuild the semester list and subjects. They differ only in
                // whether the user can change the semester.
                spnSemester.Enabled = false;
                BindSemester(programmeCode, yearid);
                BindSubject();
            }
            else
            {
                spnSemester.Enabled = true;
                BindSemester(programmeCode, yearid);
                BindSubject();
            }
        }

        /// <summary>
        /// Maps a year to its two semesters: year 1 gives 1 and 2, year 2 gives 3 and 4, and year 3
        /// gives 5 and 6. Semid equals the shown number for real rows, and any other year or
        /// programme leaves only SELECT with Semid "0".
        /// </summary>
        private void BindSemester(string ProgrammeCode, string Yearid)
        {
            if (ProgrammeCode.Equals("UG") || ProgrammeCode.Equals("PG") || ProgrammeCode.Equals("BCA"))
            {
                if (Yearid.Equals("1"))
                {
                    semesters.Clear();
                    semesters.Insert(0, new SemesterModel { Semid = "0", SemesterName = "SELECT" });
                    semesters.Insert(1, new SemesterModel { Semid = "1", SemesterName = "1" });
                    semesters.Insert(2, new SemesterModel { Semid = "2", SemesterName = "2" });
                }
                else if (Yearid.Equals("2"))
                {
                    semesters.Clear();
                    semesters.Insert(0, new SemesterModel { Semid = "0", SemesterName = "SELECT" });
                    semesters.Insert(1, new SemesterModel { Semid = "3", SemesterName = "3" });
                    semesters.Insert(2, new SemesterModel { Semid = "4", SemesterName = "4" });
                }
                else if (Yearid.Equals("3"))
                {
                    semesters.Clear();
                    semesters.Insert(0, new SemesterModel { Semid = "0", SemesterName = "SELECT" });
                    semesters.Insert(1, new SemesterModel { Semid = "5", SemesterName = "5" });
                    semesters.Insert(2, new SemesterModel { Semid = "6", SemesterName = "6" });
                }
                else
                {
                    semesters.Clear();
                    semesters.Insert(0, new SemesterModel { Semid = "0", SemesterName = "SELECT" });
                }
            }
            else
            {
                semesters.Clear();
                semesters.Insert(0, new SemesterModel { Semid = "0", SemesterName = "SELECT" });
            }
            var SemType = semesters.Select(x => x.SemesterName).ToArray();

            spnSemester.Adapter = new ArrayAdapter<string>(ContainerActivity, Android.Resource.Layout.SimpleListItem1, SemType);
            spnSemester.ItemSelected += spnSem_ItemSelected;
        }

        /// <summary>
        /// Stores the semester id and label, then reloads papers and subjects, since both queries
        /// depend on semid.
        /// </summary>
        private void spnSem_ItemSelected(object sender, AdapterView.ItemSelectedEventArgs e)
        {
            Spinner spinner = (Spinner)sender;
            semid = semesters[e.Position].Semid;
            SemNo = semesters[e.Position].SemesterName;
            BindPaper();
            BindSubject();
        }

        /// <summary>
        /// Builds the subject-type list. Ids such as "HONS" and "PASS" are the values that later
        /// drive BindSection and BindPaper.
        /// </summary>
        private void BindSubjectType(string Semid)
        {
            // Tests the semid field. When it holds anything but "0", including null before any
            // semester is picked, MDC and VAC are added after the four base types. When it is "0",
            // only the four base types appear.
            if (semid != "0")
            {
                subjectTypes.Clear();
                subjectTypes.Insert(0, new SubjectType { SubjectTypeId = "0", SubjectTypeName = "SELECT" });
                subjectTypes.Insert(1, new SubjectType { SubjectTypeId = "HONS", SubjectTypeName = "Honours/Major" });
                subjectTypes.Insert(2, new SubjectType { SubjectTypeId = "PASS", SubjectTypeName = "General/Minor" });
                subjectTypes.Insert(3, new SubjectType { SubjectTypeId = "COMP", SubjectTypeName = "Compulsory" });
                subjectTypes.Insert(4, new SubjectType { SubjectTypeId = "PRAC", SubjectTypeName = "Practical" });
                subjectTypes.Insert(5, new SubjectType { SubjectTypeId = "MDC", SubjectTypeName = "MDC" });
                subjectTypes.Insert(6, new SubjectType { SubjectTypeId = "VAC", SubjectTypeName = "VAC" });
            }
            else
            {
                subjectTypes.Clear();
                subjectTypes.Insert(0, new SubjectType { SubjectTypeId = "0", SubjectTypeName = "SELECT" });
                subjectTypes.Insert(1, new SubjectType { SubjectTypeId = "HONS", SubjectTypeName = "Honours/Major" });
                subjectTypes.Insert(2, new SubjectType { SubjectTypeId = "PASS", SubjectTypeName = "General/Minor" });
                subjectTypes.Insert(3, new SubjectType { SubjectTypeId = "COMP", SubjectTypeName = "Compulsory" });
                subjectTypes.Insert(4, new SubjectType { SubjectTypeId = "PRAC", SubjectTypeName = "Practical" });
            }
            var SubjType = subjectTypes.Select(x => x.SubjectTypeName).ToArray();
            spnsubType.Adapter = new ArrayAdapter<string>(ContainerActivity, Android.Resource.Layout.SimpleListItem1, SubjType);
            spnsubType.ItemSelected += spnSubType_ItemSelected;
        }
        /// <summary>
        /// Stores the chosen type and shows the progress dialog. Subjects, sections and papers all
        /// filter on SubTypeId, so all three reloads run, and the first to finish hides the dialog.
        /// </summary>
        private void spnSubType_ItemSelected(object sender, AdapterView.ItemSelectedEventArgs e)
        {
            Spinner spinner = (Spinner)sender;
            SubTypeId = subjectTypes[e.Position].SubjectTypeId;
            SubjectTypeName = subjectTypes[e.Position].SubjectTypeName;
            ContainerActivity.ProgressDialog.Show();
            BindSubject();
            BindSection();
            BindPaper();
        }

        /// <summary>
        /// Requests subjects for the current programme, year, semester, subject type, stream and
        /// session. Null year or semester ids are sent as they are, and sessionid and streamId go
        /// as 0 when unset.
        /// </summary>
        private async void BindSubject()
        {
            try
            {
                EmployeeHttpService services = new EmployeeHttpService();
                // The list is emptied before the await. A selection event that arrives during the
                // request can therefore see fewer items than the spinner shows.
                subjects.Clear();
                subjects = await services.GetSubjectlistAsync(programmeCode, yearid, semid, SubTypeId, streamId, sessionid);
                if (subjects != null)
                {
                    // The SELECT row with SubjectId 0 sits at index 0. This keeps spinner
                    // positions aligned with list indexes and gives the submit check a subjectId
                    // of "0" until a real subject is chosen.
                    subjects.Insert(0, new global::VallaVik.Model.Subject() { SubjectId = 0, SubjectName = "SELECT" });
                    var subarr = subjects.Select(x => x.SubjectName).ToArray();
                    spnSubject.Adapter = new ArrayAdapter<string>(ContainerActivity, Android.Resource.Layout.SimpleListItem1, subarr);
                    ContainerActivity.ProgressDialog.Hide();
                    spnSubject.ItemSelected += spnSubject_ItemSelected;
                }
                else
                {
                    subjects.Insert(0, new global::VallaVik.Model.Subject() { SubjectId = 0, SubjectName = "SELECT" });
                    var subarr = subjects.Select(x => x.SubjectName).ToArray();
                    spnSubject.Adapter = new ArrayAdapter<string>(ContainerActivity, Android.Resource.Layout.SimpleListItem1, subarr);
                    ContainerActivity.ProgressDialog.Hide();
                    spnSubject.ItemSelected += spnSubject_ItemSelected;
                }
            }
            catch (Exception ex)
            {
                ContainerActivity.ProgressDialog.Hide();
            }
            finally
            {
                ContainerActivity.ProgressDialog.Hide();
            }

        }

        /// <summary>
        /// Copies the chosen subject's id and name. SubjectName is the value sent to the attendance
        /// activity.
        /// </summary>
        private void spnSubject_ItemSelected(object sender, AdapterView.ItemSelectedEventArgs e)
        {
            Spinner spinner = (Spinner)sender;
            // A newer subject load may have cleared the list before this selection arrives.
            if (subjects != null && e.Position < subjects.Count)
            {
                subjectId = Convert.ToString(subjects[e.Position].SubjectId);
                subjectName = Convert.ToString(subjects[e.Position].SubjectName);
                SubjectName = subjectName;
            }
        }

        /// <summary>
        /// Loads sections for the current session, year and subject type. A null yearid becomes 0
        /// through Convert.ToInt32, so the request can run before any year is chosen.
        /// </summary>
        private async void BindSection()
        {
            try
            {
                var Session = Convert.ToInt32(sessionid);
                var Year = yearid;
                var subType = SubTypeId;
                sections = await new EmployeeHttpService().BindSectionNew(Session, Convert.ToInt32(Year), subType);
                if (sections != null)
                {
                    // Index 0 becomes a SELECT row with SectionId 0, and the service's sections
                    // follow from position 1.
                    sections.Insert(0, new global::VallaVik.Model.Section() { SectionId = 0, SectionName = "SELECT" });
                    var sectionNames = sections.Select(x => x.SectionName).ToArray();
                    spnSection.Adapter = new ArrayAdapter<string>(ContainerActivity, Android.Resource.Layout.SimpleListItem1, sectionNames);
                    // For Honours/Major subjects, the first real section is preselected so the
                    // user need not pick it. Other types stay on SELECT.
                    if (SubTypeId == "HONS")
                    {
                        spnSection.SetSelection(1);
                    }
                    spnSection.ItemSelected += spnSection_ItemSelected;

                    ContainerActivity.ProgressDialog.Hide();
                }
                else
                {
                    sections.Insert(0, new global::VallaVik.Model.Section() { SectionId = 0, SectionName = "SELECT" });
                    var sectionNames = sections.Select(x => x.SectionName).ToArray();
                    spnSection.Adapter = new ArrayAdapter<string>(ContainerActivity, Android.Resource.Layout.SimpleListItem1, sectionNames);
                }
            }
            catch (Exception ex)
            {
                ContainerActivity.ProgressDialog.Hide();
            }
            finally
            {
                ContainerActivity.ProgressDialog.Hide();
            }
        }

        /// <summary>
        /// Turns the chosen row into the string sectionId. The SELECT row gives "0", which the
        /// submit check rejects. Papers are then reloaded.
        /// </summary>
        private void spnSection_ItemSelected(object sender, AdapterView.ItemSelectedEventArgs e)
        {
            Spinner spinner = (Spinner)sender;
            if (sections[e.Position].SectionId == 0)
            {
                sectionId = "0";
            }
            else
            {
                sectionId = Convert.ToString(sections[e.Position].SectionId);
            }
            BindPaper();
        }

        /// <summary>
        /// Loads the periods for the chosen programme id and puts a SELECT row with PeriodId "0" at
        /// index 0.
        /// </summary>
        private async void BindPeriod(int Programid)
        {
            try
            {
                period = await new EmployeeHttpService().GetPeriodnAsync(Programid);
                if (period != null)
                {
                    period.Insert(0, new global::VallaVik.Model.Period() { PeriodId = "0", PeriodName = "SELECT" });
                    var periodNames = period.Select(x => x.PeriodName).ToArray();
                    spnPeriod.Adapter = new ArrayAdapter<string>(ContainerActivity, Android.Resource.Layout.SimpleListItem1, periodNames);
                }
                else
                {
                    period.Insert(0, new global::VallaVik.Model.Period() { PeriodId = "0", PeriodName = "SELECT" });
                    var periodNames = period.Select(x => x.PeriodName).ToArray();
                    spnPeriod.Adapter = new ArrayAdapter<string>(ContainerActivity, Android.Resource.Layout.SimpleListItem1, periodNames);
                }
                ContainerActivity.ProgressDialog.Hide();
                // Hooked only after the adapter is set, so position n maps to period[n] including
                // the SELECT row.
                spnPeriod.ItemSelected += spnPeriod_ItemSelected;
            }
            catch (Exception ex)
            {
                ContainerActivity.ProgressDialog.Hide();
            }
            finally
            {
                ContainerActivity.ProgressDialog.Hide();
            }
        }
        /// <summary>
        /// Stores the period id as text. The SELECT row gives "0", which BtnSubmit_Click rejects.
        /// </summary>
        private void spnPeriod_ItemSelected(object sender, AdapterView.ItemSelectedEventArgs e)
        {
            Spinner spinner = (Spinner)sender;
            periodId = Convert.ToString(period[e.Position].PeriodId);
        }

        /// <summary>
        /// Works out the semester number to send, then loads the papers for session, programme,
        /// year and subject type, with a SELECT row at index 0.
        /// </summary>
        private async void BindPaper()
        {
            var intsessNo = Convert.ToInt32(sessionid);
            var intPrgId = Convert.ToInt32(programid);
            int semNum;
            // The semester is sent only when the session id is 10 or more and the programme id is
            // 1 or 3. Otherwise 0 is sent. For example, session 12, programme 1 and semid "3"
            // gives 3, while session 9 gives 0 whatever semester is chosen. A null semid also
            // converts to 0.
            if (intsessNo >= 10)
            {
                if (intPrgId == 1)
                {
                    semNum = Convert.ToInt32(semid);
                }
                else if (intPrgId == 3)
                {
                    semNum = Convert.ToInt32(semid);
                }
                else
                {
                    semNum = 0;
                }
            }
            else
            {
                semNum = 0;
            }
            var yrId = yearid;
            var subtype = SubTypeId;
            try
            {
                // yearid converts to 0 when no year has been chosen yet.
                paperlist = await new EmployeeHttpService().GetPapernAsync(semNum, Convert.ToInt32(sessionid), intPrgId, Convert.ToInt32(yrId), subtype);
                var values = paperlist?.Select(x => x.Paper).ToArray();
                if (paperlist != null)
                {
                    // Every branch puts a SELECT row with PaperId 0 at index 0 and enables the
                    // spinner. They differ only in where the handler is hooked and where the
                    // dialog is hidden.
                    if (Convert.ToInt32(sessionid) >= 10)
                    {
                        if (SubTypeId == "PASS" || SubTypeId == "COMP")
                        {
                            paperlist.Insert(0, new PaperModel { PaperId = 0, Paper = "SELECT", Semester = "" });
                            var papers = paperlist.Select(x => x.Paper).ToArray();
                            spnPaper.Adapter = new ArrayAdapter<string>(ContainerActivity, Android.Resource.Layout.SimpleListItem1, papers);
                            spnPaper.Enabled = true;
                            ContainerActivity.ProgressDialog.Hide();
                            spnPaper.ItemSelected += spnPaper_ItemSelected;
                        }
                        else
                        {
                            spnPaper.Enabled = true;
                            paperlist.Insert(0, new PaperModel { PaperId = 0, Paper = "SELECT", Semester = "" });
                            var papers = paperlist.Select(x => x.Paper).ToArray();
                            spnPaper.Adapter = new ArrayAdapter<string>(ContainerActivity, Android.Resource.Layout.SimpleListItem1, papers);
                        }
                    }
                    else
                    {
                        spnPaper.Enabled = true;
                        paperlist.Insert(0, new PaperModel { PaperId = 0, Paper = "SELECT", Semester = "" });
                        var papers = paperlist.Select(x => x.Paper).ToArray();
                        spnPaper.Adapter = new ArrayAdapter<string>(ContainerActivity, Android.Resource.Layout.SimpleListItem1, papers);
                    }
                }
                else
                {
                    // A null result is replaced by a list holding only SELECT. paperlist is
                    // therefore never null after a successful call, and the selection handler can
                    // index it.
                    paperlist = new List<PaperModel>();
                    paperlist.Insert(0, new PaperModel { PaperId = 0, Paper = "SELECT" });
                    var papers = paperlist.Select(x => x.Paper).ToArray();
                    spnPaper.Adapter = new ArrayAdapter<string>(ContainerActivity, Android.Resource.Layout.SimpleListItem1, papers);
                }
                // There is no finally block here, so the dialog is hidden in this success path and
                // again in the catch.
                ContainerActivity.ProgressDialog.Hide();
                spnPaper.ItemSelected += spnPaper_ItemSelected;
            }
            catch (Exception ex)
            {
                ContainerActivity.ProgressDialog.Hide();
            }
        }

        /// <summary>
        /// Stores the chosen paper's id and name. Because BindPaper always inserts SELECT first,
        /// the list is non-empty after a load, and the SELECT row sends PaperId 0 and the name
        /// "SELECT".
        /// </summary>
        private void spnPaper_ItemSelected(object sender, AdapterView.ItemSelectedEventArgs e)
        {
            Spinner spinner = (Spinner)sender;
            if (paperlist.Count > 0)
            {
                paperId = paperlist[e.Position].PaperId;
                PaperName = Convert.ToString((paperlist[e.Position].Paper));
            }
            else
            {
                paperId = 0;
                PaperName = "";
            }
        }

        /// <summary>
        /// Loads the streams, places a SELECT row with StreamId 0 first, and hooks the selection
        /// handler only when the request returns a list.
        /// </summary>
        private async void BindStream()
        {
            try
            {
                streams = await new EmployeeHttpService().GetStreamAsync();
                if (streams != null)
                {
                    streams.Insert(0, new StreamModel() { StreamId = 0, StreamName = "SELECT" });
                    var streamNames = streams.Select(x => x.StreamName).ToArray();
                    spnStream.Adapter = new ArrayAdapter<string>(ContainerActivity, Android.Resource.Layout.SimpleListItem1, streamNames);
                    ContainerActivity.ProgressDialog.Hide();
                    spnStream.ItemSelected += spnStream_ItemSelected;
                }
            }
            catch (Exception ex)
            {
                ContainerActivity.ProgressDialog.Hide();
            }
            finally
            {
                ContainerActivity.ProgressDialog.Hide();
            }
        }

        /// <summary>
        /// Stores the stream id and reloads subjects, which is the only query here that filters by
        /// stream.
        /// </summary>
        private void spnStream_ItemSelected(object sender, AdapterView.ItemSelectedEventArgs e)
        {
            Spinner spinner = (Spinner)sender;
            streamId = Convert.ToInt32(streams[e.Position].StreamId);
            BindSubject();
        }
    }
}
