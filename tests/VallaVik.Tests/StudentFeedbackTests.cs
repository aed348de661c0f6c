/*
 * Student feedback tests: teacher-wise forms, the general questionnaire, the feedback history and
 * instant feedback or grievances. Each fact logs in a student, drives the screens through Run, and
 * checks what the server lists in Api.Data stored. The Answer helper fills the open teacher form,
 * optionally leaving one question blank, and submits it. One test removes a registration to force
 * an empty form and puts it back before continuing.
 */
using System.Linq;
using Xunit;

namespace VallaVik.Tests
{
    public class StudentFeedbackTests : AppTest
    {
        // Answers the four questions of the open teacher form (buttons 1..4 = answers 3..0), skipping `skip`.
        string Answer(int skip = -1) =>
            Run(Enumerable.Range(0, 4).Where(i => i != skip).Select(i => $"tap Feedbacklist_Header[{i}]/myRadioButton{i + 1}").Append("tap btnSubmit").ToArray());

        [Fact]
        public void S10_StudentGivesTeacherWiseFeedback()
        {
            LogInStudent("UG2401", "pass123");
            // Opens the first feedback, a teacher-wise one with two teachers to rate.
            Run("tap linFeedBack", "tap listFeedback[0]");
            // The registration is gone from the server, so no question list comes: Submit says so.
            var reg = Api.Data.Registrations.Single(r => r.StudentFeedbackRegistrationId == 11);
            Api.Data.Registrations.Remove(reg);
            Assert.Contains("No Data Found", Run("tap list_teacher[0]"));
            Assert.Contains("Feedback Not Submitted", Run("button OK", "tap btnSubmit"));
            // The registration goes back at the front, then the teacher form is reopened.
            Api.Data.Registrations.Insert(0, reg);
            Run("button OK", "back", "tap list_teacher[0]");
            var refused = Answer(skip: 3);
            Assert.Contains("Left to Attempt : 1", refused);
            // A refused submit stores no partial answers.
            Assert.Empty(Api.Data.TeacherAnswers);
            Run("button OK", "tap Feedbacklist_Header[3]/myRadioButton4");
            Assert.Contains("This Teacher's Feedback submitted successfully", Run("tap btnSubmit"));
            var list = Run("button OK");
            // The rated teacher's row now reads DONE, while the other teacher stays PENDING.
            Assert.Matches("MITALI BANERJEE\"\\s+tvfeedbackstatus TextView \"DONE\"", list);
            Assert.Contains("tvfeedbackstatus TextView \"PENDING\"", list);
            // Buttons 1 to 4 store answers 3 to 0 for teacher 2.
            Assert.Equal(new[] { 3, 2, 1, 0 }, Api.Data.TeacherAnswers.Where(a => a.TeacherId == 2).OrderBy(a => a.QuestionId).Select(a => a.AnswerId));

            Run("tap list_teacher[1]");
            Answer();
            // Submitting the last teacher leads to a completion message and marks the registration
            // Completed; confirming it returns to the main screen.
            Assert.Contains("Your Teacher Feedback Completed !", Run("button OK"));
            Assert.True(Api.Data.Registrations.Single(r => r.StudentFeedbackRegistrationId == 11).Completed);
            Assert.StartsWith("MainActivity", Run("button OK"));
        }

        [Fact]
        public void S11_StudentGivesGeneralFeedback()
        {
            LogInStudent("UG2401", "pass123");
            // Gives question 1 answer 2, then moves on twice to reach question 3, the free-text
            // one.
            Run("tap linFeedBack", "tap listFeedback[1]", "pick spnanswer (2) Somewhat Agree", "tap btnNext", "tap btnNext");
            Assert.Contains("txtquestion TextView \"Question 3 :- What should the college improve?\"", Run("screen"));
            // The free-text question must not be left empty.
            Assert.Contains("Please write your feedback! It's important to us..", Run("tap btnNext"));
            Assert.Contains("Feedback Submitted Successfully!", Run("button OK", "type etdescans More lab hours", "tap btnNext"));
            var answers = Api.Data.GeneralAnswers.Where(a => a.RegistrationId == 12).OrderBy(a => a.QuestionId).ToList();
            // The three answers are stored in question order, with ids 2, 1 and 0; the typed text
            // is kept on the third.
            Assert.Equal(new[] { 2, 1, 0 }, answers.Select(a => a.AnswerId));
            Assert.Equal("More lab hours", answers[2].Answer);
            Assert.True(Api.Data.Registrations.Single(r => r.StudentFeedbackRegistrationId == 12).Completed);
            // Clears the answers and reopens the registration so that the questionnaire can be run
            // again.
            Api.Data.GeneralAnswers.Clear();
            Api.Data.Registrations.Single(r => r.StudentFeedbackRegistrationId == 12).Completed = false;
            // spnQuestion jumps between questions, so the order of answering can differ from the
            // listed order.
            Run("button OK", "tap linFeedBack", "tap listFeedback[1]", "pick spnQuestion 2", "tap btnNext", "button OK", "pick spnQuestion 0");
            Assert.Contains("Question Remaing : 2", Run("tap btnNext"));
            Run("pick spnQuestion 1", "type etdescans Longer library hours", "tap btnNext", "tap btnNext");
            answers = Api.Data.GeneralAnswers.Where(a => a.RegistrationId == 12).OrderBy(a => a.QuestionId).ToList();
            // Questions answered only by choice are stored with empty text.
            Assert.Equal(new[] { "", "", "Longer library hours" }, answers.Select(a => a.Answer));
        }

        [Fact]
        public void S12_StudentSeesFeedbackHistory()
        {
            LogInStudent("UG2401", "pass123");
            var open = Run("tap linFeedBack");
            // UG2401 has two feedbacks, neither of them given yet.
            Assert.Contains("listFeedback_history ListView (2 rows)", open);
            Assert.Contains("givingStatus TextView \"NOT GIVEN\"", open);
            Run("back", "menu nav_LogOut");
            // Another student, whose past feedback was given, sees it marked GIVEN.
            LogInStudent("BCA2301", "pass123");
            var given = Run("tap linFeedBack");
            Assert.Contains("txtfeedname TextView \"Teacher Feedback Semester 2 2023-24\"", given);
            Assert.Contains("givingStatus TextView \"GIVEN\"", given);
        }

        [Fact]
        public void S13_StudentSendsInstantFeedbackOrGrievance()
        {
            LogInStudent("UG2401", "pass123");
            // The description is checked first, then the feedback type.
            Assert.Contains("Please Enter  Description", Run("menu nav_InstantFeedback", "tap btndofeedback"));
            Assert.Contains("Please Select a Feedback Type!", Run("button OK", "type txtFeedback The canteen closes too early", "tap btndofeedback"));
            // Neither refusal stores anything.
            Assert.Empty(Api.Data.InstantFeedbacks);
            var sent = Run("button OK", "tap radio_Grievance", "tap btndofeedback");
            Assert.Contains("message \"Grievance submitted successfully\"", sent);
            // After a send the text box is cleared.
            Assert.Contains("txtFeedback EditText \"\"", sent);
            var saved = Api.Data.InstantFeedbacks.Single();
            // The saved record belongs to student 1, UG2401, with the chosen type and the typed
            // text.
            Assert.Equal((1, "Grievance", "The canteen closes too early"), (saved.StudentId, saved.FeedbackType, saved.Description));
            Assert.Empty(Phone.Crashes);
        }
    }
}
