/*
 * Lets a teacher mark attendance for one class period and submit it. The class keys come from the
 * intent and the employee identity from the EmployeeLogin preferences. LoadStudentDetails sends
 * the keys to GetStudentListAsync and binds the returned students to MakeAttendanceAdapter, along
 * with the count text views and the select-all flag. Toggling select all restarts this activity
 * with the same extras and the new flag, so the list is fetched again. Submit posts the students
 * list with the class keys and a remark, and its OK opens MainActivity.
 */
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Runtime;
using AndroidX.AppCompat.App;
using Android.Views;
using Android.Widget;
using VallaVik.Adapter;
using VallaVik.HttpResponce;
using VallaVik.Model;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace VallaVik.Activities
{
    [Activity(Label = "StudentAttendanceActivity")]
    public class StudentAttendanceActivity : AppCompatActivity
    {
        /// <summary>
        /// Replaced by the fetched list, which is then handed both to MakeAttendanceAdapter and to
        /// the submit request, so both use one instance.
        /// </summary>
        List<StudentAttendanceListModel> students = new List<StudentAttendanceListModel>();
        List<Teacher> teachers = new List<Teacher>();
        EmployeeHttpService service = new EmployeeHttpService();
        /// <summary>
        /// All class keys are held as strings. sessionid and paperId arrive as int extras and are
        /// turned into strings here; the rest arrive as strings. Each key is converted back to int
        /// where a request or intent needs it.
        /// </summary>
        String User, EmpRole, EmployeeId, sessionid, yearid, semid, SubTypeId, subjectId, sectionId, paperId,Date,periodId,EmpCode,FirstName,LastName,MiddleName;
        DateTime AttendanceDate;
        LinearLayout teacherLayout;
        ListView AttendancelistView;
        RelativeLayout listviewlayout;
        TextView tvNumberofStudents, tvpresentStudent, tvabsentStudents,tvTeacherName;
        EditText etRemark;
        int count,Sessionid;
        private ISharedPreferences sp;
        CheckBox selectallchk;
        /// <summary>
        /// selectall holds whatever the intent carried; teacher and Empcode are filled only by the
        /// spinner selection.
        /// </summary>
        String selectall,teacher,Empcode;
        Spinner spnTeacher;
        ProgressDialog _progressDialog;
        string subjectName, paperName;
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
           
                this.SetContentView(Resource.Layout.StudentAttendance);
                this._progressDialog = new ProgressDialog(this);
                this._progressDialog.SetMessage("Please wait...");
                _progressDialog.SetCanceledOnTouchOutside(false);
                AttendancelistView = FindViewById<ListView>(Resource.Id.list_todayattendance);
                tvNumberofStudents = FindViewById<TextView>(Resource.Id.tvNumberofStudents);
                tvpresentStudent = FindViewById<TextView>(Resource.Id.tvpresentStudent);
                tvabsentStudents = FindViewById<TextView>(Resource.Id.tvabsentStudents);
                selectallchk = FindViewById<CheckBox>(Resource.Id.selectallcheckbox);
                etRemark = FindViewById<EditText>(Resource.Id.edttxtremark);
                spnTeacher = FindViewById<Spinner>(Resource.Id.spnTeacher);
                teacherLayout = FindViewById<LinearLayout>(Resource.Id.teacherLayout);
                FindViewById<Button>(Resource.Id.btnShowQRCode).Click += BtnShowQRCode_Click;
                // A missing preference key reads as an empty string, so EmpCode and EmpRole are
                // never null.
                sp = Application.Context.GetSharedPreferences("EmployeeLogin", FileCreationMode.Private);
                EmpCode = sp.GetString("EmpCode", "");
                FirstName = sp.GetString("FirstName", "");
                MiddleName = sp.GetString("MiddleName", "");
                LastName = sp.GetString("LastName", "");
                EmployeeId = sp.GetString("EmployeeId", "");
                EmpRole = sp.GetString("EmpRole", "");
                // A missing sessionid or paperId extra becomes "0" here.
                sessionid = Convert.ToString(Intent.GetIntExtra("sessionid", 0));
                yearid = Intent.GetStringExtra("yearid");
                semid = Intent.GetStringExtra("semid");
                SubTypeId = Intent.GetStringExtra("SubTypeId");
                subjectId = Intent.GetStringExtra("subjectId");
                sectionId = Intent.GetStringExtra("sectionId");
                paperId = Convert.ToString(Intent.GetIntExtra("paperId", 0));
                Date = Intent.GetStringExtra("Date");
                periodId = Intent.GetStringExtra("periodId");
                selectall = Intent.GetStringExtra("selectall");
                subjectName = Intent.GetStringExtra("subjectName");
                paperName = Intent.GetStringExtra("paperName");
              

            BindTeacher();
            // Only the exact string "True" checks the box; "False", null or any other value leaves
            // it unchecked.
            if (selectall == "True")
            {
                selectallchk.Checked = true;
            }
             else if(selectall == "False")
            {
                selectallchk.Checked = false;
            }
            else
            {
                selectallchk.Checked = false;
            }

            LoadStudentDetails();
                _progressDialog.Show();
                


                // Both branches rebuild this activity with every class key plus the new selectall
                // value and finish the current instance, so LoadStudentDetails runs again and the
                // adapter is created with the new flag. sessionid and paperId go back as ints
                // because OnCreate reads them with GetIntExtra; the other keys stay strings.
                selectallchk.Click += (o, e) =>
                {
                    if (selectallchk.Checked == true)
                    {
                        selectall = "True";
                        Intent intent = new Intent(this, typeof(StudentAttendanceActivity));
                        intent.AddFlags(ActivityFlags.NewTask);
                        Sessionid = Convert.ToInt32(sessionid);
                        intent.PutExtra("selectall", selectall);
                        intent.PutExtra("sessionid", Sessionid);
                    intent.PutExtra("yearid", yearid);
                    intent.PutExtra("semid", semid);
                        intent.PutExtra("SubTypeId", SubTypeId);
                    intent.PutExtra("subjectId", subjectId);
                    intent.PutExtra("sectionId", sectionId);
                    intent.PutExtra("paperId", Convert.ToInt32(paperId));
                    intent.PutExtra("subjectName", subjectName);
                    intent.PutExtra("paperName", paperName);
                    intent.PutExtra("User", User);
                    intent.PutExtra("Date", Date);
                    intent.PutExtra("periodId", periodId);
                    StartActivity(intent);
                    Finish();
                    }

                    else
                    {
                        selectall = "False";
                        Intent intent = new Intent(this, typeof(StudentAttendanceActivity));
                        Sessionid = Convert.ToInt32(sessionid);
                        intent.AddFlags(ActivityFlags.NewTask);
                        intent.PutExtra("selectall", selectall);
                        intent.PutExtra("sessionid", Sessionid);
                    intent.PutExtra("yearid", yearid);
                    intent.PutExtra("semid", semid);
                        intent.PutExtra("SubTypeId", SubTypeId);
                    intent.PutExtra("subjectId", subjectId);
                    intent.PutExtra("sectionId", sectionId);
                    intent.PutExtra("paperId", Convert.ToInt32(paperId));
                    intent.PutExtra("subjectName", subjectName);
                    intent.PutExtra("paperName", paperName);
                    intent.PutExtra("User", User);
                    intent.PutExtra("Date", Date);
                    intent.PutExtra("periodId", periodId);
                    StartActivity(intent);
                    Finish();
                    }
              
            };
        }


        /// <summary>
        /// Opens the class's QR code, carrying the same class keys that a student's scan posts back.
        /// </summary>
        private void BtnShowQRCode_Click(object sender, EventArgs e)
        {
            Intent intent = new Intent(this, typeof(AttendanceQRCodeActivity));
            intent.PutExtra("TeacherId_FK", Convert.ToInt32(EmployeeId));
            intent.PutExtra("SessionId", Convert.ToInt32(sessionid));
            intent.PutExtra("YearId", Convert.ToInt32(yearid));
            intent.PutExtra("SemNo", Convert.ToInt32(semid));
            intent.PutExtra("SubjectType", SubTypeId);
            intent.PutExtra("SubjectId", Convert.ToInt32(subjectId));
            intent.PutExtra("SectionId", Convert.ToInt32(sectionId));
            intent.PutExtra("Paper", Convert.ToInt32(paperId));
            intent.PutExtra("Period", Convert.ToInt32(periodId));
            intent.PutExtra("EMPCode", EmpCode);
            intent.PutExtra("Date", Date);
            intent.PutExtra("subjectName", subjectName);
            intent.PutExtra("paperName", paperName);
            // The timestamp is the device's local time at the click, formatted as year-month-day
            // and 24-hour time.
            intent.PutExtra("timestamp", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
            StartActivity(intent);
        }

        /// <summary>
        /// Fetches all teachers, keeps those whose EmpCode equals the logged-in one, and fills the
        /// spinner with their full names; a null result leaves the spinner without an adapter.
        /// </summary>
        private async void BindTeacher()
        {

            try
            {
                List<Teacher> TeacherModelData = await new EmployeeHttpService().GetTeacherAllAsync();
                this.teachers = TeacherModelData;
                if (teachers != null)
                {
                    teachers = teachers.Where(item=> EmpCode.Equals(item.EmpCode)).ToList();
                    // The name array is built from the filtered list in the same order, so a
                    // spinner position indexes teachers directly.
                    string[] teacherNames = teachers.Select(x => x.FullName).ToArray();
                    var adapter = new ArrayAdapter<string>(this, Android.Resource.Layout.SimpleSpinnerItem, teacherNames);
                    spnTeacher.ItemSelected += spnTeacher_ItemSelected;
                    adapter.SetDropDownViewResource(Android.Resource.Layout.SimpleSpinnerDropDownItem);
                    spnTeacher.Adapter = adapter;

                }

            }
            catch (Exception)
            {
                DialogHelper.ShowDialogAlert("Error", "exception!",this);
            }

        }
        private void spnTeacher_ItemSelected(object sender, AdapterView.ItemSelectedEventArgs e)
        {
            Spinner spinner = (Spinner)sender;
            // For example, position 0 reads teachers[0], the first teacher matching the logged-in
            // EmpCode.
            teacher = Convert.ToString(teachers[e.Position].FullName);
            Empcode = Convert.ToString(teachers[e.Position].EmpCode);
        }

        /// <summary>
        /// Builds the lookup request from the class keys and shows the list. The submit button is
        /// created here as a list footer, so it exists only when a list came back.
        /// </summary>
        private async void LoadStudentDetails()
        {

           
            try
            {
                _progressDialog.Show();
                StudentAttendanceListModel taacherwise = new StudentAttendanceListModel();
                taacherwise.SessionId = Convert.ToInt32(sessionid);
                taacherwise.YearId = Convert.ToInt32(yearid);
                if (semid != "0")
                {
                    taacherwise.SemNo = Convert.ToInt32(semid);
                }
                else
                {
                    taacherwise.SemNo = 0;
                }
               
                taacherwise.SubjectType = Convert.ToString(SubTypeId);
                taacherwise.SubjectId = Convert.ToInt32(subjectId);
                taacherwise.SectionId = Convert.ToInt32(sectionId);
                if (paperId != "SELECT" || paperId != "0")
                {
                taacherwise.Paper = Convert.ToInt32(paperId);
                }
                else
                {
                    taacherwise.Paper = 0;
                }
                taacherwise.PeriodId = Convert.ToInt32(periodId);
                taacherwise.TeacherId = Convert.ToInt32(EmployeeId);
                taacherwise.Date = Date;
                // Any conversion or service exception inside this try ends in the generic error
                // alert.
                List<StudentAttendanceListModel> studentdetails = await service.GetStudentListAsync(taacherwise);
                this.students = studentdetails;
                if (students != null)
                {

                    Button buttonsubmit = new Button(this);
                    buttonsubmit.Text = "Submit";
                    buttonsubmit.SetBackgroundColor(Android.Graphics.Color.DeepSkyBlue);
                    buttonsubmit.SetTextColor(Android.Graphics.Color.White);
                    // The footer is added before the adapter is set, the order ListView requires
                    // on older Android versions.
                    AttendancelistView.AddFooterView(buttonsubmit);
                    buttonsubmit.Click += Submitbutton_Click;

                    // Unless EmpRole contains "205", one student already marked present is enough
                    // to hide select all and submit; with "205" in the role, both stay visible.
                    if (!EmpRole.Contains("205"))
                    {
                        foreach (var student in students) {
                            if (student.IsPresent == "True")
                            {
                                selectallchk.Visibility = ViewStates.Gone;
                                buttonsubmit.Visibility = ViewStates.Gone;
                            }
                        }
                    }



                    this.AttendancelistView.Adapter = new MakeAttendanceAdapter
                        (Android.App.Application.Context, this.students, this.selectall, tvNumberofStudents,tvabsentStudents, tvpresentStudent, EmpRole);
                    _progressDialog.Hide();
                }
                else
                {
                    DialogHelper.ShowDialogAlert("Error", " No Student Found!",this);
                    _progressDialog.Hide();
                }
                

            }
            catch (Exception)
            {

                DialogHelper.ShowDialogAlert("Error", "exception!",this);
                _progressDialog.Hide();
            }
            finally
            {
                _progressDialog.Hide();
            }
        }


        /// <summary>
        /// Posts attendance with the same class keys as the lookup, plus the teacher id, EmpCode
        /// from preferences, the remark text and the students list. The request sets TeacherId_FK
        /// and Period here, where the lookup set TeacherId and PeriodId.
        /// </summary>
        private async void Submitbutton_Click(object sender, EventArgs e)
        {
            StudentAttendanceListModel taacherwise = new StudentAttendanceListModel();
           
            taacherwise.TeacherId_FK = Convert.ToInt32(EmployeeId);
            taacherwise.SessionId = Convert.ToInt32(sessionid);
            taacherwise.YearId = Convert.ToInt32(yearid);
            if (semid != "0")
            {
                taacherwise.SemNo = Convert.ToInt32(semid);
            }
            else
            {
                taacherwise.SemNo = 0;
            }
            
            taacherwise.SubjectType = SubTypeId;
            taacherwise.SubjectId = Convert.ToInt32(subjectId);
            taacherwise.SectionId = Convert.ToInt32(sectionId);
            if (paperId != "SELECT" || paperId != "0")
            {
            taacherwise.Paper = Convert.ToInt32(paperId);
            }
            else
            {
                taacherwise.Paper = 0;
            }
            taacherwise.Period = Convert.ToInt32(periodId);
            taacherwise.EMPCode = EmpCode;
            taacherwise.Date = Date;
            taacherwise.Remark = etRemark.Text;
            // students is the list the adapter was built with, so the post carries that instance
            // as it stands when Submit is pressed.
            taacherwise.students = students;
            _progressDialog.Show();
            try
            {
                string msgRetrun = await service.PostStudentAttendanceSubmitAsync(taacherwise);
                // Any non-null reply, whatever its text, is shown as the success message; OK then
                // opens MainActivity without finishing this screen.
                if(msgRetrun != null)
                {
                    _progressDialog.Hide();
                    DialogHelper.ShowDialogAlert("Success", msgRetrun??"", this,
                   (senderAlert, args) =>
                   {
                       Intent intent = new Intent(this, typeof(MainActivity));
                       intent.AddFlags(ActivityFlags.NewTask);                      
                       StartActivity(intent);
                   });
                }
                else
                {
                    _progressDialog.Hide();
                    DialogHelper.ShowDialogAlert("Something is Wrong", msgRetrun, this);
                }

             

            }
            catch (Exception ex)
            {
                _progressDialog.Hide();
                DialogHelper.ShowDialogAlert("Something is Wrong!", "submitstudents.MSGReturn", this);
               
            }
            finally
            {
                _progressDialog.Hide();
            }



        }
        /// <summary>
        /// base is not called, so back does not finish this activity; it opens MainActivity on top
        /// instead.
        /// </summary>
        public override void OnBackPressed()
        {
            Intent intent = new Intent(this, typeof(MainActivity));           
            StartActivity(intent);
        }
    }

}
