/*
 * Teacher identity with type, names and feedback progress; Teachers nests a list of the same type,
 * null until assigned.
 */
using System.Collections.Generic;

namespace VallaVik.Model
{
    public class Teacher
    {
        public int EmployeeId { get; set; }
        public string FullName { get; set; }
        public string EmpCode { get; set; }
        public int TeacherId { get; set; }
        public string TeacherType { get; set; }
        public string TeacherName { get; set; }
        public string FeedbackStatus { get; set; }
        /// <summary>
        /// CompletedFeedback is an int count, while FeedbackStatus is text.
        /// </summary>
        public int CompletedFeedback { get; set; }
        public List<Teacher> Teachers { get; set; }
    }
}
