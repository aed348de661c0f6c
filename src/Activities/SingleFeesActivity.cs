/*
 * Shows one fee bill passed in as intent extras and decides whether its payment button may be
 * used. OnCreate reads the bill fields, plus the student id and profile flag from the Login
 * preferences, and fills the views. It hides or shows the payment, print and payment-date controls
 * from the bill status and the due date, then starts LoadFees. LoadFees refetches the student's
 * bills and repeats the status and due-date check against the server's status. The buttons open
 * the bill-details activity, an external payment page for profiles marked updated, and a receipt
 * page in a browser.
 */
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Graphics;
using Android.OS;
using Android.Util;
using Android.Views;
using Android.Widget;
using VallaVik.HttpResponce;
using VallaVik.Model;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace VallaVik.Activities
{
    /// <summary>
    /// NoHistory drops this activity from the back stack once the user leaves it, so returning from
    /// the details, payment or receipt screen does not land back here.
    /// </summary>
    [Activity(Theme = "@style/Theme.DesignDemo", NoHistory = true)]
    public class SingleFeesActivity : Activity
    {
        #region Variables
        private string BillAmount, BillDate, BillDueDate, FeeStructureName, BillStatus, FeeBillId, DiscountAmount, PaybleAmount, FeesPaymentId, BillDueDateStatus;
        /// <summary>
        /// Read once in OnCreate from the Login preferences; it alone decides whether the payment
        /// button opens the payment page.
        /// </summary>
        bool _IsProfileUpdated;
        TextView _billNo, _PaybleAmount, _BillDate, _BillDueDate, _BillNo, _BillStatus, _FeeBillId, _DiscountAmount, _BillAmount;
        Button btnBillDetails, btnpayment, btnBillReceipt;
        public ProgressDialog ProgressDialog;
        ISharedPreferences sp;
        string studentid;
        string PaymentDate;
        /// <summary>
        /// The print row and the payment-date row are shown or hidden by the Paid and Not Paid
        /// status checks.
        /// </summary>
        LinearLayout lin_Print, lin_paymentDate;
        #endregion Variables
        #region FormEvents

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.activity_SingleFees);

            ProgressDialog = new ProgressDialog(this);
            ProgressDialog.SetMessage("Please Wait....");
            ProgressDialog.SetCanceledOnTouchOutside(false);
            sp = Android.App.Application.Context.GetSharedPreferences("Login", FileCreationMode.Private);
            // An empty default means Convert.ToInt32 in LoadFees throws when no id is stored,
            // which lands in its catch and shows the generic error.
            studentid = sp.GetString("StudentId", "");
            _IsProfileUpdated = sp.GetBoolean("IsProfileUpdated", false);

            // All bill values arrive as strings; BillDueDate is the only one parsed, with
            // Convert.ToDateTime, and FeeBillId is also used for matching in LoadFees.
            BillAmount = Intent.GetStringExtra("BillAmount");
            BillDate = Intent.GetStringExtra("BillDate");
            PaymentDate = Intent.GetStringExtra("PaymentDate");
            BillDueDate = Intent.GetStringExtra("BillDueDate");
            FeeStructureName = Intent.GetStringExtra("FeeStructureName");
            BillStatus = Intent.GetStringExtra("BillStatus");
            FeeBillId = Intent.GetStringExtra("FeeBillId");
            FeesPaymentId = Intent.GetStringExtra("FeesPaymentId");
            DiscountAmount = Intent.GetStringExtra("DiscountAmount");
            PaybleAmount = Intent.GetStringExtra("PaybleAmount");
            BillDueDateStatus = Intent.GetStringExtra("BillDueDateStatus");
            _BillAmount = FindViewById<TextView>(Resource.Id.tvBillAmount);
            _BillDate = FindViewById<TextView>(Resource.Id.tvBillDate);
            _BillDueDate = FindViewById<TextView>(Resource.Id.tvBillDueDate);
            _billNo = FindViewById<TextView>(Resource.Id.tvBillNo);
            _BillStatus = FindViewById<TextView>(Resource.Id.tvPaymentStatus);
            _DiscountAmount = FindViewById<TextView>(Resource.Id.tvDiscountAmount);
            _PaybleAmount = FindViewById<TextView>(Resource.Id.tvMainAmount);
            btnBillDetails = FindViewById<Button>(Resource.Id.btnBillDetails);
            btnpayment = FindViewById<Button>(Resource.Id.btnPayment);
            btnBillReceipt = FindViewById<Button>(Resource.Id.btnBillDetailsets);
            lin_Print = FindViewById<LinearLayout>(Resource.Id.lin_Print);
            lin_paymentDate = FindViewById<LinearLayout>(Resource.Id.lin_paymentDate);

            // "OVER" hides the button with Gone; later due-date checks only set Visible when the
            // button is not already Gone, so this hide lasts.
            if (BillDueDateStatus == "OVER")
            {
                btnpayment.Visibility = ViewStates.Gone;
            }

            // A Paid bill shows the print and payment-date rows instead of the payment button, Not
            // Paid hides the payment-date row, and any other status leaves the layout defaults.
            if (BillStatus == "Paid")
            {
                btnpayment.Visibility = ViewStates.Gone;
                lin_Print.Visibility = ViewStates.Visible;
                lin_paymentDate.Visibility = ViewStates.Visible;
            }
            else if (BillStatus == "Not Paid") { lin_paymentDate.Visibility = ViewStates.Gone; }
            _BillAmount.Text = BillAmount;
            _BillDate.Text = PaymentDate;
            _BillDueDate.Text = BillDueDate;
            _billNo.Text = FeeStructureName;
            _BillStatus.Text = BillStatus;
            _DiscountAmount.Text = DiscountAmount;
            _PaybleAmount.Text = PaybleAmount;
            // Compared with the current local time, any positive gap counts as past due. For
            // example, a bill due at 00:00 today checked at 09:00 gives 0.375 days, so the button
            // becomes Invisible and keeps its layout space. Otherwise it is made Visible unless an
            // earlier rule set it to Gone.
            currentdate = DateTime.Now;
            BillDueDatenew = Convert.ToDateTime(BillDueDate);
            if ((currentdate - BillDueDatenew).TotalDays > 0)
            {
                btnpayment.Visibility = ViewStates.Invisible;
            }
            else if (btnpayment.Visibility != ViewStates.Gone)
            { btnpayment.Visibility = ViewStates.Visible; }
            // Text colour and the payment-date row follow the status text just set, which is the
            // BillStatus extra.
            if (_BillStatus.Text == "Paid")
            {
                _BillStatus.SetTextColor(Android.Graphics.Color.ParseColor("#05d631"));

            }
            else if (_BillStatus.Text == "Not Paid")
            {
                _BillStatus.SetTextColor(Android.Graphics.Color.ParseColor("#ff2406"));
                lin_paymentDate.Visibility = ViewStates.Gone;
            }

            // LoadFees is async void and returns at its first await, so the click handlers below
            // are attached before the fee list arrives.
            LoadFees();
            // Passes the bill id on as a string extra to the bill-details activity.
            btnBillDetails.Click += delegate
            {
                var activity2 = new Intent(this, typeof(BillDetailsActivity));
                activity2.AddFlags(ActivityFlags.NewTask);
                activity2.PutExtra("FeeBillId", FeeBillId);
                this.StartActivity(activity2);
            };

            // Payment opens only when the stored profile flag is true. The bill id, payable amount
            // and student id are placed directly into the page's query string.
            btnpayment.Click += delegate
            {
                if (_IsProfileUpdated)
                {

                    var uri = Android.Net.Uri.Parse("https://portal.example/erp/AxisPaymentThroughApp.aspx?FeeBillId=" + FeeBillId + "&PayableAmount=" + PaybleAmount + "&StudentId=" + studentid + "");
                    var i = new Intent(Intent.ActionView, uri);
                    this.StartActivity(i);
                }
                else
                {
                    DialogHelper.ShowDialogAlert("Error", "Your Profile is not Eligible For Payment!", this);
                }
            };

            // The receipt page address is wrapped in a browser-specific URL scheme. If no
            // installed app handles that scheme, StartActivity throws ActivityNotFoundException
            // and the catch asks the user to install that browser.
            btnBillReceipt.Click += delegate
            {
                try
                {
                    var uri = Android.Net.Uri.Parse("googlechrome://navigate?url=https://portal.example/erp/StudentPortal/StudentBillPaymentReceipt.aspx?FeesPaymentId=" + FeesPaymentId);
                    var i = new Intent(Intent.ActionView, uri);
                    this.StartActivity(i);
                }
                catch (Exception ex)
                {
                    DialogHelper.ShowDialogAlert("Message", "please Install Google Chrome!", this);
                    ProgressDialog.Hide();
                }
            };
        }
        #endregion FormEvents

        #region LoadData

        /// <summary>
        /// Refetches the student's full bill list and narrows it to this FeeBillId, so the server's
        /// current status, not the intent extra, sets the final state of the payment button.
        /// </summary>
        private async void LoadFees()
        {
            try
            {
                var service = new StudentHttpService();
                List<StudentBillDetails> getfeeslist = await service.GetFeeslistAsync(Convert.ToInt32(studentid));
                if (getfeeslist != null)
                {
                    ProgressDialog.Hide();
                    // Matching uses == against the FeeBillId extra; if no bill matches, indexing
                    // element 0 throws and the catch shows the generic retry message.
                    getfeeslist = getfeeslist.Where(x => x.FeeBillId == FeeBillId).ToList();
                    var result = getfeeslist[0].BillStatus;
                    // Paid hides the payment button. Otherwise the same due-date rule as in
                    // OnCreate is applied again, so a Gone set earlier, for example by OVER, is
                    // kept.
                    if (getfeeslist[0].BillStatus == "Paid")
                    {
                        btnpayment.Visibility = ViewStates.Gone;

                    }
                    else
                    {
                        currentdate = DateTime.Now;
                        BillDueDatenew = Convert.ToDateTime(BillDueDate);
                        if ((currentdate - BillDueDatenew).TotalDays > 0)
                        {
                            btnpayment.Visibility = ViewStates.Invisible;
                        }
                        else if (btnpayment.Visibility != ViewStates.Gone)
                        {
                            btnpayment.Visibility = ViewStates.Visible;
                        }
                    }
                }




                else
                {
                    // A null list means the service returned nothing for this student, so the user
                    // is told no record was found.
                    ProgressDialog.Hide();
                    DialogHelper.ShowDialogAlert("Message", "No Fees Record Found", this);
                }


            }
            catch (Exception)
            {
                // Any failure in fetching, matching or parsing the due date ends here with one
                // generic message.
                DialogHelper.ShowDialogAlert("Message", "Something is Wrong. Try Again!", this);
                ProgressDialog.Hide();

            }
            finally { ProgressDialog.Hide(); };
        }

        /// <summary>
        /// Shared by OnCreate and LoadFees for the due-date check; both are overwritten before each
        /// use.
        /// </summary>
        DateTime currentdate = DateTime.MinValue; DateTime BillDueDatenew = DateTime.MinValue;

        private async void PaymentOnline()
        {
            try
            {
                var service = new StudentHttpService();
                FeesPayment feesPaymentinfo;
                feesPaymentinfo = new FeesPayment();
                feesPaymentinfo.FeeBillId = Convert.ToInt32(FeeBillId);
                feesPaymentinfo.PayableAmount = Convert.ToDecimal(PaybleAmount);
                feesPaymentinfo.StudentId = Convert.ToInt32(studentid);
                FeesPayment feespayment = await service.PaymentOnlineasync(feesPaymentinfo).ConfigureAwait(true);
                if (feespayment != null)
                {
                    var activity2 = new Intent(this, typeof(PaymentGatewayActivity));
                    activity2.AddFlags(ActivityFlags.NewTask);
                    activity2.PutExtra("FeesPaymentId", Convert.ToString(feespayment.FeesPaymentId));
                    activity2.PutExtra("PaymentAmount", Convert.ToString(feespayment.PaymentAmount));
                    activity2.PutExtra("PaymentType", feespayment.PaymentType);
                    activity2.PutExtra("MobileNo", feespayment.MobileNo);
                    activity2.PutExtra("SessionName", feespayment.SessionName);
                    activity2.PutExtra("ProgrammeId", Convert.ToString(feespayment.ProgrammeId));
                    activity2.PutExtra("FeeBillId", FeeBillId);
                    activity2.PutExtra("studentid", studentid);
                    this.StartActivity(activity2);
                    ProgressDialog.Hide();
                }
                else
                {
                    DialogHelper.ShowDialogAlert("Error", "Online Payment Facility from Mobile is currently not available.Please visit Student Web Portal for Online fees Payment!", this);
                    ProgressDialog.Hide();
                }

            }
            catch (Exception)
            {
                DialogHelper.ShowDialogAlert("Error", "Something is Wrong Try Again!", this);
                ProgressDialog.Hide();
            }
            finally { ProgressDialog.Hide(); };

        }
        #endregion LoadData

    }
}
