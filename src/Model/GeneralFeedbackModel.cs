/*
 * Data holder for one general feedback question and its answer, with generalFeedbacks carrying a
 * list of the same type.
 */
using System.Collections.Generic;

namespace VallaVik.Model
{
    public class GeneralFeedbackModel
    {
        public int StudentFeedbackRegistrationId_FK { get; set; }
        public int FeedbackQuestionMasterId { get; set; }
        public int QuestionTypeId { get; set; }
        public string QuestionDescription { get; set; }

        public int FeedbackQuestionMasterId_FK { get; set; }
        public string FeedbackAnswer { get; set; }
        public int FeedbackAnswerId { get; set; }

        /// <summary>
        /// QuestionId and Answer sit beside FeedbackQuestionMasterId and FeedbackAnswer as separate
        /// properties, and nothing here syncs them.
        /// </summary>
        public int QuestionId { get; set; }
        public string Answer { get; set; }

        /// <summary>
        /// A bool, so it reads false until set.
        /// </summary>
        public bool answered { get; set; }

        public List<GeneralFeedbackModel> generalFeedbacks { get; set; }



    }
}
