/*
 * Pairs a programme's numeric id with its code.
 */
namespace VallaVik.Model
{
    public class Programme
    {
        public int ProgrammeId { get; set; }
        public string ProgrammeCode { get; set; }
    }
}
