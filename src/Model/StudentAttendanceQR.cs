/*
 * Defines two attendance records. StudentAttendanceQR is a compact per-student row with identity
 * and totals held as strings. StudentAttendanceSummaryModel carries a student's totals together
 * with the full set of subject, period, teacher, session and date-range fields.
 */
using System;

namespace VallaVik.Model
{
    /// <summary>
    /// Every member is a string, including StudentId, so ids and counts arrive as text.
    /// </summary>
    public class StudentAttendanceQR
    {
        public string StudentId { get; set; }
        public string StudentCode { get; set; }
        public string RegistrationNo { get; set; }
        public string RollNo { get; set; }
        public string StudentName { get; set; }
        public string MobileNo { get; set; }
        public string TotalClass { get; set; }
        public string TotalPresent { get; set; }
        public string PresentPercent { get; set; }
        public string Status { get; set; }
        public string IsPresent { get; set; }
    }

    /// <summary>
    /// A summary row for a student that also carries the filter-style fields of the other
    /// attendance models.
    /// </summary>
    public class StudentAttendanceSummaryModel
    {
        public DateTime AttendanceDate { get; set; }
        public int SubjectId { get; set; }
        public int CreatedBy { get; set; }
        public int ModifiedBy { get; set; }
        public string SubjectType { get; set; }
        public string StudentName { get; set; }
        public string CategoryCode { get; set; }
        /// <summary>
        /// Studentid is an int here, while StudentAttendanceQR holds StudentId as a string.
        /// </summary>
        public int Studentid { get; set; }
        public string SessionName { get; set; }
        public string Year { get; set; }
        public string PeriodName { get; set; }
        public string SubjectName { get; set; }
        public string TeacherName { get; set; }
        public string IsPresent { get; set; }

        /// <summary>
        /// Totals and the percentage are strings, so nothing here computes one from the other.
        /// </summary>
        public string TotalClass { get; set; }
        public string TotalPresent { get; set; }
        public string TotalPercentage { get; set; }

        public int Count { get; set; }
        /// <summary>
        /// SemNo is an int here, as in StudentAttendanceListModel.
        /// </summary>
        public int SemNo { get; set; }
        public int CourseId { get; set; }
        public int SectionId { get; set; }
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
        /// Both dates stay at DateTime.MinValue unless assigned.
        /// </summary>
        public DateTime FromDate { get; set; }
        public DateTime ToDate { get; set; }
        public string Paper { get; set; }
        public string Remark { get; set; }
        public int CategoryId { get; set; }
        public string Gender { get; set; }
    }

}
