/*
 * Links an employee to a subject within a programme under a map id, and carries the employee's
 * code and name.
 */
namespace VallaVik.Model
{
    public class SubjectEmployeeMapModel
    {
        public int MapId { get; set; }
        public int EmployeeId { get; set; }
        public int SubjectId { get; set; }
        public string SubjectType { get; set; }
        public int ProgrammeId { get; set; }
        public string EmpCode { get; set; }
        public string EmpName { get; set; }
    }

}
