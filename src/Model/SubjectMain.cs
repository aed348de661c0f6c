/*
 * Holds three subject names as strings, with no ids.
 */
namespace VallaVik.Model
{
    public class SubjectMain
    {
        public string Subject1 { get; set; }
        public string Subject2 { get; set; }
        public string Subject3 { get; set; }
    }
}
