/*
 * Carries one staff member's data as a flat set of public settable properties with no logic,
 * checks or defaults beyond the language's own, so numbers start at 0, strings at null and flags
 * at false.
 */
namespace VallaVik.Model
{
    /// <summary>
    /// A staff member as the login, profile, change-password and leave-request calls carry it.
    /// </summary>
    public class Employee
    {
        public int EmployeeId { get; set; }
        public int BranchId { get; set; }
        public int DataFlow { get; set; }
        public int DepartmentId { get; set; }
        public int LeaveTypeId { get; set; }
        public string FinYrID { get; set; }
        public string EmpRole { get; set; }
        /// <summary>
        /// SesFromDate, SesToDate, CreatedOn, StartDate and EndDate are plain strings, so nothing
        /// here parses them or checks their format or order.
        /// </summary>
        public string SesFromDate { get; set; }
        public string SesToDate { get; set; }
        public string FirstName { get; set; }
        public string MiddleName { get; set; }
        public string LastName { get; set; }
        public string FullName { get; set; }
        public string EmpCode { get; set; }
        public string Designation { get; set; }
        public string Department { get; set; }
        public string Photo { get; set; }
        public string ContactEmail1 { get; set; }
        public string ContactNo1 { get; set; }
        public string PermanentAddress { get; set; }
        /// <summary>
        /// This is an ordinary string property, so the value travels with the object wherever the
        /// object is passed.
        /// </summary>
        public string Password { get; set; }
        public string UserType { get; set; }
        public string CreatedOn { get; set; }
        public string StartDate { get; set; }
        public string EndDate { get; set; }
        public string LeaveFormat { get; set; }
        public bool IsAdjustment { get; set; }
        public bool isClassAdjusted { get; set; }
        public bool isExamDutyDuringLeave { get; set; }
    }
}
