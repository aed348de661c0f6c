/*
 * Drives a cascading filter form for an attendance summary report. Session and programme lists
 * come from EmployeeHttpService when the view is created; picking a programme builds the year
 * list, a year builds the semester list, a semester rebuilds the fixed subject-type list, and a
 * subject type fetches the subject list from the server. Each ItemSelected handler copies the
 * chosen entry's id into a field, and the lists session, programmes, year, semesters, subjectTypes
 * and subjects must stay in the same order as their spinner adapters because spinner positions
 * index them directly. Search_Click checks those fields and launches
 * Faculty_AttendanceReport_SeenActivity with them as intent extras.
 */
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Widget;
using VallaVik.Activities;
using VallaVik.HttpResponce;
using VallaVik.Model;
using Java.Lang;
using AndroidX.Fragment.App;
using System.Linq;
using System.Collections.Generic;
using System;

namespace VallaVik.Fragments
{
    public class AttendanceSummeryFragment : FragmentBase
    {

        List<Programme> programmes = new List<Programme>();
        List<ADMSessionMaster> session = new List<ADMSessionMaster>();
        List<YearModel> year = new List<YearModel>();
        List<SubjectType> subjectTypes = new List<SubjectType>();
        List<Subject> subjects = new List<Subject>();
        List<SemesterModel> semesters = new List<SemesterModel>();

        /// <summary>
        /// Starts as "SELECT", so Search_Click rejects the form until a programme with another code
        /// is chosen.
        /// </summary>
        string programmeCode = "SELECT";
        StudentAttendanceListModel atsummary = new StudentAttendanceListModel();

        /// <summary>
        /// Single-placeholder array shown in the year, subject, subject-type and semester spinners
        /// until their real lists are bound.
        /// </summary>
        string[] ArrSpinner = new string[] { "SELECT" };
        ISharedPreferences SR;

        Spinner spnYear, spnProgramme, spnSemester, spnsubType, spnSubject, spnAcademicSession;
        string User, StudentCode, EmpCode, AttendanceDate;
        string yearid, sessionid, semid, SubTypeId, subjectName,subjectId,SemNo;
        string CurrentYear, ProgrammeId;
        Button search;

        /// <summary>
        /// SessionId stays 0 until a session is selected, which the first Search_Click check relies
        /// on.
        /// </summary>
        int SessionId, CurrentSemester;

        TextView tvtotalPercentage,tvTotalPresent,tvtotalClass, tvCode, tvName, tvstatus;
        LinearLayout layoutreportHeader;
        EditText editstucode;

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            View root = inflater.Inflate(Resource.Layout.FragmentAttendanceSummery, container, false);
            spnYear = root.FindViewById<Spinner>(Resource.Id.spnYear);
            spnSemester = root.FindViewById<Spinner>(Resource.Id.spnSemester);
            spnProgramme = root.FindViewById<Spinner>(Resource.Id.spnProgramme);
            spnsubType = root.FindViewById<Spinner>(Resource.Id.spnSubjectType);
            spnSubject = root.FindViewById<Spinner>(Resource.Id.spnSubject);
            spnAcademicSession = root.FindViewById<Spinner>(Resource.Id.spnAcademicSession);
            search = root.FindViewById<Button>(Resource.Id.search);
            layoutreportHeader = root.FindViewById<LinearLayout>(Resource.Id.layoutreportHeader);
            tvtotalPercentage = root.FindViewById<TextView>(Resource.Id.tvtotalPercentage);
            tvTotalPresent = root.FindViewById<TextView>(Resource.Id.tvTotalPresent);
            tvtotalClass = root.FindViewById<TextView>(Resource.Id.tvtotalClass);
            tvCode = root.FindViewById<TextView>(Resource.Id.tvCode);
            tvName = root.FindViewById<TextView>(Resource.Id.tvName);
            tvstatus = root.FindViewById<TextView>(Resource.Id.tvstatus);
            editstucode = root.FindViewById<EditText>(Resource.Id.editstucode);
         
            // BindSession and BindProgramme are async void and not awaited, so both server
            // requests run concurrently and may finish after OnCreateView returns; each spinner
            // fills when its response arrives.
            BindSession();
            BindProgramme();
            

            spnYear.Adapter = new ArrayAdapter<string>(ContainerActivity, Android.Resource.Layout.SimpleSpinnerItem, ArrSpinner);
            spnSubject.Adapter = new ArrayAdapter<string>(ContainerActivity, Android.Resource.Layout.SimpleSpinnerItem, ArrSpinner);
            spnsubType.Adapter = new ArrayAdapter<string>(ContainerActivity, Android.Resource.Layout.SimpleSpinnerItem, ArrSpinner);
            spnSemester.Adapter = new ArrayAdapter<string>(ContainerActivity, Android.Resource.Layout.SimpleSpinnerItem, ArrSpinner);

            // Runs with semid still null, so the subject-type spinner gets its real four entries
            // at once, replacing the placeholder adapter set just above.
            BindSubjectType();

            
           

            search.Click += Search_Click;
            return root;
        }

        [Obsolete]
        private async void Search_Click(object sender,EventArgs e)
        {
            // Checks run in form order and stop at the first missing choice. The "0" ids come from
            // the placeholder entries at position 0 of each built list.
            if (SessionId == 0)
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
            if (SubTypeId == "0")
            {
                DialogHelper.ShowDialogAlert("Alert", "Please Choose Subject Type!", ContainerActivity);
                return;
            }
            if (subjectId == "0")
            {
                DialogHelper.ShowDialogAlert("Alert", "Please Choose Subject!", ContainerActivity);
                return;
            }
            atsummary.YearId = Convert.ToInt32(yearid);
            // The semester is sent only for first year: always when SessionId is above 10, and
            // when SessionId is 10 or below only if ProgrammeId is 2; every other case sends 0.
            // For example SessionId 12, year "1" and semid "2" send 2, while SessionId 5,
            // ProgrammeId "1" and year "1" send 0. Convert.ToInt32 of a null string gives 0.
            if (SessionId > 10 && Convert.ToInt32(yearid) == 1)
            {
                atsummary.SemNo = Convert.ToInt32(semid);
            }
            else if (SessionId < 11 && Convert.ToInt32(ProgrammeId) == 2 && Convert.ToInt32(yearid) == 1)
            {
                atsummary.SemNo = Convert.ToInt32(semid);
            }
            else
            {
                atsummary.SemNo = 0;
            }

            atsummary.SubjectType = SubTypeId;
            atsummary.SubjectId = Convert.ToInt32(subjectId);
            atsummary.YearId = Convert.ToInt32(yearid);
            // The typed student code is sent as typed, including an empty string.
            atsummary.StudentCode = editstucode.Text;
            atsummary.SessionId = SessionId;


            // The report activity gets the filters only as extras; the "semid" extra carries
            // atsummary.SemNo after the rule above, not the raw semid string.
            Intent intent = new Intent(ContainerActivity, typeof(Faculty_AttendanceReport_SeenActivity));
            intent.AddFlags(ActivityFlags.NewTask);
            intent.PutExtra("SessionId",SessionId);
            intent.PutExtra("YearId", atsummary.YearId);
            intent.PutExtra("StudentCode", atsummary.StudentCode);
            intent.PutExtra("semid", atsummary.SemNo);
            intent.PutExtra("SubTypeId", atsummary.SubjectType);
            intent.PutExtra("subjectId", atsummary.SubjectId);
            StartActivity(intent);
        }

        private async void BindSession()
        {
            try
            {
              
                session = await new EmployeeHttpService().GetSessionAsync();

                // A null result leaves the session spinner with no adapter and no handler, so
                // SessionId stays 0 and Search_Click keeps asking for a session.
                if (session != null)
                {
                    string[] sessionname = session.Select(x => x.SessionName).ToArray();

                    // The handler is attached only after the list arrives, because it indexes
                    // session by spinner position.
                    spnAcademicSession.ItemSelected += spnSession_ItemSelected;
                    var adapter = new ArrayAdapter<string>(ContainerActivity, Android.Resource.Layout.SimpleSpinnerItem, sessionname);
                    spnAcademicSession.Adapter = adapter;
                    ContainerActivity.ProgressDialog.Hide();
                }
            }
            catch (System.Exception ex)
            {
                ContainerActivity.ProgressDialog.Hide();
                
            }
            finally {
                ContainerActivity.ProgressDialog.Hide();
            }
        }

        private void spnSession_ItemSelected(object sender, AdapterView.ItemSelectedEventArgs e)
        {
            Spinner spinner = (Spinner)sender;

            SessionId = Convert.ToInt32(session[e.Position].SessionId);


        }
        private async void BindProgramme()
        {
            try
            {
                programmes = await new EmployeeHttpService().GetProgrammeAsync();
                if (programmes != null)
                {
                    // Codes are shown in server order, so e.Position in spnProgramme_ItemSelected
                    // maps back to the same programmes entry.
                    string[] programmesCode = programmes.Select(x => x.ProgrammeCode).ToArray();
                    spnProgramme.Adapter = new ArrayAdapter<string>(ContainerActivity, Android.Resource.Layout.SimpleSpinnerItem, programmesCode);
                    ContainerActivity.ProgressDialog.Hide();

                    spnProgramme.ItemSelected += spnProgramme_ItemSelected;

                }


               

            }
            catch (System.Exception ex)
            {
                ContainerActivity.ProgressDialog.Hide();
                
            }
            finally {
                ContainerActivity.ProgressDialog.Hide();
            }
        }

        private void spnProgramme_ItemSelected(object sender, AdapterView.ItemSelectedEventArgs e)
        {
            Spinner spinner = (Spinner)sender;

            // The code drives the year and semester lists and the subject request; the id is read
            // only by the semester rule in Search_Click.
            programmeCode = Convert.ToString(programmes[e.Position].ProgrammeCode);
            ProgrammeId = Convert.ToString(programmes[e.Position].ProgrammeId);

            if (programmeCode != "SELECT")
            {
                BindYear(programmeCode);
            }

            
        }

        /// <summary>
        /// Year lists depend only on the code: UG and BCA get three years, PG two, and any other
        /// code only the placeholder, which leaves no year to choose. The Yearid values "1" to "3"
        /// are what BindSemester and Search_Click compare against.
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

            string[] yearName = year.Select(x => x.YearName).ToArray();

            spnYear.Adapter = new ArrayAdapter<string>(ContainerActivity, Android.Resource.Layout.SimpleSpinnerItem, yearName);

            spnYear.ItemSelected += spnYear_ItemSelected;

          
        }

        private void spnYear_ItemSelected(object sender, AdapterView.ItemSelectedEventArgs e)
        {
            Spinner spinner = (Spinner)sender;
            yearid = year[e.Position].Yearid;

            // Choosing the placeholder sets yearid to "0" and leaves the semester spinner as it
            // was.
            if(yearid != "0")
            {
                BindSemester(programmeCode, yearid);
            }
            
        }

        /// <summary>
        /// Semester ids are absolute semester numbers, so year n offers 2n-1 and 2n; for BCA year 3
        /// that is SELECT, 5, 6. PG and BCA always enable the spinner. UG enables it only for year
        /// 1 and shows just the placeholder, disabled, for years 2 and 3. Other codes get only the
        /// placeholder and keep their current enabled state.
        /// </summary>
        private void BindSemester(string ProgrammeCode, string Yearid)
        {
            if ((ProgrammeCode.Equals("PG")) || (ProgrammeCode.Equals("BCA")))
            {
                spnSemester.Enabled = true;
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

            string[] SemesterName = semesters.Select(x => x.SemesterName).ToArray();

            spnSemester.Adapter = new ArrayAdapter<string>(ContainerActivity, Android.Resource.Layout.SimpleSpinnerItem, SemesterName);


            spnSemester.ItemSelected += spnSem_ItemSelected;
        }

        private void spnSem_ItemSelected(object sender, AdapterView.ItemSelectedEventArgs e)
        {
            Spinner spinner = (Spinner)sender;
            semid = Convert.ToString(semesters[e.Position].Semid);
            // SemNo holds the display name, which equals semid for every non-placeholder entry
            // built in BindSemester.
            SemNo = Convert.ToString(semesters[e.Position].SemesterName);

            // The placeholder choice leaves the subject-type list untouched.
            if(semid != "0")
            {
                BindSubjectType();
            }
        }

        /// <summary>
        /// Both branches build the same four entries, so the list does not depend on semid. The ids
        /// HONS, PASS and COMP, not the display names, go to the subject request as the subject
        /// type.
        /// </summary>
        private void BindSubjectType()
        {
            if (semid != "0")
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
            


            string[] SubjectTypeName = subjectTypes.Select(x => x.SubjectTypeName).ToArray();

            spnsubType.Adapter = new ArrayAdapter<string>(ContainerActivity, Android.Resource.Layout.SimpleSpinnerItem, SubjectTypeName);

            // Removing before adding keeps exactly one handler, however many times this method
            // runs.
            spnsubType.ItemSelected -= spnSubType_ItemSelected;
            spnsubType.ItemSelected += spnSubType_ItemSelected;
        }
        private void spnSubType_ItemSelected(object sender, AdapterView.ItemSelectedEventArgs e)
        {
            Spinner spinner = (Spinner)sender;

             SubTypeId = Convert.ToString(subjectTypes[e.Position].SubjectTypeId);


            if(SubTypeId != "0")
            {
                // Shown here and hidden by BindSubject on every path, including failure.
                ContainerActivity.ProgressDialog.Show();
                BindSubject();
            }
            


        }
        /// <summary>
        /// A null service result makes the Insert below throw; the catch only hides the progress
        /// dialog, and the subject spinner keeps its previous adapter.
        /// </summary>
        private async void BindSubject()
        {
            try
            {
                subjects = await new EmployeeHttpService()
                    .GetSubjectlistforsummeryAsync(programmeCode,
                    yearid,
                    semid,
                    SubTypeId);

                // The placeholder with SubjectId 0 keeps spinner positions equal to list indexes
                // and gives Search_Click its "0" check.
                subjects.Insert(0, new Subject { SubjectId = 0, SubjectName = "SELECT" });

                string[] SubjectName = subjects.Select(x => x.SubjectName).ToArray();
                
                spnSubject.Adapter = new ArrayAdapter<string>(ContainerActivity, Android.Resource.Layout.SimpleSpinnerItem, SubjectName);
               
                ContainerActivity.ProgressDialog.Hide();
                spnSubject.ItemSelected += spnSubject_ItemSelected; 

               
                
            }
            catch (System.Exception ex)
            {
                ContainerActivity.ProgressDialog.Hide();
            }
            finally
            {
                ContainerActivity.ProgressDialog.Hide();
               
            }
        }

        private void spnSubject_ItemSelected(object sender, AdapterView.ItemSelectedEventArgs e)
        {
            Spinner spinner = (Spinner)sender;

            // The placeholder yields "0". subjectName is stored as well, but Search_Click sends
            // only the id.
            subjectId = Convert.ToString(subjects[e.Position].SubjectId);
            subjectName = Convert.ToString(subjects[e.Position].SubjectName);
        }

    }
}
