namespace VallaVik.Model
{
    /// <summary>
    /// The directory's search filter and its result rows: an employee record plus the mobile
    /// number searched by.
    /// </summary>
    public class EmployeeListModel : EmployeeAll
    {
        public string MobileNo { get; set; }
    }
}
