/*
 * Reads fee payment details from intent extras and builds a payment page address carrying the fee
 * bill id, payable amount and student id as query parameters. It then hands that address to
 * whichever app handles ACTION_VIEW, usually a browser. Only those three of the eight extras are
 * used in the address.
 */
using Android.App;
using Android.Content;
using Android.Net;
using Android.OS;
using VallaVik.Fragments;
using Org.Json;
using System;
using System.Net.Http;
namespace VallaVik.Activities
{
    [Activity(Theme = "@style/Theme.DesignDemo", Label = "PaymentGatewayActivity", MainLauncher = false)]
    public class PaymentGatewayActivity : Activity
    {
        string FeesPaymentId, PaymentAmount, PaymentType, ProgrammeId, SessionName, MobileNo, FeeBillId, studentid;
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.PaytmGateway_Fragment);

            FeesPaymentId = Intent.GetStringExtra("FeesPaymentId");
            PaymentAmount = Intent.GetStringExtra("PaymentAmount");
            PaymentType = Intent.GetStringExtra("PaymentType");
            MobileNo = Intent.GetStringExtra("MobileNo");
            SessionName = Intent.GetStringExtra("SessionName");
            ProgrammeId = Intent.GetStringExtra("ProgrammeId");
            FeeBillId = Intent.GetStringExtra("FeeBillId");
            studentid = Intent.GetStringExtra("studentid");

            // Values are appended without URL encoding, and a missing extra becomes an empty
            // value. For example, amount "1500.00" yields PayableAmount=1500.00.
            string url = "http://payments.example/AxisPaymentThroughApp.aspx?FeeBillid=" + FeeBillId + "&PayableAmount=" + PaymentAmount + "&StudentId=" + studentid;

            Android.Net.Uri uri_url = Android.Net.Uri.Parse(url);
            Intent webSite = new Intent(Intent.ActionView, uri_url);
            // This activity stays open behind the viewer. Nothing here waits for a result.
            StartActivity(webSite);
        }

    }
}
