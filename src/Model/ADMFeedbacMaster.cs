/*
 * Data holder for a feedback master entry and its session; Feedbacklist lets one instance carry a
 * list of further entries of the same type.
 */
using System.Collections.Generic;

namespace VallaVik.Model
{
    public class ADMFeedbacMaster
    {
        public int StudentFeedbackMasterId { get; set; }
        public int SessionId_FK { get; set; }
        public string SessionName { get; set; }
        public string FeedbackMasterName { get; set; }
        public List<ADMFeedbacMaster> Feedbacklist { get; set; }
    }
}
