/*
 * Data holder for one feedback registration listing with its session, semester, submission status
 * and an end date, the one field typed as DateTime.
 */
using System;

namespace VallaVik.Model
{
   public class FeedbackListModel
    {
        public int StudentFeedbackRegistrationId { get; set; }
        public int StudentFeedbackMasterId { get; set; }
        public string SessionName { get; set; }
        public string FeedbackMasterName { get; set; }
        public string Semester { get; set; }
        public string FeedbackSubmitionStatus { get; set; }
        public DateTime FeedbackEndDate { get; set; }
    }
}
