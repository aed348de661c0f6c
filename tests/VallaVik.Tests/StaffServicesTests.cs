/*
 * Staff tests for the other services: notices, diary links, activities, document printing, the
 * vCard page, peer feedback and self-assessment, and the staff directory. Each fact logs in a
 * staff account, drives the screens through Run, and checks the screen dump, with feedback answers
 * read back from Api.Data. The peer feedback test removes a feedback master record to force an
 * empty form load, then adds it back and runs the full flow.
 */
using System.Linq;
using Xunit;

namespace VallaVik.Tests
{
    public class StaffServicesTests : AppTest
    {
        [Fact]
        public void E13_StaffReadsNoticesAndOpensOne()
        {
            LogInEmployee("EMP002", "pass123");
            var list = Run("tap lin_notice");
            Assert.Contains("Submission of Question Papers", list);
            Assert.Contains("Staff Council Meeting", list);
            // Tapping the first notice must open the single-notice screen with the notice's full
            // message.
            var open = Run("tap list_view_dar_details[0]");
            Assert.StartsWith("SingleNoticeActivity", open);
            Assert.Contains("tvMessege TextView \"Heads of departments are to submit the internal examination question papers", open);
        }

        [Fact]
        public void E14_FacultyDiaryButtonsOpenTheirPages()
        {
            LogInEmployee("EMP002", "pass123");
            Run("tap lin_dairy");
            // Each diary button must open its own form or spreadsheet tab, so a swapped button
            // fails on its distinct address.
            Assert.Contains("https://docs.google.com/forms/d/e/FORM_ID_PLACEHOLDER_1/viewform", Run("tap btnSubmit"));
            Assert.Contains("https://docs.google.com/forms/d/e/FORM_ID_PLACEHOLDER_2/viewform", Run("tap btnSubmit1"));
            Assert.Contains("SPREADSHEET_ID_PLACEHOLDER_1/edit#gid=461935725", Run("tap btnSubmit2"));
            Assert.Contains("SPREADSHEET_ID_PLACEHOLDER_1/edit#gid=1285590659", Run("tap btnSubmit3"));
            Assert.Contains("SPREADSHEET_ID_PLACEHOLDER_2/edit#gid=81086665", Run("tap btnSubmit4"));
        }

        [Fact]
        public void E15_ActivitiesShowTheNewestBody()
        {
            LogInEmployee("EMP003", "pass123");
            var screen = Run("tap lin_activity");
            // Only the newest activity's body is shown; the older one must be absent.
            Assert.Contains("text_body TextView \"Annual Science Exhibition", screen);
            Assert.DoesNotContain("Blood Donation", screen);
        }

        [Fact]
        public void E16_StaffOpensAndPrintsADocument()
        {
            LogInEmployee("EMP002", "pass123");
            Assert.Contains("SALARY SLIP", Run("tap lin_downloadreport"));
            // The slip page is opened for the logged-in employee's id, 2.
            Assert.Contains("url https://portal.example/erp/Employee/SalarySlip.aspx?EmployeeId=2", Run("tap recyclerView_downloadlist[0]"));
            Assert.Contains("Do you want to download your report?", Run("tap fab"));
            // Confirming the download sends a print job whose file name starts with the employee
            // code.
            Assert.Contains("print: MyPrintJob (EMP002_SalarySlip.pdf)", Run("button Download"));
        }

        [Fact]
        public void E17_VCardPageAndShare()
        {
            LogInEmployee("EMP003", "pass123");
            Assert.Contains("url https://portal.example/erp/Employee/EmployeeVCard.aspx?EmployeeID=3", Run("tap lin_VCard"));
            // Sharing sends plain text: a title, a newline, then an image address.
            Assert.Contains("share: text/plain V-Card \nhttp://share.example/BanarImage/pic5.png", Run("tap fab_share"));
        }

        [Fact]
        public void E18_PeerFeedbackToAColleague()
        {
            LogInEmployee("EMP003", "pass123");
            Run("tap lin_peerfeedback", "pick spinnerFeedback Peer Feedback 2024-25");
            // Starting a form before a colleague is picked is refused.
            Assert.Contains("Please Select Teacher", Run("tap button1"));
            // Typing in the search box filters the teacher list, and the first match is picked.
            Run("button OK", "tap spinnerTeacher", "type etSearch mit", "tap listview[0]");
            Assert.Contains("edit_Status EditText \"Pending\"", Run("tap button1"));
            // The feedback is gone from the server, so no form data comes: Submit says so.
            var master = Api.Data.FeedbackMasters.Single(m => m.StudentFeedbackMasterId == 4);
            Api.Data.FeedbackMasters.Remove(master);
            // With the master gone, opening the form loads nothing, and submitting the empty form
            // is refused.
            Assert.Contains("No Data Found", Run("tap button10"));
            Assert.Contains("Feedback Not Submitted", Run("button OK", "tap btnSubmit"));
            // The master is added back before the flow is repeated from the feedback picker.
            Api.Data.FeedbackMasters.Add(master);
            Run("button OK", "back", "pick spinnerFeedback Peer Feedback 2024-25", "tap spinnerTeacher", "type etSearch mit", "tap listview[0]", "tap button1");
            // Only the first two questions are answered, so the check below reports one left.
            Run("tap button10", "tap Feedbacklist_Header[0]/myRadioButton1", "tap Feedbacklist_Header[1]/myRadioButton2");
            var refused = Run("tap btnSubmit");
            Assert.Contains("Left to Attempt : 1", refused);
            Assert.Contains("You don't answer all this question please check", refused);
            Run("button OK", "tap Feedbacklist_Header[2]/myRadioButton4");
            Assert.Contains("Feedback Submitted Successfully!", Run("tap btnSubmit"));
            // Radio button k stores answer 5 - k: buttons 1, 2 and 4 give 4, 3 and 1. The answers
            // are keyed by master 4, giver 3 and rated teacher 2.
            Assert.Equal(new[] { 4, 3, 1 }, Api.Data.PeerAnswers.Where(a => a.MasterId == 4 && a.GivenById == 3 && a.TeacherId == 2)
                .OrderBy(a => a.QuestionId).Select(a => a.AnswerId));
            // In the unfiltered list, row 1 is the colleague just rated: it now reads Completed,
            // and the form button is hidden.
            var done = Run("button OK", "pick spinnerFeedback Peer Feedback 2024-25", "tap spinnerTeacher", "tap listview[1]", "tap button1");
            Assert.Contains("edit_Status EditText \"Completed\"", done);
            Assert.DoesNotContain("button10", done);
            // A colleague still pending, row 2, gets the form button back.
            Assert.Contains("button10", Run("tap spinnerTeacher", "tap listview[2]", "tap button1"));
            // Picking the completed colleague again does not show the button, even before its
            // status is checked.
            Assert.DoesNotContain("button10", Run("tap spinnerTeacher", "tap listview[1]"));
        }

        [Fact]
        public void E19_SelfAssessmentLockedToOneself()
        {
            LogInEmployee("EMP003", "pass123");
            // For self-assessment the teacher picker is fixed to the user, disabled, and has no
            // search box.
            var check = Run("tap lin_selfFeedback", "pick spinnerFeedback Self Assessment 2024-25", "tap spinnerTeacher");
            Assert.Contains("Self Assessment By Teacher", check);
            Assert.Contains("spinnerTeacher TextView \"Arup Kumar Mondal\" disabled", check);
            Assert.DoesNotContain("etSearch", check);
            Assert.Contains("edit_Status EditText \"Pending\"", Run("tap button1"));
            Assert.Contains("Teacher Wise Self Assessment", Run("tap button10", "tap Feedbacklist_Header[0]/myRadioButton2"));
            Assert.Contains("Left to Attempt : 1", Run("tap btnSubmit", "button OK"));
            Run("tap Feedbacklist_Header[1]/myRadioButton1", "tap btnSubmit", "button OK");
            // Self answers are stored with the user as both giver and teacher, 3, using the same
            // mapping: button 2 gives 3 and button 1 gives 4.
            Assert.Equal(new[] { 3, 4 }, Api.Data.PeerAnswers.Where(a => a.MasterId == 5 && a.GivenById == 3 && a.TeacherId == 3)
                .OrderBy(a => a.QuestionId).Select(a => a.AnswerId));
            Assert.Contains("edit_Status EditText \"Completed\"", Run("pick spinnerFeedback Self Assessment 2024-25", "tap button1"));
        }

        [Fact]
        public void E20_DirectorySearchAndColleagueProfile()
        {
            LogInEmployee("EMP002", "pass123");
            // An empty search lists every staff record.
            Assert.Contains($"lvtarget ListView ({Api.Data.Staff.Count} rows)", Run("tap lin_college_directory", "tap bt_employeeProfile_search"));
            // A part of a name in lower case matches one colleague.
            Assert.Contains("lvtarget ListView (1 rows)", Run("type EmployeeName kavita", "tap bt_employeeProfile_search"));
            // Typing an empty name clears that filter, so only the mobile number filters.
            var byMobile = Run("type EmployeeName ", "type EmployeeMobileNo 9831000003", "tap bt_employeeProfile_search");
            Assert.Contains("fullname TextView \"Arup Kumar Mondal\"", byMobile);
            Assert.Contains("lvtarget ListView (1 rows)", Run("type EmployeeMobileNo ", "type EmployeeCode EMP003", "tap bt_employeeProfile_search"));
            var profile = Run("tap lvtarget[0]");
            Assert.Contains("tvCode TextView \"EMP003\"", profile);
            Assert.Contains("tvemail TextView \"arup.mondal@college.example\"", profile);
        }
    }
}
