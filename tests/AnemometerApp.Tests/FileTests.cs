/*
 * Round-trips grid rows through files using Form1's buttons, with Ui.AnswerFile choosing the path
 * that the next file dialog returns. Covered are .ane save and open, .xls export and import with
 * the company info in the workbook's properties, refusal of files of another shape, and the
 * unsaved-rows question on quit. Each test compares the grid's cell text before and after, and
 * checks the chart points drawn from the loaded rows.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using NPOI.HSSF.UserModel;
using NUnit.Framework;

namespace AnemometerApp.Tests
{
    /// <summary>Export, save, import and open, through Form1's buttons and file dialogs.</summary>
    public class FileTests
    {
        /// <summary>
        /// Turns each row except the new-row line into its cells' text, using an empty string where
        /// a value is null or not text, so that grids compare as plain arrays.
        /// </summary>
        static string[][] Cells(DataGridView grid)
        {
            return grid.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow)
                .Select(r => r.Cells.Cast<DataGridViewCell>().Select(c => c.Value as string ?? "").ToArray()).ToArray();
        }

        static string TabText(Form1 form)
        {
            return Ui.Get<TabControl>(form, "tabControl1").TabPages[0].Text;
        }

        [Test]
        public void SaveLiveRowsThenOpenThem()
        {
            Form1 form = DeviceTests.MeasureLive("live vel=325 veldec=2 temp=234", "live vel=1250 velunit=1 veldec=2 temp=-15 tempunit=1");
            DataGridView grid = Ui.Get<DataGridView>(form, "dataGridView");
            string[][] saved = Cells(grid);

            // The path resolves against the working directory; the full path is what the import
            // message names.
            string path = Path.GetFullPath("live.ane");
            Ui.AnswerFile(path);
            Ui.Click(form, "btSave_Click");
            Assert.AreEqual("live.ane", TabText(form));
            Assert.IsTrue(File.Exists(path));

            // Save again goes to the same file without asking.
            File.WriteAllText(path, "");
            Ui.Click(form, "btSave_Click");
            // Emptying the file first lets the length check prove that the second save wrote it.
            Assert.Greater(new FileInfo(path).Length, 0);
            Assert.IsEmpty(Ui.Messages);

            // Clear leaves only the new-row line, so everything seen after Open comes from the
            // file.
            Ui.Click(form, "pictureBoxClear_Click");
            Assert.AreEqual(1, grid.RowCount);
            Ui.AnswerFile(path);
            Ui.Click(form, "pictureBoxOpen_Click");
            CollectionAssert.AreEqual(new[] { path + " Import Successfully" }, Ui.Messages);
            CollectionAssert.AreEqual(saved, Cells(grid));
            Assert.AreEqual("live.ane", TabText(form));
            // Drawn again in m/s and ℃.
            Series velocity = Ui.Get<Chart>(form, "chart1").Series[0];
            Series temperature = Ui.Get<Chart>(form, "chart3").Series[0];
            Assert.AreEqual(2, velocity.Points.Count);
            // 12.5 is vel=1250 and -1.5 is temp=-15 from the second live line.
            Assert.AreEqual(12.5, velocity.Points[1].YValues[0], 1e-9);
            Assert.AreEqual(-1.5, temperature.Points[1].YValues[0], 0.01);
        }

        [Test]
        public void ExportStoredRowsWithCompanyInfoThenImportThem()
        {
            Ui.PlugIn(DeviceTests.Records);
            Form1 form = DeviceTests.ReadRecords();
            DataGridView grid = Ui.Get<DataGridView>(form, "dataGridView");
            string[][] exported = Cells(grid);
            Ui.Answer(f =>
            {
                IMForm info = (IMForm)f;
                info.textCompany.Text = "Acme";
                info.textAuthor.Text = "Ann";
                info.textFileComments.Text = "Duct 3";
                info.Close();
            });
            // Closing the info dialog keeps what was typed, so the export picks up all three
            // fields.
            Ui.Click(form, "pictureBoxConfig_Click");

            string path = Path.GetFullPath("stored.xls");
            Ui.AnswerFile(path);
            Ui.Click(form, "pictureBoxExport_Click");
            CollectionAssert.AreEqual(new[] { "Export Successfully " + path }, Ui.Messages);
            using (FileStream fs = File.OpenRead(path))
            {
                // The company, author and comments are read back as the .xls file's properties,
                // not from its cells.
                HSSFWorkbook book = new HSSFWorkbook(fs);
                Assert.AreEqual("Acme", book.DocumentSummaryInformation.Company);
                Assert.AreEqual("Ann", book.SummaryInformation.Author);
                Assert.AreEqual("Duct 3", book.SummaryInformation.Comments);
            }

            Ui.Click(form, "pictureBoxClear_Click");
            Ui.AnswerFile(path);
            // Importing into the cleared grid restores exactly the exported cells and draws all
            // nine points again.
            Ui.Click(form, "pictureBoxImport_Click");
            CollectionAssert.AreEqual(exported, Cells(grid));
            Assert.AreEqual(DeviceTests.Records.Length, Ui.Get<Chart>(form, "chart1").Series[0].Points.Count);
        }

        [Test]
        public void ImportRefusesOtherFiles()
        {
            Form1 form = Ui.Start();
            Ui.Click(form, "btMeasure_Click");
            DataGridView grid = Ui.Get<DataGridView>(form, "dataGridView");

            // Builds a three-row sheet with cells reaching a ninth column; the import must refuse
            // it with a message and leave the grid untouched.
            HSSFWorkbook book = new HSSFWorkbook();
            NPOI.SS.UserModel.ISheet sheet = book.CreateSheet("Sheet1");
            for (int r = 0; r < 3; r++)
                for (int c = 0; c < 9; c++)
                    sheet.CreateRow(r).CreateCell(c).SetCellValue("1");
            string wide = Path.GetFullPath("wide.xls");
            using (FileStream fs = File.Create(wide))
                book.Write(fs);
            Ui.AnswerFile(wide);
            Ui.Click(form, "pictureBoxImport_Click");
            CollectionAssert.AreEqual(new[] { "Files that is error format or have been modified." }, Ui.Messages);
            Assert.AreEqual(1, grid.RowCount);

            Ui.Messages.Clear();
            string broken = Path.GetFullPath("broken.ane");
            // Text that is not a workbook fails to open: exactly one message appears, it is not a
            // success message, and no row is added.
            File.WriteAllText(broken, "not a workbook");
            Ui.AnswerFile(broken);
            Ui.Click(form, "pictureBoxOpen_Click");
            Assert.AreEqual(1, Ui.Messages.Count);
            Assert.IsFalse(Ui.Messages[0].Contains("Successfully"));
            Assert.AreEqual(1, grid.RowCount);
        }

        [Test]
        public void QuitAsksWhenRowsAreUnsaved()
        {
            Ui.PlugIn(DeviceTests.Records);
            Form1 form = DeviceTests.ReadRecords();
            // The next message box is answered with cancel, so the quit question keeps the form
            // open.
            Ui.CancelNextMessage();
            Ui.Click(form, "pictureBoxQuit_Click");
            CollectionAssert.AreEqual(new[] { "Files have not been saved, really shut down?" }, Ui.Messages);
            Assert.IsTrue(form.Visible);

            // With the rows cleared, the menu quit asks nothing: the message count is still the
            // single earlier question, and the form closes.
            Ui.Click(form, "pictureBoxClear_Click");
            Ui.Click(form, "quitToolStripMenuItem_Click");
            Assert.IsTrue(form.IsDisposed || !form.Visible);
            Assert.AreEqual(1, Ui.Messages.Count);
        }
    }
}
