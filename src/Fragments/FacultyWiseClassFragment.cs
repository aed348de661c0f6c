/*
 * Collects filters for a faculty-wise class report and opens Faculty_ClassReportActivity with
 * them. OnCreateView finds the controls, sets a one-year date range ending today, and starts
 * loading sessions, programmes and faculty from EmployeeHttpService. The other spinners form a
 * cascade: a programme builds the year list, a year builds the semester list, a semester rebuilds
 * the subject types, and a subject type fetches subjects from the server. Each selection handler
 * stores its choice in a field, and Search_Click reads those fields, so the user walks the cascade
 * in order before searching.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using VallaVik.Activities;
using VallaVik.HttpResponce;
using VallaVik.Model;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using static Android.App.DatePickerDialog;

namespace VallaVik.Fragments
{
    public class FacultyWiseClassFragment : FragmentBase
    {
        public FacultyWiseClassFragment()
        {
        }

        /// <summary>
        /// Rows behind each spinner. Handlers index these lists by the selected position, so each
        /// list must keep the same order as the string array given to its adapter.
        /// </summary>
        List<Programme> programmes = new List<Programme>();
        List<ADMSessionMaster> session = new List<ADMSessionMaster>();
        List<YearModel> year = new List<YearModel>();
        List<SubjectType> subjectTypes = new List<SubjectType>();
        List<Subject> subjects = new List<Subject>();
        List<SemesterModel> semesters = new List<SemesterModel>();
        List<EmployeeAll> employees = new List<EmployeeAll>();

        /// <summary>
        /// Handle to the EmployeeLogin preferences; only its EmployeeId entry is read.
        /// </summary>
        ISharedPreferences SR;
        Spinner spnYear, spnProgramme, spnSemester, spnsubType, spnSubject, spnAcademicSession,spnTeacher;
        /// <summary>
        /// Single placeholder row shown by the dependent spinners until the cascade gives them real
        /// lists.
        /// </summary>
        string[] ArrSpinner = new[] { "SELECT" };

        Button search;
        TextView textToDate;
        TextView textFromDate;
        /// <summary>
        /// Dates sent to the report. They start as the default range and change when a date field
        /// is tapped or a date is picked.
        /// </summary>
        DateTime _selectedToDate;
        DateTime _selectedFromDate;
        /// <summary>
        /// Set by the session and teacher handlers. Search_Click treats a SessionId of zero as no
        /// session chosen.
        /// </summary>
        int SessionId;
        int EmployeeId;
        string User;
        string UserId;
        string StudentCode;
        string EmpCode;
        /// <summary>
        /// Starts at SELECT so Search_Click refuses to run until a programme row sets it. yearid,
        /// semid, SubTypeId and subjectId hold the string ids of the chosen rows, and "0" marks
        /// each list's SELECT row.
        /// </summary>
        string programmeCode = "SELECT";
        string AttendanceDate;
        string yearid;
        string sessionid;
        string semid;
        string SubTypeId;
        string SubjectTypeName;
        string subjectName;
        string subjectId;
        string SemNo;
        string CurrentYear;
        string ProgrammeId;

        /// <summary>
        /// One model object reused for every search. Search_Click overwrites each field it sends
        /// before building the intent.
        /// </summary>
        StudentAttendanceListModel atsummary = new StudentAttendanceListModel();

        #region OnCreate
        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
        }
        #endregion

        #region OnCreateView
        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            View view = inflater.Inflate(Resource.Layout.fragment_facultywise_class, container, false);

            spnYear = (Spinner)view.FindViewById(Resource.Id.spnYear);
            spnSemester = (Spinner)view.FindViewById(Resource.Id.spnSemester);
            spnProgramme = (Spinner)view.FindViewById(Resource.Id.spnProgramme);
            spnsubType = (Spinner)view.FindViewById(Resource.Id.spnsubType);
            spnSubject = (Spinner)view.FindViewById(Resource.Id.spnSubject);
            spnAcademicSession = (Spinner)view.FindViewById(Resource.Id.spnAcademicSession);
            spnTeacher = (Spinner)view.FindViewById(Resource.Id.spnTeacher);
            textFromDate = (TextView)view.FindViewById(Resource.Id.textFromDate);
            textToDate = (TextView)view.FindViewById(Resource.Id.textToDate);
            search = (Button)view.FindViewById(Resource.Id.search);

            // Reads the signed-in employee id. The teacher spinner is editable only when that id
            // is 1; for anyone else BindFaculty later preselects their own row in the disabled
            // spinner.
            SR = Android.App.Application.Context.GetSharedPreferences("EmployeeLogin", FileCreationMode.Private);

            UserId = SR.GetString("EmployeeId", "");

            if (Convert.ToInt32(UserId) == 1)
            {
                spnTeacher.Enabled = true;
            }
            else
            {
                spnTeacher.Enabled = false;
            }

            SetFromDateSelectedEvent();
            SetToDateSelectedEvent();

            // In a custom format "/" is the culture's date separator, so some cultures give
            // MM-dd-yyyy. The Replace turns "-" back into "/" so the text always reads MM/dd/yyyy.
            textFromDate.Text = DateTime.Now.AddYears(-1).ToString("MM/dd/yyyy");
            textFromDate.Text = textFromDate.Text.Replace("-", "/");
            textToDate.Text= DateTime.Now.ToString("MM/dd/yyyy");
            textToDate.Text = textToDate.Text.Replace("-", "/");
            // The fields use Today (midnight) while the text uses Now. Both show the same day, and
            // these are the values sent if the user never picks a date.
            _selectedFromDate = DateTime.Today.AddYears(-1);
            _selectedToDate = DateTime.Today;
            // BindSession, BindProgramme and BindFaculty are async void and are not awaited, so
            // their lists can arrive in any order after the view is returned.
            BindSession();
            BindProgramme();
                       
            // Placeholder adapters keep the dependent spinners showing SELECT until their parent
            // choice is made.
            spnYear.Adapter = new ArrayAdapter<string>(ContainerActivity, Android.Resource.Layout.SimpleListItem1, ArrSpinner);
            spnSubject.Adapter = new ArrayAdapter<string>(ContainerActivity, Android.Resource.Layout.SimpleListItem1, ArrSpinner);
            spnsubType.Adapter = new ArrayAdapter<string>(ContainerActivity, Android.Resource.Layout.SimpleListItem1, ArrSpinner);
            spnSemester.Adapter = new ArrayAdapter<string>(ContainerActivity, Android.Resource.Layout.SimpleListItem1, ArrSpinner);
            // semid is still null here, so this first call takes the else branch.
            BindSubjectType();
            BindFaculty();
            

            search.Click += Search_Click;


            return view;
        }
        #endregion
                     

        #region Search
        /// <summary>
        /// Checks the filters in cascade order and shows an alert only for the first one that is
        /// missing. When all checks pass, it copies the choices into atsummary and starts the
        /// report activity.
        /// </summary>
        private async void Search_Click(object sender, EventArgs e)
        {
            
            if (SessionId == 0)
                DialogHelper.ShowDialogAlert("Alert", "Please Choose Session!", ContainerActivity);
            else if (programmeCode == "SELECT")
                DialogHelper.ShowDialogAlert("Alert", "Please Choose Programme!", ContainerActivity);
            else if (yearid == "0")
                DialogHelper.ShowDialogAlert("Alert", "Please Choose Year!", ContainerActivity);
            else if (SubTypeId == "0")
                DialogHelper.ShowDialogAlert("Alert", "Please Choose Subject Type!", ContainerActivity);
            else if (subjectId == "0")
                DialogHelper.ShowDialogAlert("Alert", "Please Choose Subject!", ContainerActivity);
            else
            {               
                // A semester number is sent only for first year. The two cases are any session id
                // above 10, or a session id of 10 or less when ProgrammeId is 2; every other case
                // sends 0. For example, SessionId 12, year 1 and semid "2" send 2, while SessionId
                // 8, ProgrammeId 1 and year 1 send 0. A null semid becomes 0 through
                // Convert.ToInt32.
                atsummary.YearId = Convert.ToInt32(yearid);
                if (SessionId > 10 && Convert.ToInt32(yearid) == 1)
                {
                    atsummary.SemNo = Convert.ToInt32(semid);
                }
                else if (SessionId < 11 && Convert.ToInt32(ProgrammeId) == 2 && Convert.ToInt32(yearid)== 1)
                {
                    atsummary.SemNo = Convert.ToInt32(semid);
                }
                else
                {
                    atsummary.SemNo =0;
                }
                atsummary.SubjectType = SubTypeId;
                atsummary.SubjectId = Convert.ToInt32(subjectId);
                atsummary.YearId = Convert.ToInt32(yearid);
                atsummary.EmployeeId = EmployeeId;
                atsummary.SessionId = SessionId;
                atsummary.ToDate = _selectedToDate;
                atsummary.FromDate = _selectedFromDate;

                // Extra keys must match what the report activity reads. Note that "semid" carries
                // SemNo as computed above, not the raw semid field.
                Intent intent = new Intent(ContainerActivity, typeof(Faculty_ClassReportActivity));
                intent.AddFlags(ActivityFlags.NewTask);

                intent.PutExtra("SessionId", SessionId);
                intent.PutExtra("YearId", atsummary.YearId);
                intent.PutExtra("EmployeeId", atsummary.EmployeeId);
                intent.PutExtra("semid", atsummary.SemNo);
                intent.PutExtra("SubTypeId", atsummary.SubjectType);
                intent.PutExtra("subjectId", atsummary.SubjectId);
                // The dates travel as strings in the current culture's DateTime format. They hold
                // the default range shown on screen until the user picks a date in each dialog.
                intent.PutExtra("ToDate",Convert.ToString(atsummary.ToDate));
                intent.PutExtra("FromDate",Convert.ToString(atsummary.FromDate));                
                StartActivity(intent);
            }
        }
        #endregion

        #region BindFaculty
        /// <summary>
        /// Loads faculty and puts a SELECT row with EmployeeId 0 at index 0, so spinner positions
        /// line up with the list. A null list shows the generic alert, and any exception hides the
        /// progress dialog and shows the same alert.
        /// </summary>
        private async void BindFaculty()
        {
            try
            {
                employees = await new EmployeeHttpService().GetFacultyAsync();

                if (employees != null)
                {
                    employees.Insert(0, new EmployeeAll { EmployeeId = 0, EmployeeName = "SELECT" });
                    string[] arr = employees.Select(x => x.EmployeeName).ToArray();
                    spnTeacher.ItemSelected += spnTeacher_ItemSelected;
                    var adapter = new ArrayAdapter<string>(ContainerActivity, Android.Resource.Layout.SimpleListItem1, arr);
                    spnTeacher.Adapter = adapter;
                    // For users other than id 1, their own row is selected, which fires
                    // spnTeacher_ItemSelected and sets EmployeeId to their id. If no row has that
                    // id, indexing the empty result throws and the catch shows the alert.
                    if (Convert.ToInt32(UserId) != 1)
                    {
                        EmployeeAll signedInEmployee = new EmployeeAll();
                        signedInEmployee = employees.Where(x => x.EmployeeId == Convert.ToInt32(UserId)).ToList()[0];
                        spnTeacher.SetSelection(employees.IndexOf(signedInEmployee));
                    }                    
                    ContainerActivity.ProgressDialog.Hide();

                }
                else
                {
                    DialogHelper.ShowDialogAlert("Message", "Something is wrong!", ContainerActivity);
                }
            }
            catch (Exception ex)
            {
                ContainerActivity.ProgressDialog.Hide();
                DialogHelper.ShowDialogAlert("Message", "Something is wrong!", ContainerActivity);

            }
            finally
            {
                // Runs on every path, including the null-list path, so the progress dialog is
                // always hidden when loading ends.
                ContainerActivity.ProgressDialog.Hide();

            }
        }
        #endregion

        #region spnTeacher_ItemSelected
        private void spnTeacher_ItemSelected(object sender, AdapterView.ItemSelectedEventArgs e)
        {
            Spinner spinner = (Spinner)sender;
            // Position 0 is the SELECT row, so EmployeeId stays 0 until a teacher is picked or
            // preselected.
            EmployeeId = Convert.ToInt32(employees[e.Position].EmployeeId);
        }
        #endregion

        #region BindSession
        /// <summary>
        /// No SELECT row is added, so the first session is selected by default. Its id becomes
        /// SessionId when the spinner reports that initial selection. A null list or a failed
        /// request leaves the spinner empty and shows no alert.
        /// </summary>
        private async void BindSession()
        {
            try
            {
                session = await new EmployeeHttpService().GetSessionAsync();

                if (session != null)
                {
                    string[] arr = session.Select(x => x.SessionName).ToArray();
                    spnAcademicSession.ItemSelected += spnSession_ItemSelected;
                    var adapter = new ArrayAdapter<string>(ContainerActivity, Android.Resource.Layout.SimpleListItem1, arr);
                    spnAcademicSession.Adapter = adapter;
                    ContainerActivity.ProgressDialog.Hide();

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
        #endregion

        #region spnSession_ItemSelected

        private void spnSession_ItemSelected(object sender, AdapterView.ItemSelectedEventArgs e)
        {
            Spinner spinner = (Spinner)sender;
            SessionId = Convert.ToInt32(session[e.Position].SessionId);
        }
        #endregion

        #region BindProgramme
        /// <summary>
        /// Shows each programme's code exactly as returned, with no row inserted. A null list or a
        /// failed request leaves the spinner empty and shows no alert.
        /// </summary>
        private async void BindProgramme()
        {
            try
            {
                programmes = await new EmployeeHttpService().GetProgrammeAsync();

                if (programmes != null)
                {
                    string[] arr = programmes.Select(x => x.ProgrammeCode).ToArray();
                    var adapter = new ArrayAdapter<string>(ContainerActivity, Android.Resource.Layout.SimpleListItem1, arr);
                    spnProgramme.Adapter = adapter;
                    ContainerActivity.ProgressDialog.Hide();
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
        #endregion

        #region spnProgramme_ItemSelected
        /// <summary>
        /// Stores the code and id of the chosen row. Any code other than SELECT rebuilds the year
        /// list, and the new adapter resets the year spinner to its SELECT row.
        /// </summary>
        private void spnProgramme_ItemSelected(object sender, AdapterView.ItemSelectedEventArgs e)
        {
            Spinner spinner = (Spinner)sender;
            programmeCode = Convert.ToString(programmes[e.Position].ProgrammeCode);
            ProgrammeId = Convert.ToString(programmes[e.Position].ProgrammeId);
            if (programmeCode != "SELECT")
            {
                BindYear(programmeCode);
            }
        }
        #endregion
                
        #region BindYear
        /// <summary>
        /// Year lists are fixed by programme code: UG and BCA get three years, PG gets two, and any
        /// other code gets only SELECT. Ids run from "0" to "3", with "0" being the SELECT row that
        /// Search_Click rejects.
        /// </summary>
        private void BindYear(string ProgrammeCode)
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

            string[] arr = year.Select(x => x.YearName).ToArray();
            spnYear.Adapter = new ArrayAdapter<string>(ContainerActivity, Android.Resource.Layout.SimpleListItem1, arr);
            spnYear.ItemSelected += spnYear_ItemSelected;
        }
        #endregion

        #region spnYear_ItemSelected
        /// <summary>
        /// Picking SELECT keeps the current semester list. Only a real year rebuilds it, using the
        /// programme code stored earlier.
        /// </summary>
        private void spnYear_ItemSelected(object sender, AdapterView.ItemSelectedEventArgs e)
        {
            Spinner spinner = (Spinner)sender;
            yearid = year[e.Position].Yearid;
            if (yearid != "0")
            {
                BindSemester(programmeCode, yearid);
            }
        }
        #endregion

        #region BindSemester
        /// <summary>
        /// For PG and BCA each year has two semesters: year 1 gives 1 and 2, year 2 gives 3 and 4,
        /// and year 3 gives 5 and 6. UG lists semesters only for year 1; for years 2 and 3 it
        /// leaves just SELECT and disables the spinner. Any other code gets only SELECT. In every
        /// row, Semid equals the displayed semester number.
        /// </summary>
        private void BindSemester(string ProgrammeCode, string Yearid)
        {
            if (ProgrammeCode.Equals("PG") || ProgrammeCode.Equals("BCA"))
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
            else if (ProgrammeCode.Equals("UG"))
            {
                if (Yearid.Equals("1"))
                {
                    semesters.Clear();
                    semesters.Insert(0, new SemesterModel { Semid = "0", SemesterName = "SELECT" });
                    semesters.Insert(1, new SemesterModel { Semid = "1", SemesterName = "1" });
                    semesters.Insert(2, new SemesterModel { Semid = "2", SemesterName = "2" });
                    // Only the UG branch changes Enabled. The PG and BCA branch leaves the spinner
                    // in whatever state it already had.
                    spnSemester.Enabled = true;
                }
                else if (Yearid.Equals("2"))
                {
                    semesters.Clear();
                    semesters.Insert(0, new SemesterModel { Semid = "0", SemesterName = "SELECT" });
                    spnSemester.Enabled = false;
                }
                else if (Yearid.Equals("3"))
                {
                    semesters.Clear();
                    semesters.Insert(0, new SemesterModel { Semid = "0", SemesterName = "SELECT" });
                    spnSemester.Enabled = false;
                }
            }
            else
            {
                semesters.Clear();
                semesters.Insert(0, new SemesterModel { Semid = "0", SemesterName = "SELECT" });

            }

            string[] arr = semesters.Select(x => x.SemesterName).ToArray();
            spnSemester.Adapter = new ArrayAdapter<string>(ContainerActivity, Android.Resource.Layout.SimpleListItem1, arr);
            spnSemester.ItemSelected += spnSem_ItemSelected;
        }
        #endregion

        #region spnSem_ItemSelected
        /// <summary>
        /// SemNo takes the display name, which equals semid for every row built in BindSemester. A
        /// real semester rebuilds the subject types, which resets that spinner to SELECT and
        /// SubTypeId to "0".
        /// </summary>
        private void spnSem_ItemSelected(object sender, AdapterView.ItemSelectedEventArgs e)
        {
            Spinner spinner = (Spinner)sender;
            semid = semesters[e.Position].Semid;
            SemNo = semesters[e.Position].SemesterName;

            if (semid != "0")
            {
                BindSubjectType();
            }            
        }
        #endregion

        #region BindSubjectType
        /// <summary>
        /// Both branches build the same four rows, so the list does not depend on semid. "0" marks
        /// SELECT, and the other ids are the codes passed to the subject request.
        /// </summary>
        private void BindSubjectType()
        {
                if (semid !="0")
                {
                subjectTypes.Clear();
                subjectTypes.Insert(0, new SubjectType { SubjectTypeId = "0", SubjectTypeName = "SELECT" });
                subjectTypes.Insert(1, new SubjectType { SubjectTypeId = "HONS", SubjectTypeName = "Honours" });
                subjectTypes.Insert(2, new SubjectType { SubjectTypeId = "PASS", SubjectTypeName = "General" });
                subjectTypes.Insert(3, new SubjectType { SubjectTypeId = "COMP", SubjectTypeName = "Compulsory" });
                }
                else
                {
                    subjectTypes.Clear();
                    subjectTypes.Insert(0, new SubjectType { SubjectTypeId = "0", SubjectTypeName = "SELECT" });
                    subjectTypes.Insert(1, new SubjectType { SubjectTypeId = "HONS", SubjectTypeName = "Honours" });
                    subjectTypes.Insert(2, new SubjectType { SubjectTypeId = "PASS", SubjectTypeName = "General" });
                    subjectTypes.Insert(3, new SubjectType { SubjectTypeId = "COMP", SubjectTypeName = "Compulsory" });
                }
            string[] arr = subjectTypes.Select(x => x.SubjectTypeName).ToArray();
            spnsubType.Adapter = new ArrayAdapter<string>(ContainerActivity, Android.Resource.Layout.SimpleListItem1, arr);
            spnsubType.ItemSelected += spnSubType_ItemSelected;
        }
        #endregion
                
        #region spnSubType_ItemSelected
        /// <summary>
        /// A real subject type shows the progress dialog, and BindSubject hides it when its request
        /// ends.
        /// </summary>
        private void spnSubType_ItemSelected(object sender, AdapterView.ItemSelectedEventArgs e)
        {
            Spinner spinner = (Spinner)sender;
            SubTypeId = subjectTypes[e.Position].SubjectTypeId;
            SubjectTypeName = subjectTypes[e.Position].SubjectTypeName;
            if (SubTypeId != "0")
            {
            ContainerActivity.ProgressDialog.Show();
            BindSubject();
            }
        }
        #endregion

        #region BindSubject       

        /// <summary>
        /// Requests subjects for the stored programme code, year id, semester id and subject type.
        /// semid may still be null or "0" here, for example for UG years 2 and 3.
        /// </summary>
        private async void BindSubject()
        {
            try
            {
                subjects = await new EmployeeHttpService().GetSubjectlistforsummeryAsync(programmeCode, yearid, semid,SubTypeId);
                
                    // A SELECT row with SubjectId 0 goes first, so a subjectId of "0" means
                    // nothing chosen. If the service returns null, this Insert throws, the catch
                    // hides the dialog, and the spinner keeps its previous list.
                    subjects.Insert(0, new Subject { SubjectId = 0, SubjectName = "SELECT" });
                    string[] arr = subjects.Select(x => x.SubjectName).ToArray();
                    var adapter = new ArrayAdapter<string>(ContainerActivity, Android.Resource.Layout.SimpleListItem1, arr);
                    spnSubject.Adapter = adapter;
                   
                    ContainerActivity.ProgressDialog.Hide();
                    spnSubject.ItemSelected += spnSubject_ItemSelected;
              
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
        #endregion

        #region spnSubject_ItemSelected
        private void spnSubject_ItemSelected(object sender, AdapterView.ItemSelectedEventArgs e)
        {
            Spinner spinner = (Spinner)sender;
            // SubjectId is numeric in the model but kept as text here, and Search_Click converts
            // it back with Convert.ToInt32.
            subjectId = Convert.ToString(subjects[e.Position].SubjectId);
            subjectName = Convert.ToString(subjects[e.Position].SubjectName);
          
            
        }

        #endregion
        
        #region SetFromDateSelectedEvent
        /// <summary>
        /// Each tap first resets _selectedFromDate to now, so the dialog opens on today rather than
        /// on the last picked date.
        /// </summary>
        private void SetFromDateSelectedEvent()
        {
            textFromDate.Click += delegate
            {
                _selectedFromDate = DateTime.Now;
                // DatePickerDialog months are zero-based, hence Month - 1. eDate.Date is already a
                // normal DateTime and needs no adjustment.
                new DatePickerDialog(ContainerActivity, (senderTime, eDate) =>
                {
                    _selectedFromDate = eDate.Date;

                    // Uses the same format and separator handling as the default text, so picked
                    // and default dates look alike.
                    textFromDate.Text = eDate.Date.ToString("MM/dd/yyyy");
                    textFromDate.Text = textFromDate.Text.Replace("-", "/");
                }, _selectedFromDate.Year, _selectedFromDate.Month - 1, _selectedFromDate.Day).Show();
            };
        }
        #endregion

        #region SetToDateSelectedEvent
        /// <summary>
        /// Mirrors the from-date handler for _selectedToDate and textToDate, with the same reset to
        /// now on each tap and the same zero-based month.
        /// </summary>
        private void SetToDateSelectedEvent()
        {
            textToDate.Click += delegate
            {
                _selectedToDate = DateTime.Now;
                new DatePickerDialog(ContainerActivity, (senderTime, eDate) =>
                {
                    _selectedToDate = eDate.Date;

                    textToDate.Text = eDate.Date.ToString("MM/dd/yyyy");
                    textToDate.Text = textToDate.Text.Replace("-", "/");
                }, _selectedToDate.Year, _selectedToDate.Month - 1, _selectedToDate.Day).Show();
            };
        }
        #endregion
    }
}
