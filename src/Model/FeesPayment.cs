/*
 * Data holder for one fee payment record, covering amounts, transaction and authorisation state,
 * account transfer and audit fields.
 */
using System;

namespace VallaVik.Model
{
    public class FeesPayment
    {
        public int FeesPaymentId { get;set; }
        public string PaymentNo { get;set; }
        public int StudentId { get;set; }
        public int FeeBillId { get;set; }
        public string MobileNo { get;set; }
        public string SessionName { get;set; }

        /// <summary>
        /// ProgramId is a string and ProgrammeId an int; they are separate properties, and so are
        /// FeeBillId and BillId.
        /// </summary>
        public string ProgramId { get;set; }
        public decimal PayableAmount { get;set; }
   
        public DateTime PaymentDate { get;set; }
        public decimal PaymentAmount { get;set; }
   
        public string TransactionNo { get;set; }
        public string TransactionStatus { get;set; }
     
        /// <summary>
        /// AuthorizationStatus and AuthStatus are two independent string properties.
        /// </summary>
        public string AuthorizationStatus { get;set; }
        public string Checksum { get;set; }
     
        public int CompanyId { get;set; }
        public string PaymentType { get;set; }
        public string Narration { get;set; }
        public bool IsAccountTransferred { get;set; }
        /// <summary>
        /// DateTime is a value type, so this holds DateTime.MinValue until set, even when
        /// IsAccountTransferred is false.
        /// </summary>
        public DateTime AccountTransferredDate { get;set; }
        public int CreatedBy { get;set; }
        public DateTime CreatedDate { get;set; }
        public int LastUpdatedBy { get;set; }
        public DateTime LastUpdatedDate { get;set; }
        public int ProgrammeId { get;set; }
        public int BillId { get;set; }

        public string AuthStatus { get; set; }



    }
}
