/*
 * Internal record for a student's fee bill and its payment: bill number, dates and amounts, status
 * strings, one fee head's line amount, and the application, course and admission it belongs to.
 */
using System;

namespace VallaVik.Model
{
    class StudentBillDetails
    {
        public string FeeBillId { get; set; }
        public string BillNo { get; set; }
        /// <summary>
        /// BillDueDate2 and BillDate2 are DateTime copies of the string BillDate and BillDueDate,
        /// and nothing here keeps the pairs in step.
        /// </summary>
        public DateTime BillDueDate2 { get; set; }
        public DateTime BillDate2 { get; set; }
        public DateTime PaymentDate { get; set; }
        public string BillDate { get; set; }
        public string BillDueDate { get; set; }
        /// <summary>
        /// Bill amounts are strings, while PaidAdmissionAmount is a decimal.
        /// </summary>
        public string BillAmount { get; set; }
        public string DiscountAmount { get; set; }
        public string PaybleAmount { get; set; }
        public string BillStatus { get; set; }
        public string FeesPaymentId { get; set; }
        /// <summary>
        /// IsPaid is a string, not a bool.
        /// </summary>
        public string IsPaid { get; set; }
        public string BillDueDateStatus { get; set; }
        public string FeesHeadId { get; set; }
        public string FeesHeadName { get; set; }
        public string FeeAmountOnBill { get; set; }
        public string FeeStructureName { get; set; }
        public string ApplicationCode { get; set; }
        public string CourseName { get; set; }
        public DateTime AdmissionDate { get; set; }
        public decimal PaidAdmissionAmount { get; set; }
        public int ApplicationId { get; set; }
    }
}
