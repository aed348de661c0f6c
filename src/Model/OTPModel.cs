/*
 * Carries the data for sending a message to a user: recipient, subject, text and mail body, flags
 * for each delivery channel, and a field for the returned message.
 */
namespace VallaVik.Model
{
    public class OTPModel
    {
        public int UserId { get; set; }
        public string userCode { get; set; }
        public string Email { get; set; }
        public string message { get; set; }
        public string Subject { get; set; }
        public string UserType { get; set; }
        public string mailBody { get; set; }
        /// <summary>
        /// The two flags are independent and default to false, so neither channel is chosen unless
        /// set.
        /// </summary>
        public bool SendMsg { get; set; }
        public bool SendMail { get; set; }
        public string Password { get; set; }
        public string returnMsg { get; set; }
    }
}
