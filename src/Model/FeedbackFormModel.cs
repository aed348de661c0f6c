/*
 * Data holder for feedback form rows that puts teacher fields, answer fields and question fields
 * in one class; the teacher and answer fields also appear in FeedbackTeachersModel, and
 * feedbackTeachersModels holds a list of this type.
 */
using System.Collections.Generic;

namespace VallaVik.Model
{
    public class FeedbackFormModel
    {
        public int TeacherId { get; set; }
        public int CompletedFeedback { get; set; }
        public string TeacherType { get; set; }
        public string TeacherName { get; set; }



        public int StudentFeedbackRegistrationId_FK { get; set; }
        public int TeacherId_FK { get; set; }
        public int FeedbackQuestionMasterId_FK { get; set; }

        public int FeedbackAnswerId { get; set; }

        public int FeedbackQuestionMasterId { get; set; }
        public int QuestionCategoryId { get; set; }
        public string QuestionDescription { get; set; }

        public int StudentFeedbackMasterId { get; set; }


        public int GivenByTeacherId { get; set; }

        public List<FeedbackFormModel> feedbackTeachersModels { get; set; }
    }
}
