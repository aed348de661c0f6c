/*
 * Data holder for a session record; its start year, end year and active flag are all kept as
 * strings rather than numbers or a bool.
 */
namespace VallaVik.Model
{
    public class ADMSessionMaster
    {
        public int SessionId { get; set; }
        public string SessionName { get; set; }

        public string SessionStartYear { get; set; }
        public string SessionEndYear { get; set; }
        public string  IsActive { get; set; }

    }
}
