/*
 * Tests the rating and contact forms opened from the main window, checking the status label and
 * what lands in the clssStubs engine tables and mail folder. funSend clicks Send and treats the
 * button becoming enabled again as the end of the send. Because the engine persists through the
 * whole run, each test notes row counts or file times beforehand and checks only what was added
 * since.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DesStubs;
using Xunit;
using static DesApplication.Tests.clssUi;

namespace DesApplication.Tests
{
    /// <summary>Rate and Contact us, against the stand-ins (or none), as the main window opens them.</summary>
    public class frmContactTests
    {
        /// <summary>
        /// Waits up to 60 seconds for btnSend to be enabled again; the caller reads lblState after
        /// that.
        /// </summary>
        static Label funSend(Form f)
        {
            Label lblState = funField<Label>(f, "lblState");
            Button btnSend = funField<Button>(f, "btnSend");
            btnSend.PerformClick();
            funWait(() => btnSend.Enabled, 60);
            return lblState;
        }

        [Fact]
        public void RateStoresTheChosenValue()
        {
            clssTable rating = funStubs().Engine.DicTables["Rating"];
            int before = rating.Rows.Count;
            funRun(frm =>
            {
                funWaitLookUp(frm);
                funOpen(frm, "btnRating", "frmRating", f =>
                {
                    funField<RadioButton>(f, "radioGood").Checked = true;
                    Label lblState = funSend(f);
                    Assert.Equal("Sent successfully", lblState.Text);
                    Assert.Equal(Color.Green, lblState.ForeColor);
                });
            });
            // Skip before together with Single requires exactly one new Rating row from this test.
            object[] row = rating.Rows.Skip(before).Single();
            // radioGood is stored as the value 3.
            Assert.Equal(3, row[rating.funIndex("RatingValue")]);
            // The country is the one the start-up look-up leaves, which is why funWaitLookUp runs
            // before the form opens.
            Assert.Equal("Loopbackland", row[rating.funIndex("InfoCountry")]);
            Assert.Equal(DateTime.Today, ((DateTime)row[rating.funIndex("RatingDate")]).Date);
        }

        [Fact]
        public void RateWithoutDatabaseShowsError()
        {
            funRun(frm =>
            {
                // A loopback address on port 1 with a 5 second timeout makes the connection fail.
                // funStubs writes the connection string again for any later test that calls it, so
                // it is not restored here.
                clssFixed.dbConnectionString = "data source=127.0.0.1,1;user id=desapp;pwd=x;initial catalog=dbDesAlgo;Connect Timeout=5";
                funOpen(frm, "btnRating", "frmRating", f =>
                {
                    Label lblState = funSend(f);
                    Assert.Equal("Error", lblState.Text);
                    Assert.Equal(Color.Red, lblState.ForeColor);
                    Assert.True(funField<Button>(f, "btnSend").Enabled);
                });
            });
        }

        /// <summary>
        /// Fills every field of frmEmail and returns the status text. Only the subject varies
        /// between callers, so each test can find its own mail and message by it.
        /// </summary>
        static string funContact(string strSubject)
        {
            string strState = null;
            funRun(frm =>
            {
                funWaitLookUp(frm);
                funOpen(frm, "btnEmail", "frmEmail", f =>
                {
                    funField<TextBox>(f, "textName").Text = "Sami";
                    funField<TextBox>(f, "textCountry").Text = "Syria";
                    funField<TextBox>(f, "textMail").Text = "sami@example.org";
                    funField<TextBox>(f, "textSubject").Text = strSubject;
                    funField<TextBox>(f, "textBody").Text = "The S-box step is clear.";
                    strState = funSend(f).Text;
                });
            });
            return strState;
        }

        [Fact]
        public void ContactUsMailsAndStoresTheMessage()
        {
            clssStubs stubs = funStubs();
            string folder = Path.Combine(funFolder(), clssStubs.MailFolder);
            // Starting one second early lets a file written in the same second still pass the >=
            // test.
            DateTime start = DateTime.Now.AddSeconds(-1);
            Assert.Equal("Sent successfully", funContact("Thanks"));
            // Only files written since start are read, and exactly one of them must carry this
            // subject in its header.
            string mail = Directory.GetFiles(folder).Where(p => File.GetLastWriteTime(p) >= start).Select(File.ReadAllText)
                .Single(m => m.Contains("Subject: DES Application ( Thanks )"));
            Assert.Contains("To: teacher@stubs.local", mail);
            Assert.Contains("Content-Type: text/html", mail);
            // The Name line ends in two spaces and an HTML break, which fits the text/html body.
            foreach (string s in new[] { "Name: Sami  <br />", "Country: Syria", "E-Mail: sami@example.org", "Subject: Thanks", "The S-box step is clear." })
                Assert.Contains(s, mail);
            clssTable messages = stubs.Engine.DicTables["Messages"];
            Assert.Contains(messages.Rows, r => ((string)r[messages.funIndex("MessageText")]).Contains("Subject: Thanks"));
        }

        [Fact]
        public void ContactUsStoresTheMessageWhenMailLoginIsRefused()
        {
            clssTable email = funStubs().Engine.DicTables["DataEmail"];
            int col = email.funIndex("Password");
            // The stored password is kept here and put back in finally, so later tests log in as
            // before.
            object password = email.Rows[0][col];
            // The replacement is encrypted with the same class, so it reads as a password but a
            // different one, and the mail login is refused.
            email.Rows[0][col] = new clssEncryptDecrypt().EncryptIt("not-the-password");
            try
            {
                // The status still reads success, because the message is stored even though no
                // mail goes out.
                Assert.Equal("Sent successfully", funContact("Refused"));
            }
            finally { email.Rows[0][col] = password; }
            string folder = Path.Combine(funFolder(), clssStubs.MailFolder);
            // No mail file in the whole folder may contain this subject.
            Assert.DoesNotContain(Directory.GetFiles(folder).Select(File.ReadAllText), m => m.Contains("( Refused )"));
            clssTable messages = funStubs().Engine.DicTables["Messages"];
            Assert.Contains(messages.Rows, r => ((string)r[messages.funIndex("MessageText")]).Contains("Subject: Refused"));
        }
    }
}
