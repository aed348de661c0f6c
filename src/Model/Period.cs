/*
 * Names a period; its id is a string here, not a number.
 */
namespace VallaVik.Model
{
    public class Period
    {
        public string PeriodId { get; set; }
        public string PeriodName { get; set; }
    }
}
