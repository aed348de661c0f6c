/*
 * Data holder for one paper row of a student's exam marks and result. Unlike ExamMarksDetails,
 * every per-section field here is a string, and each section has three of them: one ending in
 * QuesTypeId_FK, one ending in FM and one ending in MO.
 */
using Android.Net;

namespace VallaVik.Model
{
    public class ExamMarksModel
    {
        public string PartName { get; set; }
        public string SubjectType { get; set; }
        public string SubjectTypeCode { get; set; }
        public int SubjectTypeCodeId { get; set; }
        public int ExamMarksHeaderId { get; set; }
        public string PaperNumber { get; set; }
        public string Paper { get; set; }
        public bool IsLocked { get; set; }
        public string SetButton { get; set; }
        /// <summary>
        /// The five section groups from MCQA to Compulsary repeat the same three-field pattern, so
        /// a new section needs all three fields to match the others.
        /// </summary>
        public string MCQA_QuesTypeId_FK { get; set; }
        public string MCQA_FM { get; set; }
        public string MCQA_MO { get; set; }
        public string DescriptiveB_QuesTypeId_FK { get; set; }
        public string DescriptiveB_FM { get; set; }
        public string DescriptiveB_MO { get; set; }
        public string DescriptiveC_QuesTypeId_FK { get; set; }
        public string DescriptiveC_FM { get; set; }
        public string DescriptiveC_MO { get; set; }
        public string DescriptiveD_QuesTypeId_FK { get; set; }
        public string DescriptiveD_FM { get; set; }
        public string DescriptiveD_MO { get; set; }
        public string Practical_QuesTypeId_FK { get; set; }
        public string Practical_FM { get; set; }
        public string Practical_MO { get; set; }
        public string Compulsary_QuesTypeId_FK { get; set; }
        public string Compulsary_FM { get; set; }
        public string Compulsary_MO { get; set; }
        public int ExamMarksDetailsId { get; set; }
        public string AcademicSession { get; set; }
        public string CourseName { get; set; }
        public string ExamPassingStatusName { get; set; }
        /// <summary>
        /// MarksObtain is a string here while ExamNameModel keeps a decimal of the same name, so
        /// moving a value between them needs parsing.
        /// </summary>
        public string MarksObtain { get; set; }
        public string DivisionName { get; set; }
        public string PaymentStatus { get; set; }

        public string StudentName { get; set; }
        public string FullMarks { get; set; }

        public string UGExamName { get; set; }
    }
}
