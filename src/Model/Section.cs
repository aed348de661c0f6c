/*
 * Pairs a section's name with its numeric id.
 */
namespace VallaVik.Model
{
    public class Section
    {
        public string SectionName { get; set; }
        public int SectionId { get; set; }
    }
}
