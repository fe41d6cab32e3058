/*
 * Prints through the print button, then waits for the default PDF printer to add a new file with a
 * page in it to the PDF folder under the user's home folder.
 */
using System;
using System.IO;
using System.Linq;
using NUnit.Framework;

namespace AnemometerApp.Tests
{
    /// <summary>Needs the CUPS PDF printer as the default, as .ci/run sets it up.</summary>
    public class PrintTests
    {
        [Test]
        public void PrintWritesTheWindowToAPdfPage()
        {
            string folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), "PDF");
            Directory.CreateDirectory(folder);
            // Only a count above this one counts as new output, so older PDFs cannot pass the
            // test.
            int before = Directory.GetFiles(folder, "*.pdf").Length;
            Form1 form = Ui.Start();
            Ui.Click(form, "btMeasure_Click");
            Ui.Click(form, "btprint_Click");
            // The watcher in Ui records the text of the message box and answers it with OK.
            CollectionAssert.AreEqual(new[] { "Print Successfully." }, Ui.Messages);
            Ui.WaitFor(() => Directory.GetFiles(folder, "*.pdf").Length > before, 30000);
            string pdf = new DirectoryInfo(folder).GetFiles("*.pdf").OrderBy(f => f.LastWriteTime).Last().FullName;
            // Keeps reading until a page object appears, because the file may exist before it is
            // fully written.
            Ui.WaitFor(() => File.ReadAllText(pdf).Contains("/Type /Page"), 10000);
        }
    }
}
