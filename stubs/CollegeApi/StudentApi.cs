// Stand-in for the college's web API: the student paths (the app's StudentHttpService), including
// attendance views, fees, notices, documents, results and the student feedback flow.
namespace CollegeApi;

public static class StudentApi
{
    /// <summary>The Users object a student login returns, plain password included (the app checks it locally).</summary>
    public static object Profile(Store s, Student st)
    {
        var subs = st.SubjectIds.Select(s.Subject).Where(x => x != null).ToList();
        string Nth(string type, int i) => subs.Where(x => x.SubjectType == type).Skip(i).FirstOrDefault()?.SubjectName ?? "";
        var general = subs.Where(x => x.SubjectType is "HONS" or "PASS").Select(x => x.SubjectName).Concat(["", "", ""]).ToList();
        bool nep = st.AdmissionSessionId > 15; // new scheme: the app shows CompulsorySubjectName as the major, First/Second as minors
        return new
        {
            st.StudentId, st.StudentCode, st.StudentName, FullName = st.StudentName, st.Password, st.ImageUrl, st.Email, st.MobileNo,
            st.CourseName, st.CourseId, st.ProgrammeId, st.SessionId, st.AdmissionSessionId, SessionName = s.Session(st.SessionId)?.SessionName ?? "",
            st.CurrentYear, st.CurrentSemester, st.SectionId, st.RegistrationNo, st.UniversityRollNo, st.ApplicantId, st.CompanyId,
            st.IsProfileUpdated, IsActive = true, st.Gender, PresentAddressStreet = st.Street, PresentAddressVillage = st.Village,
            PresentAddressDistrict = st.District, UserType = "Student", UserId = st.StudentId,
            FirstSubjectName = nep ? Nth("PASS", 0) : general[0],
            SecondSubjectName = nep ? Nth("PASS", 1) : general[1],
            ThirdSubjectName = nep ? Nth("COMP", 0) : general[2],
            CompulsorySubjectName = nep ? Nth("HONS", 0) : Nth("COMP", 0),
        };
    }

    public static void Map(WebApplication app, Store s)
    {
        // ---------- attendance ----------
        app.Get(s, "StudentNew/StudentAttendance", c =>
        {
            var day = c.QD("attendancedate")?.Date ?? DateTime.Today;
            int id = c.QI("studentid");
            return s.Attendance.Where(a => a.StudentId == id && a.Date == day).OrderBy(a => a.Period).Select(a => new
            {
                AttendanceDate = a.Date, a.SubjectId, SubjectName = s.Subject(a.SubjectId)?.SubjectName ?? "", PeriodName = s.PeriodName(a.Period),
                a.Period, IsPresent = a.IsPresent ? "Yes" : "No", TeacherName = s.Employee(a.TeacherId)?.FullName ?? "",
                SemNo = a.SemNo.ToString(), SessionName = s.Session(a.SessionId)?.SessionName ?? "", SubjectType = Store.TypeName(a.SubjectType),
                Paper = s.PaperName(a.Paper), Year = a.YearId.ToString(), a.SessionId, a.YearId
            }).ToList().OrNull();
        });
        app.Get(s, "Student/usp_StudentAttendance_SubjectWiseSummaryReport", c =>
        {
            int id = c.QI("StudentId"), session = c.QI("SessionId"), year = c.QI("YearId"), sem = c.QI("SemId");
            return s.Summary(s.Attendance.Where(a => a.StudentId == id && (session == 0 || a.SessionId == session)
                && (year == 0 || a.YearId == year) && (sem == 0 || a.SemNo == 0 || a.SemNo == sem)).ToList());
        });
        app.Get(s, "Student/usp_StudentAttendanceReport_SemWise", c =>
        {
            int id = c.QI("StudentId"), sem = c.QI("SemId");
            return s.Summary(s.Attendance.Where(a => a.StudentId == id && (a.SemNo == sem || (a.SemNo == 0 && a.YearId == (sem + 1) / 2))).ToList());
        });
        app.Get(s, "Student/SemesterGetAllBy_SemId", c => new
        {
            semList = Enumerable.Range(1, Math.Max(1, c.QI("SemId"))).Select(i => new { SemesterId = i, SemesterName = "Semester " + i }).ToList()
        });

        // ---------- fees ----------
        app.Get(s, "StudentNew/StudentFeesDetails", c =>
            s.Bills.Where(b => b.StudentId == c.QI("studentid")).OrderBy(b => b.BillDate).Select(b => BillRow(s, b)).ToList().OrNull());
        app.Get(s, "StudentNew/GetBillDetailsForStudent", c =>
            s.Bills.Where(b => b.FeeBillId == c.QI("FeeBillId")).SelectMany(b => b.Heads.Select(h => new
            {
                FeeBillId = b.FeeBillId.ToString(), b.BillNo, FeesHeadId = h.FeesHeadId.ToString(), h.FeesHeadName,
                FeeAmountOnBill = Dates.Money(h.Amount), DiscountAmount = Dates.Money(h.Discount), PaybleAmount = Dates.Money(h.Amount - h.Discount)
            })).ToList().OrNull());
        app.Get(s, "StudentNew/usp_ADMApplicationMaster_GetAppliedCourse_ByStudentId", c =>
            s.Admissions.Where(a => a.StudentId == c.QI("StudentId")).Select(a => new
            {
                a.ApplicationId, a.ApplicationCode, a.CourseName, a.AdmissionDate, PaidAdmissionAmount = a.PaidAmount,
                BillDate2 = a.AdmissionDate, BillDueDate2 = a.AdmissionDate, PaymentDate = a.AdmissionDate
            }).ToList().OrNull());

        // ---------- notices, documents, results, about ----------
        app.Get(s, "Student/GetBillNoticeForStudent", c =>
        {
            int id = c.QI("StudentId"), course = c.QI("CourseId");
            return NoticeRows(s, n => n.Audience == "Student" && (n.CourseId == 0 || n.CourseId == course) && (n.StudentId == 0 || n.StudentId == id)).OrNull();
        });
        app.Get(s, "Student/App_DownloadMaster_GetByUserType", c =>
            s.Downloads.Where(d => d.UserType == c.QI("UserType")).Select(d => new { d.DownloadId, d.DownloadTitle, d.DownloadLink, d.FileName, d.UserType })
             .ToList().OrNull());
        app.Get(s, "Student/usp_StudentPassout_GetAll", c =>
        {
            var rows = s.Passouts.Where(p => Store.Same(p.StudentCode, c.Q("StudentCode")))
                .Select(p => new { p.LibraryClearanceId, p.AcademicSession, p.LibraryStatus, DownloadTitle = "College Leaving Certificate" }).ToList();
            return rows.Count > 0 ? rows : new[] { new { LibraryClearanceId = 0, AcademicSession = "", LibraryStatus = "", DownloadTitle = "" } }.ToList();
        });
        app.Get(s, "StudentNew/usp_StudentMarksUpdate_UGBCA_ForStudent", c =>
            s.Results.Where(r => r.StudentId == c.QI("StudentId")).Select(r => new
            {
                r.ExamMarksHeaderId, r.ExamName, UGExamName = r.ExamName, MarksObtain = decimal.TryParse(r.MarksObtain, out var m) ? m : 0,
                ExamPassingStatusName = r.Status, MarksheetHandoverOn = r.HandoverOn ?? "", CreatedOn = DateTime.MinValue
            }).ToList().OrNull());
        app.Get(s, "Student/usp_App_StudentMarksShow_UGBCA", c =>
        {
            var st = s.FindStudent(c.Q("StudentCode"));
            return st == null ? null : s.Results.Where(r => r.StudentId == st.StudentId).Select(r => new
            {
                UGExamName = r.ExamName, st.StudentName, st.CourseName, r.MarksObtain, r.FullMarks, DivisionName = r.Division ?? "",
                r.PaymentStatus, ExamPassingStatusName = r.Status, AcademicSession = s.Session(st.SessionId)?.SessionName ?? ""
            }).ToList().OrNull();
        });
        app.Get(s, "Student/AboutUs", c => s.AboutUs.Select(a => new { a.AboutUsId, a.AboutUsBody }).ToList());
        app.Get(s, "StudentNew/StudentSubjectsGetAll", c =>
        {
            var st = s.Student(c.QI("StudentId"));
            if (st == null) return new List<object>();
            var subs = st.SubjectIds.Select(s.Subject).Where(x => x != null).ToList();
            var names = (st.AdmissionSessionId > 15 // new scheme: major then minors; old scheme: the pass/honours subjects
                ? subs.Where(x => x.SubjectType == "HONS").Concat(subs.Where(x => x.SubjectType == "PASS"))
                : subs.Where(x => x.SubjectType is "HONS" or "PASS")).Select(x => x.SubjectName).Concat(["", "", ""]).ToList();
            return new List<object> { new { Subject1 = names[0], Subject2 = names[1], Subject3 = names[2] } };
        });

        // ---------- instant feedback / grievance ----------
        app.Post(s, "StudentNew/FeedBackSave", b =>
        {
            var st = s.Student(b.I("StudentId"));
            var type = b.S("FeedbackType"); var text = b.S("FeedbackDescription")?.Trim();
            if (st == null) return "Student not found";
            if (string.IsNullOrEmpty(text)) return "Please Enter Description";
            if (!Store.Same(type, "Feedback") && !Store.Same(type, "Grievance")) return "Please Select a Feedback Type!";
            s.InstantFeedbacks.Add(new InstantFeedback { Id = s.InstantFeedbacks.Count + 1, StudentId = st.StudentId, FeedbackType = type, Description = text, CreatedOn = DateTime.Now });
            return (Store.Same(type, "Grievance") ? "Grievance" : "Feedback") + " submitted successfully";
        });

        // ---------- feedback on teachers and the college ----------
        app.Get(s, "Student/LoadFeedbackList", c => s.Registrations
            .Where(r => r.StudentId == c.QI("StudentId") && s.Master(r.MasterId) is { } m && m.EndDate >= DateTime.Today)
            .Select(r => RegRow(s, r, r.Completed ? "DONE" : "PENDING")).ToList().OrNull());
        app.Get(s, "Student/usp_StudentFeedbackHistory_GetAllForStudentPortal", c => s.Registrations
            .Where(r => r.StudentId == c.QI("StudentId") && s.Master(r.MasterId) != null)
            .Select(r => RegRow(s, r, r.Completed ? "GIVEN" : "NOT GIVEN")).ToList().OrNull());
        // null = this feedback has no teacher part (the app then opens the general form); [] or all done = teacher part complete.
        app.Get(s, "Student/LoadFeedbackTeachers", c =>
        {
            var r = s.Registration(c.QI("StudentFeedbackRegistrationId"));
            var st = r == null ? null : s.Student(r.StudentId);
            if (st == null || s.QuestionsOf(r.MasterId, 1).Count == 0) return null;
            return s.TeachersOf(st).Select(t => new
            {
                TeacherId = t.Teacher.EmployeeId, TeacherName = t.Teacher.FullName, TeacherType = t.Type,
                CompletedFeedback = s.TeacherDone(r, t.Teacher.EmployeeId) ? 1 : 0, StudentFeedbackRegistrationId_FK = r.StudentFeedbackRegistrationId
            }).ToList();
        });
        // Answers 3..0; 4 = not answered yet.
        app.Get(s, "Student/LoadFeedbackForm", c =>
        {
            var r = s.Registration(c.QI("StudentFeedbackRegistrationId"));
            int teacher = c.QI("TeacherId");
            if (r == null) return null;
            return s.QuestionsOf(r.MasterId, 1).Select(q => new
            {
                q.FeedbackQuestionMasterId, FeedbackQuestionMasterId_FK = q.FeedbackQuestionMasterId, q.QuestionDescription, q.QuestionCategoryId,
                StudentFeedbackRegistrationId_FK = r.StudentFeedbackRegistrationId, StudentFeedbackMasterId = r.MasterId,
                TeacherId = teacher, TeacherId_FK = teacher, TeacherName = s.Employee(teacher)?.FullName ?? "",
                FeedbackAnswerId = s.TeacherAnswers.FirstOrDefault(a => a.RegistrationId == r.StudentFeedbackRegistrationId && a.TeacherId == teacher
                                                                       && a.QuestionId == q.FeedbackQuestionMasterId)?.AnswerId ?? 4
            }).ToList();
        });
        app.Post(s, "Student/SaveTeacherWiseFeedback", b =>
        {
            int saved = 0; Registration reg = null;
            foreach (var it in b.A("feedbackTeachersModels"))
            {
                var r = s.Registration(it.I("StudentFeedbackRegistrationId_FK"));
                int teacher = it.I("TeacherId_FK") is > 0 and var t ? t : it.I("TeacherId"), q = QuestionId(it), ans = it.I("FeedbackAnswerId");
                if (r == null || s.Employee(teacher) == null || ans is < 0 or > 3 || !s.QuestionsOf(r.MasterId, 1).Any(x => x.FeedbackQuestionMasterId == q)) continue;
                s.TeacherAnswers.RemoveAll(a => a.RegistrationId == r.StudentFeedbackRegistrationId && a.TeacherId == teacher && a.QuestionId == q);
                s.TeacherAnswers.Add(new TeacherAnswer { RegistrationId = r.StudentFeedbackRegistrationId, TeacherId = teacher, QuestionId = q, AnswerId = ans, TeacherType = it.S("TeacherType") });
                saved++; reg = r;
            }
            if (reg != null && s.Done(reg)) reg.Completed = true;
            return saved;
        });
        // General questions not yet answered; [] = nothing left (the app then calls the completion path).
        app.Get(s, "Student/GeneralFeedbackFormGetAll", c =>
        {
            var r = s.Registration(c.QI("StudentFeedbackRegistrationId"));
            if (r == null) return null;
            return s.QuestionsOf(r.MasterId, 2)
                .Where(q => !s.GeneralAnswers.Any(a => a.RegistrationId == r.StudentFeedbackRegistrationId && a.QuestionId == q.FeedbackQuestionMasterId))
                .Select(q => new
                {
                    StudentFeedbackRegistrationId_FK = r.StudentFeedbackRegistrationId, q.FeedbackQuestionMasterId, FeedbackQuestionMasterId_FK = q.FeedbackQuestionMasterId,
                    QuestionId = q.FeedbackQuestionMasterId, q.QuestionTypeId, q.QuestionDescription, FeedbackAnswerId = 0, FeedbackAnswer = "", Answer = "", answered = false
                }).ToList();
        });
        app.Get(s, "Student/FeedbackAnswer_GetAll", c => s.AnswerOptions.Select(o => new { o.FeedbackAnswerId, o.Answer, QuestionId = c.QI("FeedbackQuestionId") }).ToList());
        app.Post(s, "Student/SaveGeneralFeedback", b =>
        {
            int saved = 0; Registration reg = null;
            foreach (var it in b.A("generalFeedbacks"))
            {
                var r = s.Registration(b.I("StudentFeedbackRegistrationId_FK") is > 0 and var w ? w : it.I("StudentFeedbackRegistrationId_FK"));
                var q = r == null ? null : s.QuestionsOf(r.MasterId, 2).FirstOrDefault(x => x.FeedbackQuestionMasterId == QuestionId(it));
                if (q == null) continue;
                int ans = it.I("FeedbackAnswerId"); var text = it.S("FeedbackAnswer")?.Trim() ?? "";
                if (q.QuestionTypeId == 1 ? !s.AnswerOptions.Any(o => o.FeedbackAnswerId == ans) : text == "") continue;
                s.GeneralAnswers.RemoveAll(a => a.RegistrationId == r.StudentFeedbackRegistrationId && a.QuestionId == q.FeedbackQuestionMasterId);
                s.GeneralAnswers.Add(new GeneralAnswer { RegistrationId = r.StudentFeedbackRegistrationId, QuestionId = q.FeedbackQuestionMasterId, AnswerId = q.QuestionTypeId == 1 ? ans : 0, Answer = text });
                saved++; reg = r;
            }
            if (reg != null && s.Done(reg)) reg.Completed = true;
            return saved;
        });
        // A GET that writes: closes the registration once everything in it is answered.
        app.Get(s, "Student/StudentFeedBackCompleteStatus", c =>
        {
            var r = s.Registration(c.QI("StudentFeedbackRegistrationId_FK"));
            if (r == null) return "Not Found";
            if (s.Done(r)) r.Completed = true;
            return r.Completed ? "Success" : "Pending";
        });
    }

    static int QuestionId(Req it) => it.I("FeedbackQuestionMasterId") is > 0 and var q ? q : it.I("FeedbackQuestionMasterId_FK");

    static object RegRow(Store s, Registration r, string status)
    {
        var m = s.Master(r.MasterId);
        return new
        {
            r.StudentFeedbackRegistrationId, StudentFeedbackMasterId = r.MasterId, m.FeedbackMasterName, SessionName = s.Session(m.SessionId)?.SessionName ?? "",
            Semester = r.Semester ?? "", FeedbackSubmitionStatus = status, FeedbackEndDate = m.EndDate
        };
    }

    /// <summary>A bill as the fee list shows it: totals from its heads, status from the payments stored against it.</summary>
    static object BillRow(Store s, Bill b)
    {
        var paid = s.IsPaid(b);
        var last = s.Payments.Where(p => p.FeeBillId == b.FeeBillId).OrderBy(p => p.PaymentDate).LastOrDefault();
        return new
        {
            FeeBillId = b.FeeBillId.ToString(), b.BillNo, b.FeeStructureName, BillDate2 = b.BillDate, BillDueDate2 = b.DueDate,
            PaymentDate = last?.PaymentDate ?? DateTime.MinValue, BillDate = Dates.Dmy(b.BillDate), BillDueDate = Dates.Dmy(b.DueDate),
            BillAmount = Dates.Money(b.Heads.Sum(h => h.Amount)), DiscountAmount = Dates.Money(b.Heads.Sum(h => h.Discount)),
            PaybleAmount = Dates.Money(b.Payable), BillStatus = paid ? "Paid" : "Not Paid", IsPaid = paid ? "Yes" : "No",
            FeesPaymentId = last?.FeesPaymentId.ToString() ?? "", BillDueDateStatus = !paid && b.DueDate.Date < DateTime.Today ? "OVER" : ""
        };
    }

    /// <summary>Active notices (today inside the publish window) matching the audience filter, newest first.</summary>
    public static List<object> NoticeRows(Store s, Func<Notice, bool> audience) => s.Notices
        .Where(n => n.IsActive && n.PublishFrom.Date <= DateTime.Today && n.PublishTo.Date >= DateTime.Today && audience(n))
        .OrderByDescending(n => n.NoticeDate).Select(n => NoticeRow(n)).ToList();
    public static object NoticeRow(Notice n) => new
    {
        n.NoticeId, n.NoticeNumber, n.NoticeTitle, Title = n.NoticeTitle, n.NoticeBody, n.NoticeDate, Date = Dates.Dmy(n.NoticeDate),
        PublishFromDate = n.PublishFrom, PublishToDate = n.PublishTo, n.IsActive, n.CourseId, n.StudentId, n.DepartmentId, n.DocumentPath
    };
}
