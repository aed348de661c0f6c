using System;
using System.Linq;
using Xunit;

namespace VallaVik.Tests
{
    /// <summary>Class attendance (E9), its QR code (E10) and a student's scan of it (S6), and the two attendance reports (E11, E12).</summary>
    public class ClassAttendanceTests : AppTest
    {
        // On the class-attendance screen, Mitali opens her UG 1st-year Physics class (Section A, paper PHY-H1) for today's 3rd period.
        string OpenPhysicsClass()
        {
            return Run("pick spnProgramme UG", "pick spnYear 1st Year", "pick spnSemester 1", "pick spnsubType Honours/Major",
                "pick spnSubject Physics", "pick spnPeriod 3", "pick spnPaper PHY-H1 Mechanics", "tap btnSubmit");
        }

        [Fact]
        public void E9_StaffTakesClassAttendance()
        {
            LogInEmployee("EMP002", "pass123");
            Assert.Contains("Please Choose Programme!", Run("tap lin_attendance", "tap btnSubmit"));
            Run("button OK");
            Assert.Contains("Priya Roy", OpenPhysicsClass());
            var screen = Run("tap selectallcheckbox", "type edttxtremark Lab day", "tap Submit");
            Assert.Contains("Attendance Saved Successfully", screen);
            var today = Api.Data.Attendance.Where(a => a.Date == DateTime.Today && a.Period == 3).ToList();
            Assert.Equal(2, today.Count);
            Assert.All(today, a => Assert.True(a.IsPresent && a.SubjectId == 1 && a.Paper == 11 && a.TeacherId == 2 && a.Remark == "Lab day"));
        }

        [Fact]
        public void E10_StaffShowsClassQRCode()
        {
            LogInEmployee("EMP002", "pass123");
            Run("tap lin_attendance");
            OpenPhysicsClass();
            var screen = Run("tap btnShowQRCode");
            Assert.Contains("Paper Name :PHY-H1 Mechanics", screen);
            Assert.Contains($"https://uat.school-portal.example/GenerateQRCode.aspx?TeacherId_FK=2&SessionId=16&YearId=1&SemNo=1&SubjectType=HONS&SubjectId=1&SectionId=1&Paper=11&Period=3&EMPCode=EMP002&Date={DateTime.Today:yyyy-MM-dd}&", screen);
            Assert.Contains($"&SubjectName=Physics&PaperName=PHY-H1%20Mechanics&Timestamp={DateTime.Today:yyyy-MM-dd}%20", screen);
        }

        [Fact]
        public void S6_StudentScansQRCodeToMarkPresent()
        {
            LogInStudent("UG2401", "pass123");
            string Qr(DateTime at) => $"scan 2|16|1|1|HONS|1|1|11|3|EMP002|{DateTime.Today:yyyy-MM-dd}||2024-2025|Physics|Mitali Banerjee|{at:yyyy-MM-dd HH:mm:ss}";
            var notOurs = Run("tap lin_attendanceqrsemwise", "tap scanButton", "scan https://college.example/");
            Assert.Contains("Invalid QR code.", notOurs);
            Assert.DoesNotContain("btnPresent", notOurs);
            Assert.Contains("The QR code is older than 1 hour", Run("button OK", "tap scanButton", Qr(DateTime.Now.AddHours(-2))));
            Assert.Contains("Attendance Marked Successfully", Run("button OK", "tap scanButton", Qr(DateTime.Now), "tap btnPresent"));
            Assert.Contains(Api.Data.Attendance, a => a.StudentId == 1 && a.Date == DateTime.Today && a.Period == 3 && a.IsPresent && a.Source == "QR");
            var s3 = Run("button OK", "back", "tap lin_Attendance", "tap search");
            Assert.Contains("txtStudent_Period TextView \"3rd Period (11:40-12:30)\"", s3);
            Assert.Contains("txtAttendance_Status TextView \"Yes\"", s3);
            // The server cannot be reached: the failure is not shown as the server's reply.
            Run("back", "tap lin_attendanceqrsemwise", "tap scanButton", Qr(DateTime.Now));
            Api.Dispose();
            var failed = Run("tap btnPresent");
            Assert.Contains("Something is Wrong", failed);
            Assert.DoesNotContain("\"Response\"", failed);
        }

        [Fact]
        public void E11_StaffSeesStudentAttendanceSummary()
        {
            LogInEmployee("EMP002", "pass123");
            Assert.Contains("Please Choose Subject Type!", Run("tap lin_report", "pick spnProgramme UG", "pick spnYear 1st Year", "pick spnSemester 1", "tap search"));
            // UG's 2nd year has no semesters to pick; BCA's 1st year has two.
            Assert.Contains("spnSemester Spinner \"1\"", Run("button OK", "pick spnYear 2nd Year", "pick spnProgramme BCA", "pick spnYear 1st Year", "pick spnSemester 1"));
            var screen = Run("pick spnProgramme UG", "pick spnYear 1st Year", "pick spnSemester 1", "pick spnSubjectType Honours",
                "pick spnSubject Physics", "tap search");
            // Seeded Physics classes: three held; Ananya missed one, Priya none.
            Assert.Contains("Total Present : 2\"\n      ctotalpercentage TextView \"Total Percentage : 66.67", screen);
            Assert.Contains("Total Percentage : 100.00", screen);
        }

        [Fact]
        public void E12_StaffSeesMyClassReport()
        {
            LogInEmployee("EMP002", "pass123");
            // Mitali's subjects were held 5 times in the seed; Arup took one of her Chemistry classes 3 days ago.
            // A Physics class she took two years ago lies outside the range shown (a year ago to today).
            Api.Data.Attendance.Add(new CollegeApi.Entities.ClassRecord { StudentId = 1, Date = DateTime.Today.AddYears(-2), Period = 1, SubjectId = 1, Paper = 11, SectionId = 1, TeacherId = 2, IsPresent = true });
            var all = Run("tap lin_factultryClassReport", "tap search");
            Assert.Contains("Taken Class : 4", all);
            Assert.Contains("Total Percentage : 80", all);
            var screen = Run("tap textFromDate", $"date {DateTime.Today.AddDays(-2):yyyy-MM-dd}", "tap search");
            Assert.Contains("Total Class : 3", screen);
            Assert.Contains("Total Percentage : 100", screen);
        }
    }
}
