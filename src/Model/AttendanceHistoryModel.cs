/*
 * Data holder for one employee attendance record, with location, single date and date-range
 * fields; AttendanceList is a public field, not a property.
 */
using System;
using System.Collections.Generic;

namespace VallaVik.Model
{
    public class AttendanceHistoryModel
    {
        public int EmployeeId { get; set; }
        public int AttendanceCount { get; set; }
        public string AttendanceStatus { get; set; }
        public string AttDate { get; set; }
        public string AttTime { get; set; }

        public decimal CurrentLatitude { get; set; }
        public decimal CurrentLongitude { get; set; }

        public DateTime AttendanceDate { get; set; }

        public DateTime FromDate { get; set; }
        public DateTime ToDate { get; set; }

        /// <summary>
        /// Initialised inline, so each new instance starts with its own empty list rather than
        /// null.
        /// </summary>
        public List<AttendanceHistoryModel> AttendanceList = new List<AttendanceHistoryModel>();
    }
}
