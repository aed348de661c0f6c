/*
 * Holds an attendance count and a latitude/longitude range given as decimal minimum and maximum
 * values.
 */
namespace DrateDex.Models
{
    public class Attendance
    {
        public int AttendanceCount { get; set; }

        public decimal MaxLatitude { get; set; }

        public decimal MaxLongitude { get; set; }

        public decimal MinLatitude { get; set; }

        public decimal MinLongitude { get; set; }
    }
}
