using Xunit;
using Xunit.Abstractions;

namespace VallaVik.Tests
{
    public class StaffLeaveAndAttendanceTests : AppTest
    {
        readonly ITestOutputHelper o;
        public StaffLeaveAndAttendanceTests(ITestOutputHelper o) { this.o = o; }
        string R(params string[] c) { string s = null; foreach (var x in c) { s = Phone.Run(x); o.WriteLine("> " + x + "\n" + s); } return s; }

        [Fact]
        public void Probe()
        {
            R("screen");
            LogInEmployee("EMP003", "pass123");
            var d1 = System.DateTime.Today.AddDays(3).ToString("yyyy-MM-dd"); var d2 = System.DateTime.Today.AddDays(4).ToString("yyyy-MM-dd");
            R("tap lin_myprofile", "back", "tap lin_leaveapply", "tap btnApplyLeave", "tap btnApplyFeed", "button OK", "pick spnLeave Casual Leave", "tap txtFromDate", "date " + d1, "tap txtToDate", "date " + d2,
              "tap IsAdjustment", "type txtPurpose Family function", "tap btnApplyFeed", "button OK", "back", "tap btnHistory", "back", "menu nav_LogOut");
            LogInEmployee("EMP002", "pass123");
            R("tap lin_leaveapply", "tap btnLeaveRequest", "tap listviewLeaveHistory[0]", "pick spinnerStatus Approved", "type txtComment Enjoy", "tap btnApplyFeed");
            foreach (var l in Api.Data.Leaves) o.WriteLine($"LEAVE {l.LeaveId} emp {l.EmployeeId} type {l.LeaveTypeId} {l.From:d}-{l.To:d} days {l.NoOfDays} status {l.StatusId} comment {l.Comment} by {l.ApprovedBy}");
            R("back", "tap txtFromDate", "date " + d1, "tap txtToDate", "date " + d2, "tap btnGetLeaveHistory", "back", "back", "menu nav_LogOut");
            LogInEmployee("EMP003", "pass123");
            R("tap lin_leaveapply", "tap btnHistory", "tap myLeavehistory[0]");
        }
    }
}
