/*
 * Covers two ways of resetting the view: clearing read data, and returning to the start page.
 */
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using NUnit.Framework;

namespace AnemometerApp.Tests
{
    /// <summary>Clearing the view, and going back to the start page.</summary>
    public class PageTests
    {
        [Test]
        public void ClearEmptiesReadoutChartsAndGrid()
        {
            // Plugs in the device lines listed in DeviceTests.Records, and ReadRecords fills the
            // form from them.
            Ui.PlugIn(DeviceTests.Records);
            Form1 form = DeviceTests.ReadRecords();
            Ui.Click(form, "pictureBoxClear_Click");
            // One row remains after clearing, so the grid is not expected to be empty.
            Assert.AreEqual(1, Ui.Get<DataGridView>(form, "dataGridView").RowCount);
            Assert.AreEqual(0, Ui.Get<Chart>(form, "chart1").Series[0].Points.Count);
            Assert.AreEqual(0, Ui.Get<Chart>(form, "chart3").Series[0].Points.Count);
            Assert.AreEqual("0.00", Ui.Get<Label>(form, "labelWing").Text);
            // The first tab's title is expected to read "*.*" after clearing.
            Assert.AreEqual("*.*", Ui.Get<TabControl>(form, "tabControl1").TabPages[0].Text);
        }

        [Test]
        public void BackToTheStartPage()
        {
            // A device with a single live line, so the real-time view has something to read.
            Ui.PlugIn("live vel=325 veldec=2");
            Form1 form = Ui.Start();
            Panel start = Ui.Get<Panel>(form, "panelStart");
            Ui.Click(form, "btMeasure_Click");
            Ui.Click(form, "toolStripButtonRT_Click");
            Assert.IsFalse(start.Visible);
            Ui.Click(form, "btClose_Click");
            Assert.IsTrue(start.Visible);
            // Closing should also stop the send timer and enable the Open button again.
            Assert.IsFalse(Ui.Get<Timer>(form, "timerSend").Enabled);
            Assert.IsTrue(Ui.Get<Button>(form, "btOpen").Enabled);

            Ui.Click(form, "btMeasure_Click");
            // The second route uses the menu item, which is expected to be disabled while the
            // start page is shown.
            Ui.Click(form, "startPageToolStripMenuItem_Click");
            Assert.IsTrue(start.Visible);
            Assert.IsFalse(Ui.Get<ToolStripMenuItem>(form, "startPageToolStripMenuItem").Enabled);
        }
    }
}
