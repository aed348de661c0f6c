/*
 * Data holder for an employee listing with name, department, photo, code and active fields;
 * employeealllist lets one instance carry the whole list of employees.
 */
using System.Collections.Generic;

namespace VallaVik.Model
{
    public class EmployeeAll
    {
        public int EmployeeId { get; set; }
        public string FullName { get; set; }
        public string EmployeeName { get; set; }
        public string FirstName { get; set; }
        public string DepartmentName { get; set; }
        public string Photo { get; set; }
        public string PhotoURL { get; set; }
        public string EmpCode { get; set; }
        public string IsActive { get; set; }

        public List<EmployeeAll> employeealllist { get; set; }
    }
}
