/*
 * Data holder for one exam result entry with marks, passing status and dates; examNameList lets
 * one instance carry the whole list.
 */
using System;
using System.Collections.Generic;

namespace VallaVik.Model
{
    public class ExamNameModel
    {
        public int ExamMarksHeaderId { get; set; }
        public string ExamName { get; set; }

        public string UGExamName { get; set; }


        public decimal MarksObtain { get; set; }

        public string ExamPassingStatusName { get; set; }
        public DateTime CreatedOn { get; set; }
        /// <summary>
        /// A string, while CreatedOn above is a DateTime.
        /// </summary>
        public string MarksheetHandoverOn { get; set; }

        public List<ExamNameModel> examNameList { get; set; }
    }

}
