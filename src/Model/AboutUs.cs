/*
 * Data holder pairing an about-us record id with its body text.
 */
namespace VallaVik.Model
{
    public class AboutUs
    {
        public int AboutUsId { get; set; }
        public string AboutUsBody { get; set; }

    }
}
