namespace VallaVik.Model
{
    /// <summary>
    /// One row of a staff member's leave history or of a manager's leave requests; dates and
    /// counts arrive as strings, as the screens hand them on in extras.
    /// </summary>
    public class LeaveHistoryModel
    {
        public int LeaveId { get; set; }
        public int EmployeeId { get; set; }
        public string FullName { get; set; }
        public string LeaveTypeName { get; set; }
        public string LeaveManager { get; set; }
        public string LeaveStatus { get; set; }
        public string NoOfDays { get; set; }
        public string StartDate { get; set; }
        public string EndDate { get; set; }
        public string CreatedOn { get; set; }
        public string Purpose { get; set; }
        public string Comment { get; set; }
        public string IsDirectorApproved { get; set; }
    }
}
