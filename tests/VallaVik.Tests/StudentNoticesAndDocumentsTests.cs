/*
 * Student tests for notices, the digital ID card, downloadable documents, the leaving certificate
 * and the college web-page tiles. Each fact logs in a student, drives the screens through Run, and
 * compares the dump with values taken from Api.Data, such as student ids and download links. IdOf
 * turns a student code into its numeric id for building the expected addresses.
 */
using System.Linq;
using Xunit;

namespace VallaVik.Tests
{
    public class StudentNoticesAndDocumentsTests : AppTest
    {
        /// <summary>
        /// Looks up the seeded student by code; the ids go into the expected page addresses.
        /// </summary>
        int IdOf(string code) => Api.Data.FindStudent(code).StudentId;

        [Fact]
        public void S14_StudentReadsNoticesAndOpensOne()
        {
            LogInStudent("UG2401", "pass123");
            var list = Run("tap linNotice");
            Assert.Contains("StudentGNListViewId ListView (2 rows)", list);
            Assert.Contains("Physics Practical Schedule (B.Sc.)", list); // this course's notice
            Assert.DoesNotContain("Freshers' Welcome", list);            // out of its publish window
            Assert.DoesNotContain("Staff Council Meeting", list);        // staff notice
            // Opens the second notice through the inner layout of its row.
            var notice = Run("tap StudentGNListViewId[1]/linearLayout1");
            Assert.Contains("SingleNoticeActivity", notice);
            Assert.Contains("Notice Number : VVC/STU/2024/041", notice);
            Assert.Contains("tvMessege TextView \"Students of all programmes must fill up the semester examination form online before the last date.\"", notice);
        }

        [Fact]
        public void S17_StudentSeesDigitalICard()
        {
            LogInStudent("BCA2301", "pass123");
            // The trailing newline ends the expected text right after the id, so a longer id that
            // starts with the same digits does not match.
            Assert.Contains("hybridWebView WebView url https://erp.example/erp/StudentPortal/StudentDigitalIDCard.aspx?StudentId=" + IdOf("BCA2301") + "\n",
                Run("tap lin_Icard"));
        }

        [Fact]
        public void S18_StudentOpensDocumentFromDownloadList()
        {
            LogInStudent("UG2401", "pass123");
            var list = Run("tap lin_Downloaddocs");
            Assert.Contains("recyclerView_noticeList RecyclerView (2 rows)", list);
            Assert.Contains("ServiceTitle TextView \"BONAFIDE CERTIFICATE\"", list);
            // A staff-only document must not be listed for students.
            Assert.DoesNotContain("SALARY SLIP", list);
            var link = Api.Data.Downloads.Single(d => d.DownloadTitle == "Bonafide Certificate").DownloadLink;
            var page = Run("tap recyclerView_noticeList[1]");
            Assert.Contains("StudentDownloadReportActivity", page);
            // The page address is the stored download link with the student id appended, ended by
            // a newline as in S17.
            Assert.Contains("webview WebView url " + link + IdOf("UG2401") + "\n", page);
        }

        [Fact]
        public void S19_LeavingCertificateShownOnlyToStudentWhoHasOne()
        {
            LogInStudent("UG2401", "pass123");
            // A student without a pass-out record gets a message and no download button.
            var none = Run("tap lin_leaving_certificate");
            Assert.Contains("No Certificate Enabled For Now!", none);
            Assert.DoesNotContain("btn_download", none);
            Run("button OK", "back", "menu nav_LogOut");

            LogInStudent("BCA2301", "pass123");
            // The session and library status shown are read from BCA2301's pass-out record.
            var pass = Api.Data.Passouts.Single(p => p.StudentCode == "BCA2301");
            var cert = Run("tap lin_leaving_certificate");
            Assert.Contains("txt_session TextView \"" + pass.AcademicSession + "\"", cert);
            Assert.Contains("txt_status TextView \"" + pass.LibraryStatus + "\"", cert);
            Assert.Contains("browser: googlechrome://navigate?url=https://portal.example/erp/StudentPortal/CollegeLeavingCertificate.aspx?StudentId="
                + IdOf("BCA2301") + "\n", Run("tap btn_download"));
        }

        [Fact]
        public void S20_CollegeWebPageTilesOpenTheirUrls()
        {
            LogInStudent("UG2401", "pass123");
            // Taps the five tiles in turn and joins their dumps into one text, then checks each
            // address in it.
            var shown = string.Concat(new[] { "linCalender", "linRoutine", "lin_Conduct", "linStudyMaterial", "principalbeuutydetail" }
                .Select(tile => Run("tap " + tile)));
            foreach (var url in new[] { "https://www.college.example/academic-calendar.php", "https://www.college.example/class-routine.php",
                "https://www.college.example/code-of-conduct-for-students.php", "https://www.college.example/learning-management-system.php",
                "https://docs.google.com/forms/d/e/FORM_ID_PLACEHOLDER/viewform" })
                Assert.Contains("browser: " + url + "\n", shown);
            // The browser launches leave the app on its dashboard, so each later tile can still be
            // tapped from there.
            Assert.Contains("MainActivity \"My DashBoard\"", shown);
        }
    }
}
