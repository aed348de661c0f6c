using System;

namespace VallaVik.Model
{
    /// <summary>
    /// One activity posted for staff, its body in HTML.
    /// </summary>
    public class ActivityModel
    {
        public DateTime CreatedDate { get; set; }
        public DateTime ModifiedDate { get; set; }
        public string Activities_Body { get; set; }
    }
}
