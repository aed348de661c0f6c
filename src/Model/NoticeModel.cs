/*
 * Holds one notice: its text, number and dates, plus workflow fields for creation, update,
 * publishing and rejection, each recorded as a user id with a timestamp. Department, course and
 * student ids name who it is for, and an active flag and a document path complete it.
 */
using System;

namespace VallaVik.Model
{
    public class NoticeModel
    {
        /// <summary>
        /// Title and NoticeTitle are separate properties, and nothing in this class keeps them
        /// equal.
        /// </summary>
        public string Title { get; set; }
        public string NoticeBody { get; set; }
        /// <summary>
        /// Date is a string beside the DateTime NoticeDate, so callers must fill each one
        /// themselves.
        /// </summary>
        public string Date { get; set; }
        public string NoticeNumber { get; set; }
        public DateTime NoticeDate { get; set; }
        public int NoticeId { get; set; }
        public string NoticeTitle { get; set; }
        public int NoticeTypeId { get; set; }
        public string Remark { get; set; }
        public int NoticeStatus { get; set; }
        /// <summary>
        /// An unset DateTime stays at DateTime.MinValue, so a notice with no window set has both
        /// bounds at that value.
        /// </summary>
        public DateTime PublishFromDate { get; set; }
        public DateTime PublishToDate { get; set; }
        public int CreatedBy { get; set; }
        public DateTime CreatedDate { get; set; }
        public int LastUpdatedBy { get; set; }
        public DateTime LastUpdatedDate { get; set; }
        public int PublishBy { get; set; }
        public DateTime PublishDate { get; set; }
        public int RejectBy { get; set; }
        public DateTime RejectDate { get; set; }
        public string RejectionReason { get; set; }
        public int UserId { get; set; }
        public int DepartmentId { get; set; }
        public bool IsActive { get; set; }
        public int CourseId { get; set; }
        public int StudentId { get; set; }
        public string DocumentPath { get; set; }
    }
}
