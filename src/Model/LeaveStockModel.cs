/*
 * Carries one leave type's credit, taken and balance figures, all three held as strings rather
 * than numbers.
 */
namespace VallaVik.Model
{
    public  class LeaveStockModel
    {
        public int LeaveTypeId { get; set; }
        public string LeaveTypeName { get; set; }
        public string LeaveCredit { get; set; }
        public string LeaveTaken { get; set; }
        public string LeaveBalance { get; set; }
    }
}
