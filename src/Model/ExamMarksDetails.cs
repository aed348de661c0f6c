/*
 * Data holder for one student's marks on one paper; each question section (MCQA, DescriptiveB to
 * DescriptiveD, Practical, Compulsary) pairs an int field ending in QuesTypeIdFK with a decimal
 * field ending in MO.
 */
namespace VallaVik.Model
{
    public class ExamMarksDetails
    {
        public string Roll { get; set; }
        public string No { get; set; }
        public string UniversityRegistrationNo { get; set; }
        public int RegistrationSessionId { get; set; }
        public int ExamMarksDetailsId { get; set; }
        public int ExamMarksHeaderIdFK { get; set; }
        public int StudentId { get; set; }
        public int SubjectTypeCodeIdFK { get; set; }
        public int Paper { get; set; }
        public int MCQAQuesTypeIdFK { get; set; }
        /// <summary>
        /// Decimal rather than int, so a fractional value such as 7.5 is kept as given.
        /// </summary>
        public decimal MCQAMO { get; set; }
        public int DescriptiveBQuesTypeIdFK { get; set; }
        public decimal DescriptiveBMO { get; set; }
        public int DescriptiveCQuesTypeIdFK { get; set; }
        public decimal DescriptiveCMO { get; set; }
        public int DescriptiveDQuesTypeIdFK { get; set; }
        public decimal DescriptiveDMO { get; set; }
        public int PracticalQuesTypeIdFK { get; set; }
        public decimal PracticalMO { get; set; }
        public int CompulsaryQuesTypeIdFK { get; set; }
        public int LastUpdatedBy { get; set; }
        public int ApprovedBy { get; set; }
        public decimal CompulsaryMO { get; set; }
        /// <summary>
        /// A string holding the details as XML text, separate from the typed fields above and not
        /// kept in step with them by this class.
        /// </summary>
        public string ExamMarksDetailsXML { get; set; }
        public string SubjectType { get; set; }
        public int SubjectId { get; set; }
    }
}
