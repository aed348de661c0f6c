/*
 * Staff-side tests of attendance and leave. Each fact logs in a staff account with LogInEmployee,
 * drives the app with scripts of UI commands through Run, and checks both the returned screen dump
 * and the in-memory server data in Api.Data. The command scripts assume the app stays where the
 * previous Run call left it, which is why many calls begin with "button OK" or "back". The small
 * helpers build dates in the two formats the pickers and screens use, and cut a single list row
 * out of a dump so that an assertion only matches that row. Some tests remove or null server
 * records to force a failed load or save, then restore them before the next steps.
 */
using System;
using System.Globalization;
using System.Linq;
using Xunit;

namespace VallaVik.Tests
{
    /// <summary>Staff jobs E2–E8: profile, check-in/out, attendance history, leave balances, apply, history, approval.</summary>
    public class StaffLeaveAndAttendanceTests : AppTest
    {
        /// <summary>
        /// Gives the yyyy-MM-dd form of today plus the offset, which is what the "date" picker
        /// command takes; Day(3) is three days ahead and Day(-20) is twenty days back.
        /// </summary>
        static string Day(int days) => DateTime.Today.AddDays(days).ToString("yyyy-MM-dd");
        /// <summary>
        /// Gives the same day as the screens print it, with the invariant culture so that the
        /// separator is always "/" whatever the machine's locale is.
        /// </summary>
        static string Dmy(int days) => DateTime.Today.AddDays(days).ToString("dd/MM/yyyy", CultureInfo.InvariantCulture);
        /// <summary>
        /// Builds the exact dump line for a TextView, so a Contains check matches both the widget
        /// id and its whole quoted text.
        /// </summary>
        static string Row(string id, string text) => $"{id} TextView \"{text}\"";
        /// <summary>Row n of the (only) list on the screen.</summary>
        static string Item(string screen, int n)
        {
            // Finds the "[n]" marker, then searches for "[n+1]" only from there on, so the slice
            // runs from row n to just before the next row, or to the end of the dump for the last
            // row; Item(s, 0) is everything from "[0]" up to "[1]". If row n is absent, a is -1
            // and the second search throws, which fails the test.
            int a = screen.IndexOf($"[{n}]"), b = screen.IndexOf($"[{n + 1}]", a);
            return screen[a..(b < 0 ? screen.Length : b)];
        }
        static void AssertRow(string row, params string[] idsAndTexts)
        {
            // Reads the arguments as id/text pairs, so an odd count makes the last id index past
            // the array and throw.
            for (int i = 0; i < idsAndTexts.Length; i += 2) Assert.Contains(Row(idsAndTexts[i], idsAndTexts[i + 1]), row);
        }

        /// <summary>
        /// Sets a campus location and opens attendance, then submits twice: the first tap checks
        /// in, "button OK" dismisses its dialog, and the second tap checks out. The screen after
        /// check-out is returned.
        /// </summary>
        string CheckInAndOut() => Run("location 22.57 88.36", "tap lin_myattendance", "tap btnSubmit", "button OK", "tap btnSubmit");

        [Fact]
        public void E2_StaffSeesOwnProfile()
        {
            LogInEmployee("EMP003", "pass123");
            var s = Run("tap lin_myprofile");
            Assert.Contains(Row("EUserName", "Arup Kumar Mondal"), s);
            Assert.Contains(Row("txtemail", "arup.mondal@college.example"), s);
            Assert.Contains(Row("txtdepartment", "Mathematics"), s);
        }

        [Fact]
        public void E3_StaffChecksInAndOutOnCampus()
        {
            LogInEmployee("EMP003", "pass123");
            // No location yet: the screen opens and check-in is refused.
            Assert.Contains("Please submit your attendance in college", Run("tap lin_myattendance", "button OK", "tap btnSubmit"));
            Run("button OK", "back");
            // A location away from the campus point is refused as well, so the check depends on
            // where the device is and not only on whether it has a location.
            Assert.Contains("Please submit your attendance in college", Run("location 22.60 88.40", "tap lin_myattendance", "tap btnSubmit"));
            Run("button OK", "back");
            // A save that fails leaves the button as it was.
            var punches = Api.Data.Punches;
            Run("location 22.57 88.36", "tap lin_myattendance");
            // Nulling the punch list makes the server save fail. The list is put back straight
            // after the tap, so that the later check-in and check-out are stored.
            Api.Data.Punches = null;
            var failed = Run("tap btnSubmit");
            Api.Data.Punches = punches;
            Assert.Contains("btnSubmit Button \"Check In\"", failed);
            Assert.Contains("Something is Wrong. Try Again!", failed);
            Run("button OK", "back");
            var s = CheckInAndOut();
            // The text right after check-out and the text on reopening (below) are spelled
            // differently, and each is asserted exactly as it appears.
            Assert.Contains("btnSubmit Button \"Already Submited\" disabled", s);
            Assert.Contains("Attendance Saved Successfully", s);
            // Limiting the punches to employee 3 and today keeps seeded punches out; the order
            // must be Check_In then Check_Out.
            var today = Api.Data.Punches.Where(p => p.EmployeeId == 3 && p.Time.Date == DateTime.Today).ToList();
            Assert.Equal(new[] { "Check_In", "Check_Out" }, today.Select(p => p.Status));
            // Both punches must carry the coordinates sent by the last location command.
            Assert.All(today, p => Assert.Equal((22.57m, 88.36m), (p.Latitude, p.Longitude)));
            Assert.Contains("btnSubmit Button \"Alredy Submited\" disabled", Run("button OK", "back", "tap lin_myattendance"));
        }

        [Fact]
        public void E4_StaffSeesAttendanceHistory()
        {
            LogInEmployee("EMP003", "pass123");
            CheckInAndOut();
            // Searching before any date has been picked is refused with the date prompt.
            Assert.Contains("Please Enter From Date", Run("button OK", "back", "tap lin_attendancelist", "tap Historysearch"));
            var s = Run("button OK", "tap fromDate", "date " + Day(0), "tap toDate", "date " + Day(0), "tap Historysearch");
            // Reads back today's two punch times to build the expected texts; as E3 shows, p[0] is
            // the check-in and p[1] the check-out.
            var p = Api.Data.Punches.Where(x => x.EmployeeId == 3 && x.Time.Date == DateTime.Today).Select(x => x.Time).ToList();
            var spent = p[1] - p[0];
            Assert.Contains("(1 rows)", s);
            Assert.Contains(Row("txtAttDate", "Date : " + Dmy(0)), s);
            // The times use a 12-hour clock with an AM/PM marker, in the invariant culture.
            Assert.Contains(Row("txtAttInTime", "Check In : " + p[0].ToString("hh:mm tt", CultureInfo.InvariantCulture)), s);
            Assert.Contains(Row("txtAttOutTime", "Check Out : " + p[1].ToString("hh:mm tt", CultureInfo.InvariantCulture)), s);
            // Uses whole hours from TotalHours plus the minute part, so 1 hour 5 minutes gives
            // "01:05" and a span over a day is not cut down to under 24 hours.
            Assert.Contains(Row("ttxtAttSpendTime", $"Time Spent : {(int)spent.TotalHours:00}:{spent.Minutes:00}"), s);
        }

        [Fact]
        public void E5_StaffSeesLeaveBalances()
        {
            LogInEmployee("EMP003", "pass123");
            var s = Run("tap lin_leaveapply");
            // Casual Leave: 12 credited, one approved 2-day leave taken.
            AssertRow(Item(s, 0), "LeaveTypeName", "Casual Leave", "LeaveCredit", "12", "LeaveTaken", "2", "LeaveBalance", "10");
            // Row 1, Medical Leave, is skipped here and checked in E8. Earned Leave has nothing
            // taken, so its balance equals its credit of 15.
            AssertRow(Item(s, 2), "LeaveTypeName", "Earned Leave", "LeaveCredit", "15", "LeaveTaken", "0", "LeaveBalance", "15");
        }

        [Fact]
        public void E6_StaffAppliesForLeave()
        {
            LogInEmployee("EMP003", "pass123");
            // Submitting before a leave type is chosen is refused.
            Assert.Contains("Please Select Leave Type", Run("tap lin_leaveapply", "tap btnApplyLeave", "tap btnApplyFeed"));
            // The leave runs from three to four days ahead, two days counted inclusively, which is
            // the NoOfDays of 2 asserted below.
            var s = Run("button OK", "pick spnLeave Casual Leave", "tap txtFromDate", "date " + Day(3), "tap txtToDate", "date " + Day(4),
                "tap IsAdjustment", "type txtPurpose Family wedding", "tap btnApplyFeed");
            Assert.Contains("Leave Applied Successfully", s);
            // The new application is expected at the end of the list.
            var l = Api.Data.Leaves.Last();
            // ManagerId 2 is the EMP002 account, which is logged in next to see the request.
            Assert.Equal((3, 1, 2m, "Pending", "Family wedding", true, 2), (l.EmployeeId, l.LeaveTypeId, l.NoOfDays, Api.Data.StatusName(l.StatusId), l.Purpose, l.IsAdjustment, l.ManagerId));
            AssertRow(Item(Run("button OK", "back", "tap btnHistory"), 0), "LeaveTypeName", "Casual Leave", "LeaveStatus", "Pending");
            Run("back", "menu nav_LogOut");
            LogInEmployee("EMP002", "pass123");
            // The manager searches the same two-day window, in which only the new request falls.
            s = Run("tap lin_leaveapply", "tap btnLeaveRequest", "tap txtFromDate", "date " + Day(3), "tap txtToDate", "date " + Day(4), "tap btnGetLeaveHistory");
            Assert.Contains("listviewLeaveHistory ListView (1 rows)", s);
            AssertRow(Item(s, 0), "empName", "Arup Kumar Mondal", "LeaveTypeName", "Casual Leave", "LeaveStatus", "Pending");
        }

        [Fact]
        public void E7_StaffSeesLeaveHistoryAndDetail()
        {
            LogInEmployee("EMP003", "pass123");
            // Without a date filter the history lists both of this user's leaves; the window seven
            // to eight days ahead narrows it to the Medical Leave.
            Assert.Contains("myLeavehistory ListView (2 rows)", Run("tap lin_leaveapply", "tap btnHistory"));
            Assert.Contains("Please Enter From Date", Run("tap btnSearch"));
            var s = Run("button OK", "tap txtFromDate", "date " + Day(7), "tap txtToDate", "date " + Day(8), "tap btnSearch");
            Assert.Contains("myLeavehistory ListView (1 rows)", s);
            s = Run("tap myLeavehistory[0]");
            Assert.Contains(Row("tv_LeaveTypeName", "Medical Leave"), s);
            Assert.Contains(Row("tv_FromDate", Dmy(7)), s);
            Assert.Contains(Row("tv_NoOfDays", "2"), s);
            Assert.Contains(Row("tv_LeaveManager", "Mitali Banerjee"), s);
            Assert.Contains(Row("tv_LeaveStatus", "Pending"), s);
        }

        [Fact]
        public void E8_ManagerApprovesLeaveRequest()
        {
            LogInEmployee("EMP002", "pass123");
            Assert.Contains("Please Enter From Date", Run("tap lin_leaveapply", "tap btnLeaveRequest", "tap btnGetLeaveHistory"));
            var s = Run("button OK", "tap txtFromDate", "date " + Day(7), "tap txtToDate", "date " + Day(8), "tap btnGetLeaveHistory");
            Assert.Contains("listviewLeaveHistory ListView (1 rows)", s);
            // The request is gone from the server when opened, then when saved: each says so.
            var pending = Api.Data.Leaves.Single(x => x.LeaveId == 2);
            // The request is removed after the list was loaded, so it still shows as row 0 but
            // cannot be fetched or saved.
            Api.Data.Leaves.Remove(pending);
            // A detail that could not be loaded has no dates, so save stops at the date prompt
            // before it reaches the server.
            Assert.Contains("Please Enter From Date", Run("tap listviewLeaveHistory[0]", "tap btnApplyFeed"));
            s = Run("button OK", "tap txtFromDate", "date " + Day(7), "tap txtToDate", "date " + Day(8), "tap btnApplyFeed");
            Assert.Contains("Something is Wrong. Try Again!", s);
            // Puts the request back at index 1 before it is reopened, so the approval below finds
            // it again.
            Api.Data.Leaves.Insert(1, pending);
            Run("button OK", "back");
            s = Run("tap listviewLeaveHistory[0]", "pick spinnerStatus Approved", "type txtComment Get well soon", "tap btnApplyFeed");
            Assert.Contains(Row("FullName", "Arup Kumar Mondal"), s);
            var l = Api.Data.Leaves.Single(x => x.LeaveId == 2);
            // ApprovedBy is the logged-in manager, 2, and a full-day leave keeps its 2 days.
            Assert.Equal(("Approved", "Get well soon", 2, 2m), (Api.Data.StatusName(l.StatusId), l.Comment, l.ApprovedBy, l.NoOfDays));
            // A half-day Casual Leave keeps its format, and its two days count as one.
            Api.Data.Leaves.Single(x => x.LeaveId == 1).LeaveFormat = "Half";
            // The window twenty to nineteen days back finds only leave 1.
            s = Run("back", "tap txtFromDate", "date " + Day(-20), "tap txtToDate", "date " + Day(-19), "tap btnGetLeaveHistory", "tap listviewLeaveHistory[0]");
            Assert.Contains("spinnerLeaveFormat Spinner \"Half\"", s);
            Run("tap btnApplyFeed");
            // Saving a two-day Half leave stores 1 day.
            Assert.Equal(1m, Api.Data.Leaves.Single(x => x.LeaveId == 1).NoOfDays);
            Run("back", "back", "menu nav_LogOut");
            LogInEmployee("EMP003", "pass123");
            // The approval now counts as taken: 10 credited minus 2 days gives a balance of 8.
            AssertRow(Item(Run("tap lin_leaveapply"), 1), "LeaveTypeName", "Medical Leave", "LeaveCredit", "10", "LeaveTaken", "2", "LeaveBalance", "8");
            // The first history row is the request that was just approved, now with the manager's
            // comment.
            s = Run("tap btnHistory", "tap myLeavehistory[0]");
            Assert.Contains(Row("tv_LeaveStatus", "Approved"), s);
            Assert.Contains(Row("tv_Comment", "Get well soon"), s);
        }
    }
}
