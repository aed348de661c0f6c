/*
 * Pairs a stream's numeric id with its name.
 */
namespace VallaVik.Model
{
    public class StreamModel
    {
        public int StreamId { get; set; }
        public string StreamName { get; set; }
    }
}
