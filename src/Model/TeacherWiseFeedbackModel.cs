/*
 * One feedback question with its description and category, four answer options as strings, and the
 * id of the student feedback registration it belongs to.
 */
namespace VallaVik.Model
{
    public class TeacherWiseFeedbackModel
    {
        public string Title { get; set; }
        public string Option1 { get; set; }
        public string Option2 { get; set; }
        public string Option3 { get; set; }
        public string Option4 { get; set; }
        public int StudentFeedbackRegistrationId_FK { get; set; }
        public int FeedbackQuestionMasterId { get; set; }
        public int QuestionCategoryId { get; set; }
        public string QuestionDescription { get; set; }
    }
}
