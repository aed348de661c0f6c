using System;
using Xunit;

namespace VallaVik.Tests
{
    public class AccountTests : AppTest
    {
        [Fact]
        public void A1_StartShowsLoginThenSavedLoginOpensDashboard()
        {
            Assert.StartsWith("Login2Activity", Phone.Screen());
            LogInStudent("UG2401", "pass123");
            // Restarting without logging in again must land on the dashboard, so the first login
            // has to have been kept.
            var screen = Run("restart");
            Assert.StartsWith("MainActivity \"My DashBoard\"", screen);
            Assert.Contains("txtName TextView \"Ananya Sen\"", screen);
        }

        [Fact]
        public void A2_StudentAndStaffLogIn()
        {
            // The helpers always tap a radio button; typing only the code and tapping login covers
            // the missing user type.
            var screen = Run("type txtCode UG2401", "tap btnLogin");
            Assert.Contains("Please Select a User Type!", screen);
            screen = LogInEmployee("EMP002", "wrong");
            Assert.Contains("Wrong Credentials. Please try again!", screen);
            // The error dialog is dismissed before the next login attempt is typed.
            Run("button OK");
            screen = LogInEmployee("EMP002", "pass123");
            Assert.Contains("tvUserName TextView \"Mitali  Banerjee\"", screen);
            // The employee code is kept as typed, but the saved password must differ from the
            // plain one entered.
            Assert.Equal("EMP002", Phone.Preferences["EmployeeLogin"]["EmpCode"]);
            Assert.NotEqual("pass123", Phone.Preferences["EmployeeLogin"]["Password"]);
            Run("menu nav_LogOut");
            screen = LogInStudent("UG2401", "pass123");
            Assert.Contains("txtName TextView \"Ananya Sen\"", screen);
            Assert.NotEqual("pass123", Phone.Preferences["Login"]["Password"]);
            Run("menu nav_LogOut");
            // Clearing the student's image and, below, a staff member's middle name checks that
            // login and the dashboard header still come up.
            Api.Data.FindStudent("BCA2301").ImageUrl = null;
            Assert.Contains("txtName TextView \"Rahul Das\"", LogInStudent("BCA2301", "pass123"));
            Run("menu nav_LogOut");
            Api.Data.FindStaff("EMP001").MiddleName = null;
            Assert.Contains("tvemail TextView \"EMP001\"", LogInEmployee("EMP001", "pass123"));
        }

        [Fact]
        public void A3_ChangedPasswordLogsInNextTime()
        {
            LogInEmployee("EMP003", "pass123");
            // Each step sets the current, new and confirmation fields, with a wrong current
            // password first.
            var screen = Run("menu nav_Change_Password", "type txtoldPwd wrong", "type txtNewPwd new123",
                "type txtConpwd new123", "tap btnSubmit");
            Assert.Contains("Current Password Doesn't match, Try Again!", screen);
            screen = Run("button OK", "type txtoldPwd pass123", "tap btnSubmit");
            Assert.Contains("Password has been changed successfully", screen);
            // A successful change is written to the API's staff record, so the old password fails
            // at the next login.
            Assert.Equal("new123", Api.Data.FindStaff("EMP003").Password);
            Run("button OK", "menu nav_LogOut");
            Assert.Contains("Wrong Credentials", LogInEmployee("EMP003", "pass123"));
            Run("button OK");
            Assert.Contains("tvemail TextView \"EMP003\"", LogInEmployee("EMP003", "new123"));
            // The second change starts from new456 without logging in again, so the app must check
            // against the password it just set.
            Run("menu nav_Change_Password", "type txtoldPwd new123", "type txtNewPwd new456", "type txtConpwd new456", "tap btnSubmit");
            screen = Run("button OK", "type txtoldPwd new456", "type txtNewPwd new789", "type txtConpwd new789", "tap btnSubmit");
            Assert.Contains("Password has been changed successfully", screen);
            Assert.Equal("new789", Api.Data.FindStaff("EMP003").Password);
        }

        [Fact]
        public void A4_LogOutForgetsTheLogin()
        {
            LogInStudent("UG2401", "pass123");
            // After logout, both the current screen and a restart show the login screen, so no
            // saved login survives.
            Assert.StartsWith("Login2Activity", Run("menu nav_LogOut"));
            Assert.StartsWith("Login2Activity", Run("restart"));
        }

        [Fact]
        public void S1_StudentDashboardShowsHeaderAndOpensTiles()
        {
            var screen = LogInStudent("UG2401", "pass123");
            Assert.Contains("tvCourse TextView \"B.Sc. Physics (Major)\"", screen);
            Assert.Contains("tvRegistrationNo TextView \"REG/2024/1001\"", screen);
            Assert.Contains("tvUniversityRollNo TextView \"UR24-1001\"", screen);
            // The header date is today, formatted as in "Monday, 03 Mar 2025".
            Assert.Contains("tvTime TextView \"" + DateTime.Now.ToString("dddd, dd MMM yyyy") + "\"", screen);
            Assert.Contains("MainActivity \"My Profile\"", Run("tap linmyProfile"));
            Assert.Contains("My DashBoard", Run("back"));
            Assert.Contains("My Notice\"", Run("menu nav_Notice"));
        }

        [Fact]
        public void E1_StaffDashboardShowsHeaderAndOpensTiles()
        {
            var screen = LogInEmployee("EMP002", "pass123");
            Assert.Contains("tvemail TextView \"EMP002\"", screen);
            Assert.Contains("tvdesignation TextView \"Associate Professor & HOD\"", screen);
            // Tapping the profile tile on the staff dashboard shows the department.
            Assert.Contains("txtdepartment TextView \"Physics\"", Run("tap lin_myprofile"));
            Assert.Contains("My DashBoard", Run("back"));
            Assert.Contains("My Notice\"", Run("menu nav_Notice"));
        }

        [Fact]
        public void S21_AboutUsForBothRoles()
        {
            LogInStudent("UG2401", "pass123");
            // Both roles read the same About Us text from the API.
            Assert.Contains("Founded in 1962", Run("menu nav_About_Us"));
            Run("menu nav_LogOut");
            LogInEmployee("EMP001", "pass123");
            Assert.Contains("Founded in 1962", Run("menu nav_About_Us"));
        }
    }
}
