/*
 * Data holder for one student's attendance summary; every figure, including the totals and the
 * percentage, is kept as a string.
 */
namespace VallaVik.Model
{
    public class AtSummeryModel
    {
        public string TotalPercentage { get; set; }
        public string StudentCode { get; set; }
        public string TotalClass { get; set; }
        public string StudentName { get; set; }
        public string TotalPresent { get; set; }
    }
}
