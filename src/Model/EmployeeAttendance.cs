/*
 * Data holder for one employee attendance entry; next to the current coordinates it keeps a
 * minimum and a maximum for both latitude and longitude, all as decimals.
 */
namespace VallaVik.Model
{
    public class EmployeeAttendance
    {
        public int AttendanceId { get; set; }
        public int EmployeeId { get; set; }
        public string AttendanceDate { get; set; }
        public string AttendanceStatus { get; set; }
        
        public decimal MaxLatitude { get; set; }
        public decimal MinLatitude { get; set; }
        public decimal CurrentLatitude { get; set; }
        public decimal MaxLongitude { get; set; }
        public decimal MinLongitude { get; set; }
        public decimal CurrentLongitude { get; set; }
    }
}
