/*
 * Internal record of one attendance entry: student, subject, period, teacher, session and
 * programme ids alongside display names such as subject, teacher and period. The same type can
 * also carry a list of entries and a date range, so one instance can describe a query and hold its
 * results.
 */
using System;
using System.Collections.Generic;

namespace VallaVik.Model
{
    class StudentAttendance
    {
        public DateTime AttendanceDate { get; set; }
        public int SubjectId { get; set; }
        public int CreatedBy { get; set; }
        public int ModifiedBy { get; set; }
        public string SubjectType { get; set; }
        public int Studentid { get; set; }
        public string SessionName { get; set; }
        public string Year { get; set; }
        public string PeriodName { get; set; }
        public string SubjectName { get; set; }
        public string TeacherName { get; set; }
        /// <summary>
        /// IsPresent is a string, not a bool, so its values are whatever text the producer writes.
        /// </summary>
        public string IsPresent { get; set; }
        public int Count { get; set; }

        /// <summary>
        /// A public field, not a property, created empty so callers can add entries without a null
        /// check.
        /// </summary>
        public List<StudentAttendance> AttendanceList = new List<StudentAttendance>();
        /// <summary>
        /// SemNo is a string here, while the list and summary models use an int.
        /// </summary>
        public string SemNo { get; set; }
        public int CourseId { get; set; }
        public int SectionId { get; set; }
        /// <summary>
        /// Period is an int, separate from the PeriodId and PeriodName members.
        /// </summary>
        public int Period { get; set; }
        public int TeacherId_FK { get; set; }
        public int HasUpdatePermission { get; set; }
        public int SessionId { get; set; }
        public int ProgrammeId { get; set; }
        public int YearId { get; set; }
        public int PeriodId { get; set; }
        public int TeacherId { get; set; }
        public string StudentCode { get; set; }
        public string RegistrationNo { get; set; }
        public string RollNo { get; set; }
        /// <summary>
        /// FromDate and ToDate stay at DateTime.MinValue unless assigned.
        /// </summary>
        public DateTime FromDate { get; set; }
        public DateTime ToDate { get; set; }
        public string Paper { get; set; }
        public string Remark { get; set; }
        public int CategoryId { get; set; }
        public string Gender { get; set; }

    }
}
