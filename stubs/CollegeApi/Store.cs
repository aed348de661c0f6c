// Stand-in for the college's web API: the in-memory data of the college, loaded from seed.json,
// and the rules computed from it (names, attendance summaries, leave balances, bill status).
using System.Globalization;
using System.Reflection;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace CollegeApi.Entities
{
    public class Campus { public decimal MinLatitude, MaxLatitude, MinLongitude, MaxLongitude; }
    public class Session { public int SessionId; public string SessionName, SessionStartYear, SessionEndYear; public bool IsActive; }
    public class Programme { public int ProgrammeId; public string ProgrammeCode, ProgrammeName; }
    public class StreamMaster { public int StreamId; public string StreamName; }
    public class Subject { public int SubjectId, Year, SemesterNo, StreamId, SessionId; public string SubjectName, SubjectType, ProgrammeCode; public int[] TeacherIds = []; }
    public class Section { public int SectionId, SessionId, YearId; public string SectionName, SubjectType = ""; }
    public class Period { public int PeriodId, ProgrammeId; public string PeriodName; }
    public class Paper { public int PaperId, ProgrammeId, YearId, Semester, SessionId; public string Name, SubjectType; }
    public class Student
    {
        public int StudentId, CourseId, ProgrammeId, SessionId, AdmissionSessionId, CurrentYear, CurrentSemester, SectionId, ApplicantId, CompanyId;
        public string StudentCode, Password, StudentName, Email, MobileNo, ImageUrl, CourseName, RegistrationNo = "", UniversityRollNo = "",
            Street = "", Village = "", District = "", Gender = "", DeviceId = "";
        public bool IsProfileUpdated;
        public int[] SubjectIds = [];
    }
    public class Staff
    {
        public int EmployeeId, DepartmentId, ManagerId;
        public string EmpCode, Password, FirstName, MiddleName = "", LastName, Designation, Department, Email, MobileNo, Address, Photo, EmpRole, DeviceId = "";
        public bool IsTeacher;
        public string FullName => string.Join(" ", new[] { FirstName, MiddleName, LastName }.Where(x => !string.IsNullOrEmpty(x)));
    }
    /// <summary>One student's attendance in one class slot (taken by a teacher or by the student's QR scan).</summary>
    public class ClassRecord
    {
        public int Id, StudentId, Period, SessionId, YearId, SemNo, SubjectId, Paper, SectionId, TeacherId;
        public DateTime Date;
        public string SubjectType, EmpCode, Remark, Source;
        public bool IsPresent;
    }
    /// <summary>Seed shorthand for a class held: expanded into one ClassRecord per student listed.</summary>
    public class SeedClass
    {
        public DateTime Date; public int Period, SessionId, YearId, SemNo, SubjectId, Paper, SectionId, TeacherId; public string SubjectType;
        public int[] Present = [], Absent = [];
    }
    public class Punch { public int EmployeeId; public DateTime Time; public string Status; public decimal Latitude, Longitude; }
    public class LeaveType { public int LeaveTypeId; public string LeaveTypeName; }
    public class LeaveStatus { public int LeaveStatusId; public string Name; }
    public class LeaveCredit { public int EmployeeId, LeaveTypeId; public decimal Credit; }
    public class Leave
    {
        public int LeaveId, EmployeeId, LeaveTypeId, StatusId = 1, ManagerId, ApprovedBy;
        public DateTime From, To, CreatedOn;
        public DateTime? LastWorkingDate, JoinDate;
        public decimal NoOfDays;
        public string Purpose = "", Comment = "", LeaveFormat;
        public bool? IsHalfDay;
        public bool IsAdjustment, IsClassAdjusted, IsExamDuty, IsPrincipalApproved;
    }
    public class FeeHead { public int FeesHeadId; public string FeesHeadName; public decimal Amount, Discount; }
    public class Bill
    {
        public int FeeBillId, StudentId; public string BillNo, FeeStructureName; public DateTime BillDate, DueDate; public List<FeeHead> Heads = [];
        public decimal Payable => Heads.Sum(h => h.Amount - h.Discount);
    }
    public class Payment { public int FeesPaymentId, FeeBillId, StudentId; public decimal Amount; public DateTime PaymentDate; public string PaymentType, TransactionNo; }
    public class Admission { public int ApplicationId, StudentId, SessionId, ProgrammeId; public string ApplicationCode, CourseName; public DateTime AdmissionDate; public decimal PaidAmount; }
    public class Notice
    {
        public int NoticeId, CourseId, StudentId, DepartmentId; public string NoticeNumber, NoticeTitle, NoticeBody, Audience, DocumentPath = "";
        public DateTime NoticeDate, PublishFrom, PublishTo; public bool IsActive = true;
    }
    public class Download { public int DownloadId, UserType; public string DownloadTitle, DownloadLink, FileName; }
    public class Passout { public string StudentCode, AcademicSession, LibraryStatus; public int LibraryClearanceId; }
    public class Result { public int StudentId, ExamMarksHeaderId; public string ExamName, FullMarks, MarksObtain, Status, Division, PaymentStatus, HandoverOn; }
    public class ActivityPost { public string Body; public DateTime CreatedDate, ModifiedDate; }
    public class AboutUs { public int AboutUsId; public string AboutUsBody; }
    public class FeedbackMaster { public int StudentFeedbackMasterId, SessionId; public string FeedbackMasterName, FeedbackFor; public DateTime EndDate; }
    public class Registration { public int StudentFeedbackRegistrationId, StudentId, MasterId; public string Semester; public bool Completed; }
    /// <summary>QuestionCategoryId: 1 teacher-wise (student), 2 general (student), 3 peer/self (staff). QuestionTypeId: 1 rating, 2 free text.</summary>
    public class Question { public int FeedbackQuestionMasterId, MasterId, QuestionCategoryId, QuestionTypeId = 1; public string QuestionDescription; }
    public class AnswerOption { public int FeedbackAnswerId; public string Answer; }
    public class TeacherAnswer { public int RegistrationId, TeacherId, QuestionId, AnswerId; public string TeacherType; }
    public class GeneralAnswer { public int RegistrationId, QuestionId, AnswerId; public string Answer; }
    public class PeerAnswer { public int MasterId, GivenById, TeacherId, QuestionId, AnswerId; public string TeacherType; }
    public class InstantFeedback { public int Id, StudentId; public string FeedbackType, Description; public DateTime CreatedOn; }
    public class Otp { public string UserType; public int UserId; public string Code; public DateTime CreatedOn; }
}

namespace CollegeApi
{
    using CollegeApi.Entities;

    /// <summary>
    /// Everything the stand-in knows. Lists are public so tests can assert on what was stored; lock on
    /// the Store while reading it during a live request.
    /// </summary>
    public class Store
    {
        public string CollegeName;
        public Campus Campus = new();
        public List<Session> Sessions = [];
        public List<Programme> Programmes = [];
        public List<StreamMaster> Streams = [];
        public List<Subject> Subjects = [];
        public List<Section> Sections = [];
        public List<Period> Periods = [];
        public List<Paper> Papers = [];
        public List<Student> Students = [];
        public List<Staff> Staff = [];
        public List<SeedClass> Classes = [];
        public List<ClassRecord> Attendance = [];
        public List<Punch> Punches = [];
        public List<LeaveType> LeaveTypes = [];
        public List<LeaveStatus> LeaveStatuses = [];
        public List<LeaveCredit> LeaveCredits = [];
        public List<Leave> Leaves = [];
        public List<Bill> Bills = [];
        public List<Payment> Payments = [];
        public List<Admission> Admissions = [];
        public List<Notice> Notices = [];
        public List<Download> Downloads = [];
        public List<Passout> Passouts = [];
        public List<Result> Results = [];
        public List<ActivityPost> Activities = [];
        public List<AboutUs> AboutUs = [];
        public List<FeedbackMaster> FeedbackMasters = [];
        public List<Registration> Registrations = [];
        public List<Question> Questions = [];
        public List<AnswerOption> AnswerOptions = [];
        public List<TeacherAnswer> TeacherAnswers = [];
        public List<GeneralAnswer> GeneralAnswers = [];
        public List<PeerAnswer> PeerAnswers = [];
        public List<InstantFeedback> InstantFeedbacks = [];
        public List<Otp> Otps = [];
        /// <summary>Where the server writes what an SMS or mail would carry (the OTP).</summary>
        [JsonIgnore] public Action<string> Log = Console.WriteLine;

        /// <summary>A fresh copy of the seed: seed.json beside the assembly, else the embedded copy.</summary>
        public static Store Load(string path = null)
        {
            path ??= Path.Combine(AppContext.BaseDirectory, "seed.json");
            string json;
            if (File.Exists(path)) json = File.ReadAllText(path);
            else
            {
                using var rs = typeof(Store).Assembly.GetManifestResourceStream("CollegeApi.seed.json");
                using var rd = new StreamReader(rs); json = rd.ReadToEnd();
            }
            var s = JsonSerializer.Deserialize<Store>(json, Json.Options);
            foreach (var c in s.Classes)
                foreach (var (ids, present) in new[] { (c.Present, true), (c.Absent, false) })
                    foreach (var id in ids)
                        s.Attendance.Add(new ClassRecord
                        {
                            Id = s.Attendance.Count + 1, StudentId = id, Date = c.Date.Date, Period = c.Period, SessionId = c.SessionId, YearId = c.YearId,
                            SemNo = c.SemNo, SubjectType = c.SubjectType, SubjectId = c.SubjectId, Paper = c.Paper, SectionId = c.SectionId,
                            TeacherId = c.TeacherId, EmpCode = s.Employee(c.TeacherId)?.EmpCode, Remark = "", Source = "Teacher", IsPresent = present
                        });
            s.Classes.Clear();
            return s;
        }

        // ---- look-ups ----
        public Student Student(int id) => Students.FirstOrDefault(x => x.StudentId == id);
        public Staff Employee(int id) => Staff.FirstOrDefault(x => x.EmployeeId == id);
        public Subject Subject(int id) => Subjects.FirstOrDefault(x => x.SubjectId == id);
        public Session Session(int id) => Sessions.FirstOrDefault(x => x.SessionId == id);
        public static bool Same(string a, string b) => string.Equals(a?.Trim(), b?.Trim(), StringComparison.OrdinalIgnoreCase);
        /// <summary>A login code is matched against the code, the e-mail or the mobile number.</summary>
        public Student FindStudent(string code) => string.IsNullOrWhiteSpace(code) ? null
            : Students.FirstOrDefault(x => Same(x.StudentCode, code) || Same(x.Email, code) || Same(x.MobileNo, code));
        public Staff FindStaff(string code) => string.IsNullOrWhiteSpace(code) ? null
            : Staff.FirstOrDefault(x => Same(x.EmpCode, code) || Same(x.Email, code) || Same(x.MobileNo, code));
        public bool IsPrincipal(Staff e) => e?.EmpRole?.Contains("410") == true;

        // ---- subject types: the app sends codes (HONS) or display names (Honours, General/Minor) ----
        public static string TypeCode(string t)
        {
            t = (t ?? "").Trim().ToUpperInvariant();
            if (t is "" or "0" or "SELECT") return "";
            if (t.StartsWith("HON")) return "HONS";
            if (t.StartsWith("GEN") || t.StartsWith("PASS")) return "PASS";
            if (t.StartsWith("COMP")) return "COMP";
            if (t.StartsWith("PRAC")) return "PRAC";
            return t;
        }
        public static string TypeName(string code) => TypeCode(code) switch
        {
            "HONS" => "Honours", "PASS" => "General", "COMP" => "Compulsory", "PRAC" => "Practical", "" => "", var x => x
        };

        // ---- class attendance ----
        public string PaperName(int paperId) => Papers.FirstOrDefault(p => p.PaperId == paperId)?.Name ?? "";
        public string PeriodName(int id) => Periods.FirstOrDefault(p => p.PeriodId == id)?.PeriodName ?? ("Period " + id);
        public string Label(ClassRecord r)
        {
            var name = Subject(r.SubjectId)?.SubjectName ?? "";
            var paper = PaperName(r.Paper);
            return paper == "" ? name : name + " - " + paper;
        }
        /// <summary>Students of a class: batch (session), year, semester, subject and section; 0 = any.</summary>
        public IEnumerable<Student> Roster(int session, int year, int sem, int subjectId, int sectionId) => Students.Where(st =>
            st.SessionId == session && (year == 0 || st.CurrentYear == year) && (sem == 0 || st.CurrentSemester == sem)
            && (subjectId == 0 || st.SubjectIds.Contains(subjectId)) && (sectionId == 0 || st.SectionId == sectionId));
        /// <summary>Stores (or replaces) one student's mark for a slot: date, period, subject and paper.</summary>
        public ClassRecord Mark(ClassRecord slot, int studentId, bool present, string source)
        {
            var r = Attendance.FirstOrDefault(a => a.StudentId == studentId && a.Date == slot.Date && a.Period == slot.Period
                                                   && a.SubjectId == slot.SubjectId && a.Paper == slot.Paper);
            if (r == null) { r = new ClassRecord { Id = Attendance.Count + 1, StudentId = studentId }; Attendance.Add(r); }
            r.Date = slot.Date; r.Period = slot.Period; r.SessionId = slot.SessionId; r.YearId = slot.YearId; r.SemNo = slot.SemNo;
            r.SubjectType = slot.SubjectType; r.SubjectId = slot.SubjectId; r.Paper = slot.Paper; r.SectionId = slot.SectionId;
            r.TeacherId = slot.TeacherId; r.EmpCode = slot.EmpCode; r.Remark = slot.Remark ?? ""; r.Source = source; r.IsPresent = present;
            return r;
        }
        public static string Pct(int present, int total) => total == 0 ? "0.00" : (100m * present / total).ToString("0.00", CultureInfo.InvariantCulture);
        /// <summary>The shape S4/S5 return: subject/paper rows plus overall totals; students null when nothing was recorded.</summary>
        public object Summary(IEnumerable<ClassRecord> records)
        {
            var rows = records.GroupBy(r => (r.SubjectId, r.Paper)).OrderBy(g => g.Key.SubjectId).ThenBy(g => g.Key.Paper).Select(g => new
            {
                TakePaper = Label(g.First()), SubjectName = Subject(g.Key.SubjectId)?.SubjectName ?? "", g.Key.SubjectId,
                TotalClass = g.Count().ToString(), TotalPresent = g.Count(r => r.IsPresent).ToString(), TotalPercentage = Pct(g.Count(r => r.IsPresent), g.Count())
            }).ToList();
            int total = records.Count(), present = records.Count(r => r.IsPresent);
            return new
            {
                students = rows.Count == 0 ? null : rows,
                OverAllTotalClass = total.ToString(), OverAllTotalPresent = present.ToString(), OverAllTotalPercentage = Pct(present, total)
            };
        }

        // ---- leave ----
        public string StatusName(int id) => LeaveStatuses.FirstOrDefault(x => x.LeaveStatusId == id)?.Name ?? "";
        public const int Approved = 2;
        public decimal Credit(int emp, int type) => LeaveCredits.Where(c => c.EmployeeId == emp && c.LeaveTypeId == type).Sum(c => c.Credit);
        public decimal Taken(int emp, int type, int exceptLeave = 0) => Leaves
            .Where(l => l.EmployeeId == emp && l.LeaveTypeId == type && l.StatusId == Approved && l.LeaveId != exceptLeave).Sum(l => l.NoOfDays);
        public decimal Balance(int emp, int type, int exceptLeave = 0) => Credit(emp, type) - Taken(emp, type, exceptLeave);

        // ---- fees ----
        public decimal Paid(Bill b) => Payments.Where(p => p.FeeBillId == b.FeeBillId).Sum(p => p.Amount);
        public bool IsPaid(Bill b) => b.Payable > 0 && Paid(b) >= b.Payable;

        // ---- feedback ----
        public FeedbackMaster Master(int id) => FeedbackMasters.FirstOrDefault(m => m.StudentFeedbackMasterId == id);
        public Registration Registration(int id) => Registrations.FirstOrDefault(r => r.StudentFeedbackRegistrationId == id);
        public List<Question> QuestionsOf(int master, int category) =>
            Questions.Where(q => q.MasterId == master && q.QuestionCategoryId == category).OrderBy(q => q.FeedbackQuestionMasterId).ToList();
        /// <summary>Teachers a student rates: those teaching the student's subjects, with the subject type they teach.</summary>
        public List<(Staff Teacher, string Type)> TeachersOf(Student st) => st.SubjectIds.Select(Subject).Where(x => x != null)
            .SelectMany(sub => sub.TeacherIds.Select(t => (Teacher: Employee(t), Type: sub.SubjectType)))
            .Where(x => x.Teacher != null).GroupBy(x => x.Teacher.EmployeeId).Select(g => g.First()).ToList();
        public bool TeacherDone(Registration r, int teacherId) => TeacherAnswers.Any(a => a.RegistrationId == r.StudentFeedbackRegistrationId && a.TeacherId == teacherId);
        /// <summary>A registration is complete once every teacher is rated and every general question answered.</summary>
        public bool Done(Registration r)
        {
            var st = Student(r.StudentId);
            bool teachers = QuestionsOf(r.MasterId, 1).Count == 0 || st == null || TeachersOf(st).All(t => TeacherDone(r, t.Teacher.EmployeeId));
            bool general = QuestionsOf(r.MasterId, 2).All(q => GeneralAnswers.Any(a => a.RegistrationId == r.StudentFeedbackRegistrationId && a.QuestionId == q.FeedbackQuestionMasterId));
            return teachers && general;
        }
    }

    /// <summary>JSON as the app writes and reads it: exact C# names, case-insensitive reading, dates as yyyy-MM-ddTHH:mm:ss.</summary>
    public static class Json
    {
        public static readonly JsonSerializerOptions Options = new()
        {
            PropertyNamingPolicy = null, PropertyNameCaseInsensitive = true, IncludeFields = true,
            ReadCommentHandling = JsonCommentHandling.Skip, AllowTrailingCommas = true,
            NumberHandling = JsonNumberHandling.AllowReadingFromString, Converters = { new DateConverter() },
            Encoder = System.Text.Encodings.Web.JavaScriptEncoder.UnsafeRelaxedJsonEscaping
        };
        class DateConverter : JsonConverter<DateTime>
        {
            public override DateTime Read(ref Utf8JsonReader r, Type t, JsonSerializerOptions o) =>
                Dates.Parse(r.GetString()) ?? throw new JsonException("bad date " + r.GetString());
            public override void Write(Utf8JsonWriter w, DateTime v, JsonSerializerOptions o) =>
                w.WriteStringValue(v.ToString("yyyy-MM-ddTHH:mm:ss", CultureInfo.InvariantCulture));
        }
    }

    /// <summary>Dates in every form the app sends; the seed may also say "today", "today-3" or "today+30 09:15".</summary>
    public static class Dates
    {
        static readonly string[] Formats = { "yyyy-MM-dd", "dd/MM/yyyy", "d/M/yyyy", "dd-MM-yyyy", "d-M-yyyy", "dd.MM.yyyy", "yyyy/MM/dd",
            "yyyy-MM-ddTHH:mm:ss", "yyyy-MM-ddTHH:mm", "yyyy-MM-dd HH:mm", "yyyy-MM-dd HH:mm:ss", "dd/MM/yyyy HH:mm:ss", "dd-MM-yyyy HH:mm:ss" };
        public static DateTime? Parse(string t)
        {
            if (string.IsNullOrWhiteSpace(t)) return null;
            t = t.Trim();
            if (t.StartsWith("today", StringComparison.OrdinalIgnoreCase))
            {
                var parts = t.Split(' ', 2, StringSplitOptions.RemoveEmptyEntries);
                var d = DateTime.Today;
                if (parts[0].Length > 5) d = d.AddDays(int.Parse(parts[0][5..], CultureInfo.InvariantCulture));
                return parts.Length > 1 ? d + TimeSpan.Parse(parts[1], CultureInfo.InvariantCulture) : d;
            }
            if (DateTime.TryParseExact(t, Formats, CultureInfo.InvariantCulture, DateTimeStyles.None, out var x)) return x;
            return DateTime.TryParse(t, CultureInfo.InvariantCulture, DateTimeStyles.None, out x) ? x : null;
        }
        public static string Dmy(DateTime d) => d.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture);
        public static string Num(decimal d) => d.ToString("0.##", CultureInfo.InvariantCulture);
        public static string Money(decimal d) => d.ToString("0.00", CultureInfo.InvariantCulture);
    }
}
