/*
 * Data holder for one teacher in a feedback round, with a completion count and submission status;
 * feedbackTeachersModels lets one instance carry the whole teacher list.
 */
using System.Collections.Generic;

namespace VallaVik.Model
{
    public class FeedbackTeachersModel
    {
        public int TeacherId { get; set; }
        public int CompletedFeedback { get; set; }
        public string TeacherType { get; set; }
        public string TeacherName { get; set; }

        public List<FeedbackTeachersModel> feedbackTeachersModels { get; set; }


        /// <summary>
        /// TeacherId and TeacherId_FK are separate properties, and nothing here keeps them equal.
        /// </summary>
        public int StudentFeedbackRegistrationId_FK { get; set; }
        public int TeacherId_FK { get; set; }
        public int FeedbackQuestionMasterId_FK { get; set; }

        public int FeedbackAnswerId { get; set; }

        public string FeedbackSubmitionStatus { get; set; }

    }

    
}
