/*
 * Student fee tests: the bill list and bill detail, payment or receipt, and the admission fee
 * screen. Expected amounts, dates and ids are taken from the seeded bills and admissions in
 * Api.Data and compared with the screen dump. The payment test moves a due date and removes a bill
 * to check how the Pay button behaves in each case.
 */
using System.Linq;
using Xunit;

namespace VallaVik.Tests
{
    public class StudentFeesTests : AppTest
    {
        [Fact]
        public void S7_StudentSeesFeeBillsAndTheirHeads()
        {
            LogInStudent("UG2401", "pass123");
            var list = Run("tap linFees");
            Assert.Contains("listviewnotice ListView (2 rows)", list);
            Assert.Contains("txtBillStatus TextView \"Paid\"", list);
            Assert.Contains("txtBillStatus TextView \"Not Paid\"", list);
            // Both totals come from bill 101's heads: the bill amount is the sum of the amounts,
            // and the main amount subtracts each head's discount. For example, heads of 1000 with
            // a 100 discount and of 500 give 1500.00 and 1400.00.
            var bill = Api.Data.Bills.Single(b => b.FeeBillId == 101);
            var open = Run("tap listviewnotice[0]/MainLayout");
            Assert.Contains($"tvBillAmount TextView \"{bill.Heads.Sum(h => h.Amount):0.00}\"", open);
            Assert.Contains($"tvMainAmount TextView \"{bill.Heads.Sum(h => h.Amount - h.Discount):0.00}\"", open);
            Assert.Contains($"tvBillDueDate TextView \"{bill.DueDate:dd/MM/yyyy}\"", open);
            var heads = Run("tap btnBillDetails");
            // The detail list has one row per fee head, each showing its head name.
            Assert.Contains($"billlistView ListView ({bill.Heads.Count} rows)", heads);
            Assert.All(bill.Heads, h => Assert.Contains($"FeeHead TextView \"{h.FeesHeadName}\"", heads));
        }

        [Fact]
        public void S8_StudentPaysUnpaidBillOrOpensReceipt()
        {
            // Bill 101 was paid before its due date, which is still ahead.
            var paidEarly = Api.Data.Bills.Single(b => b.FeeBillId == 101);
            // Moves the due date ten days ahead, so the bill is paid but not yet due.
            paidEarly.DueDate = System.DateTime.Today.AddDays(10);
            LogInStudent("UG2401", "pass123");
            Run("tap linFees", "tap listviewnotice[1]/MainLayout");
            // Paying bill 102 opens the payment page in a browser with the bill id, the amount and
            // the student id.
            Assert.Contains("browser: https://portal.example/erp/AxisPaymentThroughApp.aspx?FeeBillId=102&PayableAmount=13500.00&StudentId=1", Run("tap btnPayment"));
            // Opening the browser records no payment.
            Assert.DoesNotContain(Api.Data.Payments, p => p.FeeBillId == 102);
            Run("back", "tap listviewnotice[0]/MainLayout");
            // A paid bill has no Pay button, even before its due date.
            Assert.DoesNotContain("btnPayment", Run("screen"));
            Assert.Contains("browser: googlechrome://navigate?url=https://portal.example/erp/StudentPortal/StudentBillPaymentReceipt.aspx?FeesPaymentId=9001", Run("tap btnBillDetailsets"));
            // Reopened while its fee reload fails (the bill is gone from the server): still no Pay button.
            Api.Data.Bills.Remove(paidEarly);
            Assert.DoesNotContain("btnPayment", Run("back", "tap listviewnotice[0]/MainLayout"));

            // "button OK" dismisses the dialog from the failed reload.
            Run("button OK", "back", "menu nav_LogOut");
            LogInStudent("UG2402", "pass123");
            // UG2402 is refused at payment, and no payment page is opened.
            var refused = Run("tap linFees", "tap listviewnotice[0]/MainLayout", "tap btnPayment");
            Assert.Contains("Your Profile is not Eligible For Payment!", refused);
            Assert.DoesNotContain("AxisPaymentThroughApp", refused);
        }

        [Fact]
        public void S9_StudentSeesAdmissionFeeAndItsSlips()
        {
            LogInStudent("UG2401", "pass123");
            var adm = Api.Data.Admissions.Single(a => a.StudentId == 1);
            var screen = Run("tap linFees", "tap btndoSearchFee");
            Assert.Contains($"Application Code : {adm.ApplicationCode}", screen);
            Assert.Contains($"Amount Paid : {adm.PaidAmount}", screen);
            // Both slip addresses carry the application id of student 1's admission.
            Assert.Contains($"AdmissionAcknowledgementPrintApp.aspx?DATA={adm.ApplicationId}&SessionId=16&ProgrammeId=1&StudentId=1", Run("tap btn_DownloadSlip"));
            Assert.Contains($"AdmissionFeeMoneyReceiptForStudentApp.aspx?DATA={adm.ApplicationId}", Run("tap btn_Downloadpaymentslip"));
        }
    }
}
