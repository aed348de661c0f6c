/*
 * Tests that a logged-in student's screens show the expected texts from the seeded records. Each
 * test logs in with LogInStudent, then drives the app through Run command strings. Within a test,
 * each Run continues from the screen the previous one left, so the order of calls matters. Shows
 * flattens each returned screen and checks it by substring match.
 */
using System;
using Xunit;

namespace VallaVik.Tests
{
    /// <summary>S2–S5, S15, S16: a student's profile, attendance, marks and results, on the seeded records.</summary>
    public class StudentRecordsTests : AppTest
    {
        // The screen's lines without labels and indentation, joined by "; ", so that a list row reads on one line.
        static void Shows(string screen, params string[] texts)
        {
            // Trim also drops a trailing carriage return, and the "- " test runs on the trimmed
            // line. Because rows are joined by "; ", an expected text may span several adjacent
            // lines.
            var flat = string.Join("; ", Array.FindAll(Array.ConvertAll(screen.Split('\n'), l => l.Trim()), l => !l.StartsWith("- ")));
            // Each text only has to occur somewhere in the flattened screen, and the test fails at
            // the first one missing.
            foreach (var text in texts) Assert.Contains(text, flat);
        }

        [Fact]
        public void S2_StudentSeesProfileWithSubjects()
        {
            LogInStudent("UG2401", "pass123");
            Shows(Run("tap linmyProfile"), "MainActivity \"My Profile\"", "tvUserName TextView \"Ananya Sen\"",
                "txtmajor TextView \"Physics\"", "txtminorone TextView \"Mathematics\"", "txtminortwo TextView \"Chemistry\"");
        }

        [Fact]
        public void S3_StudentSeesAttendanceOnDateAndOnePeriod()
        {
            LogInStudent("UG2401", "pass123");
            // No date picked: today, when no class was held.
            Shows(Run("tap lin_Attendance", "tap search"), "No Data Found");
            // OK closes what the empty search left open before the picker is tapped. The date is
            // two days before today, in yyyy-MM-dd form.
            var screen = Run("button OK", "tap layoutDatePickerAttendance", "date " + DateTime.Today.AddDays(-2).ToString("yyyy-MM-dd"), "tap search");
            Shows(screen, "ListView (2 rows)", "txtStudent_dailyattid TextView \"Physics\"; txtAttendance_Status TextView \"No\"",
                "txtStudent_dailyattid TextView \"English Communication\"; txtAttendance_Status TextView \"Yes\"");
            // Row 0 is the Physics row above, so its detail status must also be "No".
            Shows(Run("tap listViewTarget[0]"), "SingleAttendanceActivity", "textViewPaper TextView \"PHY-H1 Mechanics\"",
                "textViewTeacherName TextView \"Mitali Banerjee\"", "textViewStatus TextView \"No\"");
        }

        [Fact]
        public void S4_StudentSeesCurrentSemesterSummary()
        {
            LogInStudent("UG2401", "pass123");
            // The percentage is present over total: 6 / 7 = 85.71, and for the Physics row 2 / 3 =
            // 66.67.
            Shows(Run("tap linAttendanceReport"), "txtTotalclass TextView \"7\"", "txtTotalPresent TextView \"6\"",
                "txtTotalPercentage TextView \"85.71\"", "ListView (4 rows)",
                "\"PHYSICS - PHY-H1 MECHANICS\"; totalclassvalue TextView \"3\"; totalpresentvalue TextView \"2\"; totalpercentagesvalue TextView \"66.67\"");
        }

        [Fact]
        public void S5_StudentPicksSemesterForAttendance()
        {
            LogInStudent("BCA2301", "pass123");
            // Before a semester is picked, the page reports no record.
            Shows(Run("tap lin_attendancereportsemwise"), "items Semester 1 | Semester 2 | Semester 3", "No Attendance Record Found!");
            // 1 present of 2 classes gives 50.00.
            Shows(Run("button OK", "pick AttendaceReportCR_Semester Semester 3"), "AttendanceReport_TotalClass TextView \"2\"",
                "AttendanceReport_TotalPresent TextView \"1\"", "AttendanceReport_Type TextView \"50.00\"",
                "\"DATABASE SYSTEMS - BCA-302 DATABASE SYSTEMS\"; totalclassvalue TextView \"1\"; totalpresentvalue TextView \"0\"");
        }

        [Fact]
        public void S15_StudentSeesMarkSheets()
        {
            LogInStudent("BCA2301", "pass123");
            // Two exam rows: a pass with its handover date and a failure.
            Shows(Run("tap lin_viewallmarks"), "listView_marksStudent ListView (2 rows)",
                "\"BCA Semester 1 Examination 2023\"; marksObtain TextView \"371\"; ExamPassingStatusName TextView \"PASS\";"
                + " MarksheetHandoverOn TextView \"Handed over on 10/03/2024\"",
                "\"BCA Semester 2 Examination 2024\"; marksObtain TextView \"162\"; ExamPassingStatusName TextView \"FAILED\"");
        }

        [Fact]
        public void S16_ResultTileOpensResults()
        {
            LogInStudent("UG2401", "pass123");
            // The total of 298 out of 400 marks appears with its pass status and division.
            Shows(Run("tap lin_result"), "MainActivity \"Result\"", "StudentResultListViewId ListView (1 rows)",
                "txtuniversityexamname TextView \"B.Sc. Semester 1 Examination 2024\"", "marks TextView \"298\"",
                "txtfullmarks TextView \"400\"", "passFail TextView \"PASS\"", "division TextView \"First Division\"");
        }
    }
}
