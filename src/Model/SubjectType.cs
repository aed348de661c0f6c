/*
 * Internal pair of a subject type's name and string id.
 */
namespace VallaVik.Model
{
    class SubjectType
    {
        public string SubjectTypeName { get; set; }
        public string SubjectTypeId { get; set; }
    }
}
