/*
 * Serves as one attendance row, a student or faculty summary row, and a container of its own kind
 * at once. It nests lists of itself for students and for faculties, and a list of
 * StudentAttendanceQR rows, so one instance can carry a header with its rows.
 */
using System;
using System.Collections.Generic;

namespace VallaVik.Model
{
    public class StudentAttendanceListModel
    {
        /// <summary>
        /// Distinct from Students below, since C# names are case-sensitive; this list holds this
        /// same type and is null until assigned.
        /// </summary>
        public List<StudentAttendanceListModel> students { get; set; }

        /// <summary>
        /// Created empty, unlike the two self-typed lists, so rows can be added at once.
        /// </summary>
        public List<StudentAttendanceQR> Students { get; set; } = new List<StudentAttendanceQR>();
        /// <summary>
        /// EMPCode and EmpCode are two separate properties; setting one leaves the other unchanged.
        /// </summary>
        public string EMPCode { get; set; }
        public string MSGReturn { get; set; }

        public DateTime AttendanceDate { get; set; }
        public string Date { get; set; }
        public int SubjectId { get; set; }
        public int CreatedBy { get; set; }
        public int ModifiedBy { get; set; }
        public string SubjectType { get; set; }
        public int Count { get; set; }
        /// <summary>
        /// SemNo and Paper are ints here, while StudentAttendance holds both as strings.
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
        public DateTime FromDate { get; set; }
        public DateTime ToDate { get; set; }
        public int Paper { get; set; }
        public string Remark { get; set; }
        public int CategoryId { get; set; }
        public string Gender { get; set; }

        public string StudentName { get; set; }
        public string MobileNo { get; set; }
        /// <summary>
        /// Student totals and percentages are strings, so a value such as 75 of 100 present must be
        /// written as text by the producer, not computed here.
        /// </summary>
        public string TotalClass { get; set; }
        public string TotalPresent { get; set; }
        public string StudentId { get; set; }
        public string TeacherName { get; set; }
        public string SubjectName { get; set; }
        public string PresentPercent { get; set; }
        public string TotalPercentage { get; set; }
        public string Status { get; set; }
        public string IsPresent { get; set; }
        public string SubjectTypeDesc { get; set; }
        public string SectionName { get; set; }
        public int EmployeeId { get; set; }
        public string EmpCode { get; set; }
        public string EmployeeName { get; set; }
        /// <summary>
        /// Faculty figures are numeric: taken and total classes as ints, and Percentage as a
        /// decimal.
        /// </summary>
        public int TakenClass { get; set; }
        public decimal Percentage { get; set; }
        public int FacTotalClass { get; set; }
        public string TakePaper { get; set; }
        /// <summary>
        /// Null until assigned, like students.
        /// </summary>
        public List<StudentAttendanceListModel> faculties { get; set; }
        /// <summary>
        /// Overall totals are strings, like the per-student totals.
        /// </summary>
        public string OverAllTotalClass { get; set; }
        public string OverAllTotalPercentage { get; set; }
        public string OverAllTotalPresent { get; set; }
    }
}
