/*
 * Holds one leave application as settable properties with no logic; the from, to, last-working and
 * joining dates are strings, so no parsing or range check happens here.
 */
namespace VallaVik.Model
{
    /// <summary>
    /// A leave application, as applied for by a staff member or decided on by the manager.
    /// </summary>
    public class Leave
    {
        public int LeaveId { get; set; }
        public int EmployeeId { get; set; }
        public int LeaveTypeId { get; set; }
        public int LeaveStatusId { get; set; }
        public string txtFromDate { get; set; }
        public string txtToDate { get; set; }
        public string txtLastWorkingDate { get; set; }
        public string txtDateOfJoin { get; set; }
        public string Purpose { get; set; }
        public string Comment { get; set; }
        public string LeaveFormat { get; set; }
        /// <summary>
        /// Nullable, so a value that was never stated (null) stays distinct from false.
        /// </summary>
        public bool? IsHalfDayApplied { get; set; }
        public bool IsAdjustment { get; set; }
        public bool isClassAdjusted { get; set; }
        public bool isExamDutyDuringLeave { get; set; }
        public bool isPrincipalApproved { get; set; }
        /// <summary>
        /// A decimal, so a fractional day count such as 0.5 can be held.
        /// </summary>
        public decimal NoOfDays { get; set; }
        public int Count { get; set; }
    }
}
