/*
 * Opens Form1's small dialogs from their menu handlers and fills them in as a user would: the
 * sampling interval and its input checks, the company info kept across a restart, and the help and
 * about boxes. Modal dialogs are handled through Ui.Answer, which is set up before the click that
 * shows them.
 */
using System.Windows.Forms;
using NUnit.Framework;

namespace AnemometerApp.Tests
{
    /// <summary>Interval, company info, help and about.</summary>
    public class DialogTests
    {
        /// <summary>
        /// The menu handler opens the dialog, which is then read back from Form1's fIn field.
        /// </summary>
        static fmInterval OpenInterval(Form1 form)
        {
            Ui.Click(form, "toolStripMenuItem2_Click");
            return Ui.Get<fmInterval>(form, "fIn");
        }

        [Test]
        public void IntervalRules()
        {
            Form1 form = Ui.Start();
            Timer timer = Ui.Get<Timer>(form, "timerSend");
            fmInterval dialog = OpenInterval(form);
            // The box holds seconds, while the timer's Interval is in milliseconds: seconds ×
            // 1000.
            Assert.AreEqual("1", dialog.textBoxInterval.Text);

            // A non-digit is refused: after a short message pump, one warning has been shown and
            // the box is back at its last value.
            dialog.textBoxInterval.Text = "2a";
            Ui.Pump(300);
            CollectionAssert.AreEqual(new[] { "Enter Numbers Only!" }, Ui.Messages);
            Assert.AreEqual("1", dialog.textBoxInterval.Text);

            // Neither an empty box nor 0 is taken, and the timer stays at 1000 ms. 5 becomes 5000
            // ms and is what the dialog shows when it is opened again.
            dialog.textBoxInterval.Text = "";
            dialog.btConf.PerformClick();
            Assert.AreEqual(1000, timer.Interval);
            Assert.IsTrue(dialog.IsDisposed);

            dialog = OpenInterval(form);
            dialog.textBoxInterval.Text = "0";
            dialog.btConf.PerformClick();
            Assert.AreEqual(1000, timer.Interval);

            dialog = OpenInterval(form);
            dialog.textBoxInterval.Text = "5";
            dialog.btConf.PerformClick();
            Assert.AreEqual(5000, timer.Interval);
            Assert.AreEqual("5", OpenInterval(form).textBoxInterval.Text);

            // Cancel closes the dialog without applying it, so the timer keeps 5000.
            Ui.Get<fmInterval>(form, "fIn").btCanc.PerformClick();
            Assert.AreEqual(5000, timer.Interval);
        }

        [Test]
        public void CompanyInfoComesBackAfterARestart()
        {
            Form1 form = Ui.Start();
            Ui.Answer(f =>
            {
                IMForm info = (IMForm)f;
                Assert.AreEqual("Company's Name:", info.labelCompany.Text);
                info.textCompany.Text = "Acme";
                info.textAuthor.Text = "Ann";
                info.textFileComments.Text = "Duct 3";
                info.buttonConfirm.PerformClick();
            });
            Ui.Click(form, "toolStripMenuItem3_Click");
            // A fresh Form1 shows the same three fields, so they were stored beyond the first
            // form's lifetime.
            form.Dispose();

            Form1 again = Ui.Start();
            Assert.AreEqual("Acme", Ui.Field(again, "bCompanyName"));
            Assert.AreEqual("Ann", Ui.Field(again, "bAuthor"));
            Assert.AreEqual("Duct 3", Ui.Field(again, "bFileComments"));

            // Clear empties the boxes; closing keeps what they hold.
            Ui.Answer(f =>
            {
                IMForm info = (IMForm)f;
                Assert.AreEqual("Acme", info.textCompany.Text);
                info.buttonClear.PerformClick();
                info.Close();
            });
            Ui.Click(again, "pictureBoxConfig_Click");
            Assert.AreEqual("", Ui.Field(again, "bCompanyName"));
            Assert.AreEqual("", Ui.Field(again, "bFileComments"));
        }

        [Test]
        public void HelpAndAbout()
        {
            Form1 form = Ui.Start();
            string help = null, version = null;
            Ui.Answer(f =>
            {
                help = ((FormHelp)f).labelHelp.Text;
                f.Close();
            });
            Ui.Click(form, "checkToolStripMenuItem_Click");
            StringAssert.StartsWith("Any problems", help);

            bool closed = false;
            Ui.Answer(f =>
            {
                FormAbout about = (FormAbout)f;
                version = about.label3.Text;
                // Recording the close lets the assert below show that the button actually shut the
                // box.
                about.FormClosed += delegate { closed = true; };
                about.buttonCloseAbout.PerformClick();
            });
            Ui.Click(form, "aboutToolStripMenuItem_Click");
            StringAssert.StartsWith("Version: 1.0", version);
            Assert.IsTrue(closed);
            Assert.AreEqual("www.vendor.example", Ui.Get<FormAbout>(form, "Formabout").linkLabel1.Text);
        }
    }
}
