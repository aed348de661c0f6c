/*
 * Subject id and name with programme code, semester number and an IsHonsSubject flag held as a
 * string.
 */
namespace VallaVik.Model
{
    public class Subject
    {
        public int SubjectId { get; set; }
        public string SubjectName { get; set; }
        public string IsHonsSubject { get; set; }
        public string ProgrammeCode { get; set; }
        public string SemesterNo { get; set; }
    }
}
