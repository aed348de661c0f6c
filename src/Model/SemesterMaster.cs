/*
 * Internal semester id and name, with a list of the same type for holding several semesters.
 */
using System.Collections.Generic;

namespace VallaVik.Model
{
    class SemesterMaster
    {
        public int SemesterId { get; set; }
        public string SemesterName { get; set; }
        public List<SemesterMaster> semList { get; set; }

    }
}
