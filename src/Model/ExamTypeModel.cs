/*
 * Data holder pairing an exam type id with its name.
 */
namespace VallaVik.Model
{
    public class ExamTypeModel
    {
        public int ExamTypeId { get; set; }
        public string ExamType { get; set; }

    }
}
