/*
 * Internal semester name and string id, with a GUID key inherited from ModelBase.
 */
namespace VallaVik.Model
{
    class SemesterModel : ModelBase
    {
        public string SemesterName { get; set; }
        public string Semid { get; set; }
    }
}
