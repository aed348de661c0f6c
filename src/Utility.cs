using System;
using System.Security.Cryptography;
using System.Text;
using Android.Widget;

namespace VallaVik
{
    public class Utility
    {
        /// <summary>
        /// Does nothing at present, so callers get no height change.
        /// </summary>
        public static void setListViewHeightBasedOnChildren(ListView listView)
        {
        }

        /// <summary>
        /// SHA-256 of the UTF-8 text as lowercase hex; the login keeps this in place of the password.
        /// </summary>
        public static string HashPassword(string password)
        {
            using (SHA256 sha = SHA256.Create())
            {
                byte[] hash = sha.ComputeHash(Encoding.UTF8.GetBytes(password));
                return BitConverter.ToString(hash).Replace("-", "").ToLower();
            }
        }
    }
}
