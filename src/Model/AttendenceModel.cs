/*
 * Data holder for one attendance row: subject, present status and time, all as strings.
 */
namespace VallaVik.Model
{
    public class AttendenceModel
    {
        public string Subject { get; set; }
        public string Present { get; set; }
        public string Time { get; set; }
    }
}
