// Stand-in for the college's web API: the staff paths (the app's EmployeeHttpService): profile, check-in/out,
// class attendance and its reports, leave, peer/self feedback, directory, notices, activities.
using System.Globalization;

namespace CollegeApi;

public static class EmployeeApi
{
    const string PhotoBase = "https://erp.example/erp/Common/";

    /// <summary>The Employee object a staff login and the profile return (plain password included).</summary>
    public static object Profile(Staff e) => new
    {
        e.EmployeeId, e.EmpCode, e.FirstName, e.MiddleName, e.LastName, e.FullName, e.Designation, e.Department, e.DepartmentId,
        ContactEmail1 = e.Email ?? "", ContactNo1 = e.MobileNo ?? "", PermanentAddress = e.Address ?? "", Photo = PhotoBase + e.Photo,
        e.Password, UserType = "Employee", e.EmpRole, BranchId = 1, DataFlow = 1, FinYrID = "2024-2025",
        SesFromDate = "01/04/2024", SesToDate = "31/03/2025", LeaveTypeId = 0, CreatedOn = "", StartDate = "", EndDate = "", LeaveFormat = "Select"
    };

    public static void Map(WebApplication app, Store s)
    {
        // ---------- profile, colleagues, masters ----------
        app.Get(s, "Employee/EmployeeDetails", c => s.Employee(c.QI("EmployeeId")) is { } e ? Profile(e) : null);
        app.Get(s, "Employee/AppEmployee_GetAll", c => s.Staff.Select(e => new
        {
            e.EmployeeId, EmployeeName = e.FullName, e.FullName, e.FirstName, e.EmpCode, DepartmentName = e.Department, e.Photo,
            PhotoURL = PhotoBase + e.Photo, IsActive = "True"
        }).ToList());
        app.Get(s, "Employee/BindTeacherStaff", c => s.Staff.Where(e => e.IsTeacher).Select(e => TeacherRow(e)).ToList());
        app.Get(s, "Employee/BindTeacher", c => s.Staff.Select(e => TeacherRow(e)).ToList());
        app.Post(s, "Employee/GetAllEmployeeList", b =>
        {
            string code = b.S("EmpCode")?.Trim() ?? "", name = b.S("FirstName")?.Trim() ?? "", mobile = b.S("MobileNo")?.Trim() ?? "";
            bool Has(string v, string f) => f == "" || (v ?? "").Contains(f, StringComparison.OrdinalIgnoreCase);
            return s.Staff.Where(e => Has(e.EmpCode, code) && Has(e.FullName, name) && Has(e.MobileNo, mobile)).Select(e => new
            {
                e.EmployeeId, e.EmpCode, e.FirstName, e.FullName, e.MobileNo, DepartmentName = e.Department, e.Photo
            }).ToList().OrNull();
        });
        app.Get(s, "Employee/BindSession", c => s.Sessions.Select(x => new
        {
            x.SessionId, x.SessionName, x.SessionStartYear, x.SessionEndYear, IsActive = x.IsActive ? "True" : "False"
        }).ToList());
        app.Get(s, "Employee/BindProgramme", c => s.Programmes.Prepend(new Programme { ProgrammeId = 0, ProgrammeCode = "SELECT" })
            .Select(p => new { p.ProgrammeId, p.ProgrammeCode }).ToList());
        app.Get(s, "Employee/BindStream", c => s.Streams.Select(x => new { x.StreamId, x.StreamName }).ToList());
        app.Get(s, "Employee/BindSubject", c =>
        {
            string prog = c.Q("program"), type = Store.TypeCode(c.Q("subjectType"));
            int year = c.QI("year"), sem = c.QI("SemNo"), stream = c.QI("StreamId"), session = c.QI("Session");
            return s.Subjects.Where(x => (prog is "" or "SELECT" || Store.Same(x.ProgrammeCode, prog)) && (year == 0 || x.Year == year)
                    && (sem == 0 || x.SemesterNo == 0 || x.SemesterNo == sem) && (type == "" || x.SubjectType == type)
                    && (stream == 0 || x.StreamId == 0 || x.StreamId == stream) && (session == 0 || x.SessionId == 0 || x.SessionId == session))
                .Select(x => new { x.SubjectId, x.SubjectName, IsHonsSubject = x.SubjectType == "HONS" ? "True" : "False", x.ProgrammeCode, SemesterNo = x.SemesterNo.ToString() })
                .ToList();
        });
        app.Get(s, "Employee/BindSectionNew", c =>
        {
            int session = c.QI("AdmissionSessionId"), year = c.QI("YearId"); var type = Store.TypeCode(c.Q("subjecttype"));
            return s.Sections.Where(x => (x.SessionId == 0 || session == 0 || x.SessionId == session) && (x.YearId == 0 || year == 0 || x.YearId == year)
                && (x.SubjectType == "" || type == "" || x.SubjectType == type)).Select(x => new { x.SectionId, x.SectionName }).ToList();
        });
        app.Get(s, "Employee/BindPeriod", c => s.Periods.Where(p => p.ProgrammeId == 0 || p.ProgrammeId == c.QI("Programmeid"))
            .Select(p => new { PeriodId = p.PeriodId.ToString(), p.PeriodName }).ToList());
        app.Get(s, "Employee/BindPaper", c =>
        {
            int sem = c.QI("Semester"), session = c.QI("Session"), prog = c.QI("ProgrammeId"), year = c.QI("yearid"); var type = Store.TypeCode(c.Q("subjecttype"));
            return s.Papers.Where(p => (prog == 0 || p.ProgrammeId == prog) && (year == 0 || p.YearId == year) && (sem == 0 || p.Semester == 0 || p.Semester == sem)
                    && (type == "" || p.SubjectType == type) && (session == 0 || p.SessionId == 0 || p.SessionId == session))
                .Select(p => new { Paper = p.Name, p.PaperId, Semester = p.Semester.ToString() }).ToList();
        });

        // ---------- class attendance ----------
        // Roster of the class with running totals in that subject; IsPresent "True" = already recorded present for this date and period.
        app.Post(s, "Employee/BindStudent", b =>
        {
            var day = b.Date("Date")?.Date ?? DateTime.Today;
            int subject = b.I("SubjectId"), period = b.I("PeriodId") is > 0 and var p ? p : b.I("Period");
            return s.Roster(b.I("SessionId"), b.I("YearId"), b.I("SemNo"), subject, b.I("SectionId")).OrderBy(st => st.StudentCode).Select(st =>
            {
                var recs = s.Attendance.Where(a => a.StudentId == st.StudentId && a.SubjectId == subject).ToList();
                return new
                {
                    StudentId = st.StudentId.ToString(), st.StudentName, st.StudentCode, RollNo = st.UniversityRollNo, st.RegistrationNo, st.MobileNo,
                    TotalClass = recs.Count.ToString(), TotalPresent = recs.Count(a => a.IsPresent).ToString(),
                    IsPresent = recs.Any(a => a.Date == day && a.Period == period && a.IsPresent) ? "True" : "False"
                };
            }).ToList().OrNull();
        });
        app.Post(s, "Employee/SaveStudentAttendance", b =>
        {
            var slot = Slot(s, b);
            if (slot == null) return "Invalid date, subject or period";
            int n = 0;
            foreach (var it in b.A("students"))
                if (s.Student(it.I("StudentId")) is { } st) { s.Mark(slot, st.StudentId, Store.Same(it.S("IsPresent"), "True"), "Teacher"); n++; }
            return n == 0 ? "No Student Found!" : "Attendance Saved Successfully";
        });
        // A student's own QR scan: marks that student present in the class the QR code names.
        app.Post(s, "Employee/SaveStudentAttendanceFromApp", b =>
        {
            var slot = Slot(s, b);
            var list = b.A("Students"); if (list.Count == 0) list = b.A("students");
            var st = list.Count == 0 ? null : s.Student(list[0].I("StudentId"));
            if (slot == null) return "Invalid QR code";
            if (st == null) return "Student not found";
            if (st.SessionId != slot.SessionId || !st.SubjectIds.Contains(slot.SubjectId)) return "You are not enrolled in this class";
            if (s.Attendance.Any(a => a.StudentId == st.StudentId && a.Date == slot.Date && a.Period == slot.Period && a.SubjectId == slot.SubjectId && a.Paper == slot.Paper && a.IsPresent))
                return "Attendance Already Marked";
            s.Mark(slot, st.StudentId, true, "QR");
            return "Attendance Marked Successfully";
        });
        // Subject-wise report for a class: held / present / percentage per student.
        app.Post(s, "Employee/StudentAttendanceReport", b =>
        {
            int session = b.I("SessionId"), subject = b.I("SubjectId"), year = b.I("YearId"), sem = b.I("SemNo"); var code = b.S("StudentCode")?.Trim() ?? "";
            return s.Roster(session, year, sem, subject, 0).Where(st => code == "" || Store.Same(st.StudentCode, code)).OrderBy(st => st.StudentCode).Select(st =>
            {
                var recs = s.Attendance.Where(a => a.StudentId == st.StudentId && a.SessionId == session && (subject == 0 || a.SubjectId == subject)).ToList();
                int held = recs.Count, present = recs.Count(a => a.IsPresent);
                return new
                {
                    StudentId = st.StudentId.ToString(), st.StudentName, st.StudentCode, TotalClass = held.ToString(), TotalPresent = present.ToString(),
                    TotalPercentage = Store.Pct(present, held), PresentPercent = Store.Pct(present, held)
                };
            }).ToList().OrNull();
        });
        // Per teacher: classes held in the subjects he teaches (by anyone) vs classes he took; unset dates and 0 filters = any.
        app.Post(s, "Employee/AppStudentAttendance_FacultyWiseClassReport", b =>
        {
            DateTime from = b.Date("FromDate")?.Date ?? DateTime.MinValue, to = b.Date("ToDate")?.Date ?? DateTime.MaxValue;
            int emp = b.I("EmployeeId"), session = b.I("SessionId"), year = b.I("YearId"), sem = b.I("SemNo"), subject = b.I("SubjectId");
            var recs = s.Attendance.Where(a => a.Date >= from && a.Date <= to && (session == 0 || a.SessionId == session) && (year == 0 || a.YearId == year)
                && (sem == 0 || a.SemNo == sem) && (subject == 0 || a.SubjectId == subject)).ToList();
            var teachers = s.Staff.Where(e => emp == 0 ? e.IsTeacher : e.EmployeeId == emp).ToList();
            return teachers.Select(e =>
            {
                var mine = s.Subjects.Where(x => x.TeacherIds.Contains(e.EmployeeId)).Select(x => x.SubjectId).ToHashSet();
                var slots = recs.Where(a => mine.Contains(a.SubjectId) || a.TeacherId == e.EmployeeId)
                    .Select(a => (a.Date, a.Period, a.SubjectId, a.Paper, a.SectionId, a.TeacherId)).Distinct().ToList();
                int total = slots.Select(x => (x.Date, x.Period, x.SubjectId, x.Paper, x.SectionId)).Distinct().Count();
                int taken = slots.Where(x => x.TeacherId == e.EmployeeId).Select(x => (x.Date, x.Period, x.SubjectId, x.Paper, x.SectionId)).Distinct().Count();
                return new
                {
                    e.EmployeeId, EmployeeName = e.FullName, e.EmpCode, FacTotalClass = total, TakenClass = taken,
                    Percentage = total == 0 ? 0m : Math.Round(100m * taken / total, 2)
                };
            }).ToList().OrNull();
        });

        // ---------- own check-in / check-out ----------
        app.Get(s, "Employee/EmployeeAttendanceCountDetails", c => new
        {
            AttendanceCount = s.Punches.Count(p => p.EmployeeId == c.QI("EmployeeId") && p.Time.Date == DateTime.Today),
            s.Campus.MaxLatitude, s.Campus.MinLatitude, s.Campus.MaxLongitude, s.Campus.MinLongitude
        });
        app.Post(s, "Employee/SaveEmployeeAttendance", b =>
        {
            var e = s.Employee(b.I("EmployeeId"));
            decimal lat = b.D("CurrentLatitude"), lon = b.D("CurrentLongitude");
            var status = b.S("AttendanceStatus")?.Replace(' ', '_');
            if (e == null) return "Employee not found";
            if (lat < s.Campus.MinLatitude || lat > s.Campus.MaxLatitude || lon < s.Campus.MinLongitude || lon > s.Campus.MaxLongitude)
                return "Please submit your attendance in college";
            var today = s.Punches.Where(p => p.EmployeeId == e.EmployeeId && p.Time.Date == DateTime.Today).ToList();
            if (Store.Same(status, "Check_In") && today.Any(p => p.Status == "Check_In")) return "Already Checked In";
            if (Store.Same(status, "Check_Out") && !today.Any(p => p.Status == "Check_In")) return "Please Check In First";
            if (Store.Same(status, "Check_Out") && today.Any(p => p.Status == "Check_Out")) return "Already Checked Out";
            if (!Store.Same(status, "Check_In") && !Store.Same(status, "Check_Out")) return "Invalid Attendance Status";
            s.Punches.Add(new Punch { EmployeeId = e.EmployeeId, Time = DateTime.Now, Status = Store.Same(status, "Check_In") ? "Check_In" : "Check_Out", Latitude = lat, Longitude = lon });
            return Store.Same(status, "Check_In") ? "Checked In Successfully" : "Checked Out Successfully";
        });
        app.Get(s, "Employee/EmployeeAttendanceHistory", c =>
        {
            int id = c.QI("EmployeeId"); DateTime from = c.QD("FromDate")?.Date ?? DateTime.MinValue, to = c.QD("ToDate")?.Date ?? DateTime.MaxValue.Date;
            return s.Punches.Where(p => p.EmployeeId == id && p.Time.Date >= from && p.Time.Date <= to).GroupBy(p => p.Time.Date).OrderBy(g => g.Key).Select(g =>
            {
                var inn = g.Where(p => p.Status == "Check_In").Select(p => (DateTime?)p.Time).Min();
                var outt = g.Where(p => p.Status == "Check_Out").Select(p => (DateTime?)p.Time).Max();
                var spent = inn != null && outt != null ? outt.Value - inn.Value : (TimeSpan?)null;
                return new
                {
                    EmployeeId = id, AttendanceDate = Dates.Dmy(g.Key), AttCheckInTime = Clock(inn), AttCheckOutTime = Clock(outt),
                    SpendTime = spent == null ? "" : $"{(int)spent.Value.TotalHours:00}:{spent.Value.Minutes:00}"
                };
            }).ToList().OrNull();
        });

        // ---------- leave ----------
        app.Get(s, "Employee/LoadStockBalance", c => Stock(s, c.QI("EmployeeId")).OrNull());
        app.Get(s, "Employee/LoadStockBalanceDataTable", c => Stock(s, c.QI("EmployeeId")));
        app.Get(s, "Employee/LoadLeaveType", c => s.LeaveTypes.Where(t => s.LeaveCredits.Any(x => x.EmployeeId == c.QI("EmployeeId") && x.LeaveTypeId == t.LeaveTypeId))
            .Select(t => new { t.LeaveTypeId, t.LeaveTypeName }).ToList());
        app.Get(s, "Employee/LoadLeaveStatus", c => s.LeaveStatuses.Select(x => new { x.LeaveStatusId, LeaveStatus = x.Name }).ToList());
        app.Post(s, "Employee/SaveLeaveApply", b =>
        {
            var e = s.Employee(b.I("EmployeeId"));
            int type = b.I("LeaveTypeId");
            DateTime? from = b.Date("txtFromDate"), to = b.Date("txtToDate");
            if (e == null) return "Employee not found";
            if (s.Credit(e.EmployeeId, type) <= 0) return "Please Select Leave Type";
            if (from == null || to == null) return "Please Enter Valid Dates";
            if (to < from) return "To Date cannot be earlier than From Date";
            if (string.IsNullOrWhiteSpace(b.S("Purpose"))) return "Please Enter Purpose of Leave";
            var half = b.NB("IsHalfDayApplied");
            decimal days = ((to.Value - from.Value).Days + 1) / (half == true ? 2m : 1m);
            if (s.Leaves.Any(l => l.EmployeeId == e.EmployeeId && (l.StatusId is 1 or Store.Approved) && l.From <= to && l.To >= from))
                return "Leave already applied for these dates";
            var bal = s.Balance(e.EmployeeId, type);
            if (days > bal) return $"Insufficient Leave Balance ({Dates.Num(bal)} days left)";
            s.Leaves.Add(new Leave
            {
                LeaveId = s.Leaves.Count == 0 ? 1 : s.Leaves.Max(l => l.LeaveId) + 1, EmployeeId = e.EmployeeId, LeaveTypeId = type, From = from.Value, To = to.Value,
                LastWorkingDate = b.Date("txtLastWorkingDate"), JoinDate = b.Date("txtDateOfJoin"), NoOfDays = days, Purpose = b.S("Purpose").Trim(),
                LeaveFormat = b.S("LeaveFormat"), IsHalfDay = half, IsAdjustment = b.B("IsAdjustment"), IsClassAdjusted = b.B("isClassAdjusted"),
                IsExamDuty = b.B("isExamDutyDuringLeave"), StatusId = 1, ManagerId = e.ManagerId, CreatedOn = DateTime.Now
            });
            return "Leave Applied Successfully";
        });
        app.Get(s, "Employee/LoadLeaveHistory", c =>
            LeaveRows(s, c, l => l.EmployeeId == c.QI("EmployeeId")));
        app.Get(s, "Employee/LoadLeaveRequests", c =>
        {
            var me = s.Employee(c.QI("EmployeeId"));
            return me == null ? null : LeaveRows(s, c, l => l.EmployeeId != me.EmployeeId && (l.ManagerId == me.EmployeeId || s.IsPrincipal(me)));
        });
        app.Get(s, "Employee/LoadEmpBasicInformation", c =>
        {
            var e = s.Employee(c.QI("EmployeeId"));
            var l = s.Leaves.FirstOrDefault(x => x.LeaveId == c.QI("LeaveId"));
            if (e == null || l == null) return null;
            return new
            {
                e.EmployeeId, e.FullName, e.FirstName, e.MiddleName, e.LastName, e.EmpCode, e.Designation, e.Department, e.DepartmentId,
                l.LeaveTypeId, l.IsAdjustment, isClassAdjusted = l.IsClassAdjusted, isExamDutyDuringLeave = l.IsExamDuty,
                CreatedOn = Dates.Dmy(l.CreatedOn), StartDate = Dates.Dmy(l.From), EndDate = Dates.Dmy(l.To), LeaveFormat = l.LeaveFormat ?? "Select"
            };
        });
        // The manager's (or principal's) decision; approved days then count against the applicant's balance.
        app.Post(s, "Employee/SaveManagerLeaveApprove", b =>
        {
            var l = s.Leaves.FirstOrDefault(x => x.LeaveId == b.I("LeaveId"));
            var me = s.Employee(b.I("EmployeeId"));
            if (l == null) return "Leave not found";
            if (me == null || me.EmployeeId == l.EmployeeId || (l.ManagerId != me.EmployeeId && !s.IsPrincipal(me))) return "You are not allowed to approve this leave";
            int status = b.I("LeaveStatusId");
            if (s.LeaveStatuses.All(x => x.LeaveStatusId != status)) return "Please Select Status";
            int type = b.I("LeaveTypeId") is > 0 and var t ? t : l.LeaveTypeId;
            DateTime from = b.Date("txtFromDate") ?? l.From, to = b.Date("txtToDate") ?? l.To;
            if (to < from) return "To Date cannot be earlier than From Date";
            decimal days = b.D("NoOfDays") is > 0 and var d ? d : ((to - from).Days + 1) / (b.NB("IsHalfDayApplied") == true ? 2m : 1m);
            if (status == Store.Approved && days > s.Balance(l.EmployeeId, type, l.LeaveId)) return "Insufficient Leave Balance";
            l.StatusId = status; l.LeaveTypeId = type; l.From = from; l.To = to; l.NoOfDays = days; l.Comment = b.S("Comment") ?? "";
            l.IsHalfDay = b.NB("IsHalfDayApplied"); l.IsAdjustment = b.B("IsAdjustment"); l.IsClassAdjusted = b.B("isClassAdjusted");
            l.IsExamDuty = b.B("isExamDutyDuringLeave"); l.IsPrincipalApproved = b.B("isPrincipalApproved") || (status == Store.Approved && s.IsPrincipal(me));
            l.ApprovedBy = me.EmployeeId;
            return "Success";
        });

        // ---------- peer feedback and self-assessment ----------
        app.Get(s, "Employee/LoadFeedbackMaster", c =>
        {
            var forWhom = c.Q("FeedbackFor") is "" ? "Teacher" : c.Q("FeedbackFor"); var name = c.Q("FeedbackName");
            return s.FeedbackMasters.Where(m => m.SessionId == c.QI("SessionId") && Store.Same(m.FeedbackFor, forWhom)
                    && (name == "" || m.FeedbackMasterName.Contains(name, StringComparison.OrdinalIgnoreCase)))
                .Select(m => new { m.StudentFeedbackMasterId, SessionId_FK = m.SessionId, SessionName = s.Session(m.SessionId)?.SessionName ?? "", m.FeedbackMasterName })
                .ToList();
        });
        // Always one row for (giver, teacher, feedback): done once any answer is stored.
        app.Get(s, "Employee/LoadTeacherFeedbackTeachersGetAll", c =>
        {
            var t = s.Employee(c.QI("TeacherId")); int giver = c.QI("GivenByTeacherId"), master = c.QI("StudentFeedbackMasterId");
            if (t == null) return null;
            bool done = s.PeerAnswers.Any(a => a.MasterId == master && a.GivenById == giver && a.TeacherId == t.EmployeeId);
            return new[] { new
            {
                TeacherId = t.EmployeeId, t.EmployeeId, TeacherName = t.FullName, t.FullName, t.EmpCode, TeacherType = giver == t.EmployeeId ? "Self" : "Peer",
                CompletedFeedback = done ? 1 : 0, FeedbackStatus = done ? "Completed" : "Pending"
            } }.ToList();
        });
        // Answers 4..1; 0 = not answered yet.
        app.Get(s, "Employee/LoadTeacherFeedbackFormGetAll", c =>
        {
            int giver = c.QI("GivenByTeacherId"), teacher = c.QI("TeacherId"), master = c.QI("StudentFeedbackMasterId");
            if (s.Master(master) == null) return null;
            return s.QuestionsOf(master, 3).Select(q => new
            {
                q.FeedbackQuestionMasterId, FeedbackQuestionMasterId_FK = q.FeedbackQuestionMasterId, q.QuestionDescription, q.QuestionCategoryId,
                StudentFeedbackMasterId = master, GivenByTeacherId = giver, TeacherId = teacher, TeacherId_FK = teacher,
                TeacherType = giver == teacher ? "Self" : "Peer", TeacherName = s.Employee(teacher)?.FullName ?? "",
                FeedbackAnswerId = s.PeerAnswers.FirstOrDefault(a => a.MasterId == master && a.GivenById == giver && a.TeacherId == teacher && a.QuestionId == q.FeedbackQuestionMasterId)?.AnswerId ?? 0
            }).ToList();
        });
        app.Post(s, "Employee/SaveTeacherWisePeerFeedback", b =>
        {
            int saved = 0;
            foreach (var it in b.A("feedbackTeachersModels"))
            {
                int master = it.I("StudentFeedbackMasterId"), giver = it.I("GivenByTeacherId"), ans = it.I("FeedbackAnswerId");
                int teacher = it.I("TeacherId_FK") is > 0 and var t ? t : it.I("TeacherId");
                int q = it.I("FeedbackQuestionMasterId") is > 0 and var x ? x : it.I("FeedbackQuestionMasterId_FK");
                if (s.Employee(giver) == null || s.Employee(teacher) == null || ans is < 1 or > 4 || !s.QuestionsOf(master, 3).Any(y => y.FeedbackQuestionMasterId == q)) continue;
                s.PeerAnswers.RemoveAll(a => a.MasterId == master && a.GivenById == giver && a.TeacherId == teacher && a.QuestionId == q);
                s.PeerAnswers.Add(new PeerAnswer { MasterId = master, GivenById = giver, TeacherId = teacher, QuestionId = q, AnswerId = ans, TeacherType = it.S("TeacherType") });
                saved++;
            }
            return saved;
        });

        // ---------- notices and activities ----------
        app.Get(s, "Employee/GetBillNoticeForEmployee", c =>
        {
            int dept = c.QI("DepartmentId") is > 0 and var d ? d : s.Employee(c.QI("EmployeeId"))?.DepartmentId ?? 0;
            return StudentApi.NoticeRows(s, n => n.Audience == "Staff" && (n.DepartmentId == 0 || n.DepartmentId == dept)).OrNull();
        });
        app.Get(s, "Employee/GetActivities", c => s.Activities.OrderByDescending(a => a.CreatedDate)
            .Select(a => new { Activities_Body = a.Body, a.CreatedDate, a.ModifiedDate }).ToList());
    }

    static object TeacherRow(Staff e) => new { e.EmployeeId, e.FullName, e.EmpCode, TeacherId = e.EmployeeId, TeacherName = e.FullName };
    static string Clock(DateTime? t) => t?.ToString("hh:mm tt", CultureInfo.InvariantCulture) ?? "";

    /// <summary>The class slot named by a save request: date, period (Period or PeriodId), subject, paper, section, teacher.</summary>
    static ClassRecord Slot(Store s, Req b)
    {
        var day = b.Date("Date");
        int period = b.I("Period") is > 0 and var p ? p : b.I("PeriodId"), teacher = b.I("TeacherId_FK") is > 0 and var t ? t : b.I("TeacherId");
        if (day == null || period == 0 || s.Subject(b.I("SubjectId")) == null) return null;
        return new ClassRecord
        {
            Date = day.Value.Date, Period = period, SessionId = b.I("SessionId"), YearId = b.I("YearId"), SemNo = b.I("SemNo"), SubjectType = Store.TypeCode(b.S("SubjectType")),
            SubjectId = b.I("SubjectId"), Paper = b.I("Paper"), SectionId = b.I("SectionId"), TeacherId = teacher, Remark = b.S("Remark"),
            EmpCode = b.S("EMPCode") ?? s.Employee(teacher)?.EmpCode
        };
    }

    /// <summary>Leave stock per type credited to the employee: credit, taken (approved days) and balance.</summary>
    static List<object> Stock(Store s, int emp) => s.LeaveTypes.Where(t => s.LeaveCredits.Any(x => x.EmployeeId == emp && x.LeaveTypeId == t.LeaveTypeId))
        .Select(t => (object)new
        {
            t.LeaveTypeId, t.LeaveTypeName, LeaveCredit = Dates.Num(s.Credit(emp, t.LeaveTypeId)), LeaveTaken = Dates.Num(s.Taken(emp, t.LeaveTypeId)),
            LeaveBalance = Dates.Num(s.Balance(emp, t.LeaveTypeId))
        }).ToList();

    /// <summary>Leave applications matching the filter and overlapping the dd/MM/yyyy range ("No Data" = all), newest first.</summary>
    static object LeaveRows(Store s, HttpContext c, Func<Leave, bool> who)
    {
        DateTime from = c.QD("_FromDate") ?? DateTime.MinValue, to = c.QD("_ToDate") ?? DateTime.MaxValue;
        return s.Leaves.Where(l => who(l) && l.From <= to && l.To >= from).OrderByDescending(l => l.CreatedOn).Select(l => new
        {
            l.LeaveId, l.EmployeeId, LeaveTypeName = s.LeaveTypes.FirstOrDefault(t => t.LeaveTypeId == l.LeaveTypeId)?.LeaveTypeName ?? "",
            LeaveManager = s.Employee(l.ManagerId)?.FullName ?? "", LeaveStatus = s.StatusName(l.StatusId), FullName = s.Employee(l.EmployeeId)?.FullName ?? "",
            NoOfDays = Dates.Num(l.NoOfDays), StartDate = Dates.Dmy(l.From), EndDate = Dates.Dmy(l.To), Comment = l.Comment ?? "",
            CreatedOn = Dates.Dmy(l.CreatedOn), Purpose = l.Purpose ?? "", IsDirectorApproved = l.IsPrincipalApproved ? "Yes" : "No"
        }).ToList().OrNull();
    }
}
