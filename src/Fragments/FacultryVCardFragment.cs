/*
 * Shows the signed-in employee's V-Card page in a WebView and offers a share button. OnCreateView
 * reads EmployeeId from the "EmployeeLogin" preferences and appends it as an integer to the V-Card
 * page address. It loads that page with JavaScript enabled through HybridWebViewClient. The
 * floating button sends a short text with an image link through the system share action. Encrypt
 * turns a string into Base64 AES ciphertext.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Util;
using Android.Views;
using Android.Webkit;
using Google.Android.Material.FloatingActionButton;
using VallaVik.HttpResponce;
using VallaVik.Model;

namespace VallaVik.Fragments
{
    /// <summary>
    /// A portion of user interface, or behavior that can be plugged, or reused, into an Activity.
    /// </summary>
    public class FacultryVCardFragment : FragmentBase
    {
        ISharedPreferences SR;
        string EmployeeId;
        WebView webview;
        public FloatingActionButton fab_share;
        string DownloadLink;
        string url;
        string ShareLink;
        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
           
        }
       
        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var view = inflater.Inflate(Resource.Layout.LayoutWebviewBothClick, container, false);
            SR = Application.Context.GetSharedPreferences("EmployeeLogin", FileCreationMode.Private);
            EmployeeId = SR.GetString("EmployeeId", "");
            webview = view.FindViewById<WebView>(Resource.Id.webview);
            fab_share = view.FindViewById<FloatingActionButton>(Resource.Id.fab_share);
            DownloadLink = "https://portal.example/erp/Employee/EmployeeVCard.aspx?EmployeeID=";

            string ShareImage = "http://share.example/BanarImage/pic5.png";

            Encrypt(EmployeeId);
            url = DownloadLink + Convert.ToInt32(EmployeeId).ToString();
            ShareLink = "V-Card \n" + ShareImage;
            // Uses the same view id as the webview field, so browser and webview refer to one
            // WebView.
            WebView browser = view.FindViewById<WebView>(Resource.Id.webview);
            browser.Settings.JavaScriptEnabled = true;
            browser.SetWebViewClient(new HybridWebViewClient());
            browser.LoadUrl(url);
            fab_share.Click += (object o, EventArgs e) =>
            {
                // ActionSend with text/plain lets the user pick any app that accepts shared text;
                // ShareLink carries a label and the image link, not the page address.
                Intent SharingIntent = new Intent(Android.Content.Intent.ActionSend);
                SharingIntent.PutExtra(Android.Content.Intent.ExtraText, ShareLink);
                SharingIntent.SetType("text/plain");
                ContainerActivity.StartActivity(SharingIntent);
            };
            return view;
        }

        /// <summary>
        /// Encodes the text as UTF-16, derives the AES key and IV with PBKDF2 from a passphrase and
        /// salt, encrypts with the Aes defaults (CBC with PKCS7 padding) and returns the bytes as
        /// Base64.
        /// </summary>
        public string Encrypt(string clearText)
        {
            string encryptionKey = "ENCRYPTION_KEY_PLACEHOLDER";
            byte[] clearBytes = Encoding.Unicode.GetBytes(clearText);
            using (Aes encryptor = Aes.Create())
            {
                Rfc2898DeriveBytes keyBytes = new Rfc2898DeriveBytes(encryptionKey, Encoding.ASCII.GetBytes("ENCRYPTION_SALT_PLACEHOLDER"));
                // Key and IV come from one derived byte stream in this order: the first 32 bytes
                // form the 256-bit key and the next 16 the IV, so swapping the calls changes every
                // output.
                encryptor.Key = keyBytes.GetBytes(32);
                encryptor.IV = keyBytes.GetBytes(16);
                using (MemoryStream memoryStream = new MemoryStream())
                {
                    using (CryptoStream cryptoStream = new CryptoStream(memoryStream, encryptor.CreateEncryptor(), CryptoStreamMode.Write))
                    {
                        cryptoStream.Write(clearBytes, 0, clearBytes.Length);
                        // Closing the CryptoStream flushes the final padded block into
                        // memoryStream before ToArray reads it.
                        cryptoStream.Close();
                    }
                    clearText = Convert.ToBase64String(memoryStream.ToArray());
                }
            }
            return clearText;
        }
    }
}
