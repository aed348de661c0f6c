/*
 * Internal year name and string id, with a GUID key inherited from ModelBase.
 */
namespace VallaVik.Model
{
    class YearModel : ModelBase
    {
        public string YearName { get; set; }
        public string Yearid { get; set; }
    }
}
