/*
 * Pairs a paper's numeric id and name with its semester, which is held as a string.
 */
namespace VallaVik.Model
{
    public class PaperModel
    {
        public string Paper { get; set; }
        public int PaperId { get; set; }
        public string Semester { get; set; }
    }
}
