/*
 * Data holder pairing a leave status id with its name.
 */
namespace VallaVik.Model
{
    public class  LeaveStatusModel
    {
        public string LeaveStatus { get; set; }
        public int LeaveStatusId { get; set; }
    }
}
