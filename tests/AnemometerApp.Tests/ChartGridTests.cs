/*
 * Drives Form1's chart and grid handlers on rows read from the device's stored records, then
 * checks the tooltips, cursor selections, zoom size, axis unit, and the rows and points left after
 * a delete. Read loads the records the way Device Storage does and caches the controls each test
 * inspects, so it must run before any of them is used. The grid-click test measures live readings
 * instead, because it needs rows in two velocity units.
 */
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using NUnit.Framework;

namespace AnemometerApp.Tests
{
    /// <summary>Cursor, zoom, unit switch and row delete on rows read from the device.</summary>
    public class ChartGridTests
    {
        Form1 form;
        Chart chart1, chart3;
        DataGridView grid;

        /// <summary>
        /// Plugs in a device whose stored records are the given lines, reads them into a new form,
        /// and keeps its two charts and its grid.
        /// </summary>
        void Read(params string[] records)
        {
            Ui.PlugIn(records);
            form = DeviceTests.ReadRecords();
            chart1 = Ui.Get<Chart>(form, "chart1");
            chart3 = Ui.Get<Chart>(form, "chart3");
            grid = Ui.Get<DataGridView>(form, "dataGridView");
        }

        static string Tip(Form1 form, string toolTip)
        {
            return Ui.TipText(Ui.Get<ToolTip>(form, toolTip));
        }

        static MouseEventArgs Mouse(MouseButtons button)
        {
            return new MouseEventArgs(button, 1, 5, 5, 0);
        }

        [Test]
        public void ClickShowsThePointUnderTheCursorUpToTheLast()
        {
            Read("record vel=120 temp=215", "record vel=150 temp=220");
            // Position 2 is the second record: vel=150 with no veldec shows as 1.50. On chart3,
            // position 1 is the first record, where temp=215, in tenths, shows as 21.50.
            chart1.ChartAreas[0].CursorX.Position = 2;
            Ui.Click(form, "chart1_MouseClick", Mouse(MouseButtons.Left));
            Assert.AreEqual("Y: 1.50\r\nIndex: 2", Tip(form, "toolTip1"));
            chart3.ChartAreas[0].CursorX.Position = 1;
            Ui.Click(form, "chart3_MouseClick", Mouse(MouseButtons.Left));
            Assert.AreEqual("Tem: 21.50\r\nIndex: 1", Tip(form, "toolTip2"));
        }

        [Test]
        public void DoubleClickAndZoomBoxes()
        {
            Read(DeviceTests.Records);
            var cursor = chart1.ChartAreas[0].CursorX;
            // At 450 the double click selects 150 to 450, a span of 300 that ends at the cursor.
            // At 5 that span would start below zero, so it is asserted to run from 0 to 300
            // instead.
            cursor.Position = 450;
            Ui.Click(form, "chart1_MouseDoubleClick", Mouse(MouseButtons.Left));
            Assert.AreEqual(150, cursor.SelectionStart);
            Assert.AreEqual(450, cursor.SelectionEnd);
            cursor.Position = 5;
            Ui.Click(form, "chart1_MouseDoubleClick", Mouse(MouseButtons.Left));
            Assert.AreEqual(0, cursor.SelectionStart);
            Assert.AreEqual(300, cursor.SelectionEnd);

            CheckBox zoom3 = Ui.Get<CheckBox>(form, "checkBoxZoom3");
            // Checking zoom on chart3 sets its view size to the record count, nine here.
            // Unchecking it sets the size back to 300.
            zoom3.Checked = true;
            Assert.AreEqual(DeviceTests.Records.Length, chart3.ChartAreas[0].AxisX.ScaleView.Size);
            Assert.IsTrue(zoom3.Enabled);
            zoom3.Checked = false;
            Assert.AreEqual(300, chart3.ChartAreas[0].AxisX.ScaleView.Size);
        }

        [Test]
        public void GridRowClickMovesTheCursorsAndTakesTheRowsUnit()
        {
            // The first reading is 3.25 m/s. The second, vel=1250 veldec=2, is 12.50 m/s, which
            // velunit=1 shows in km/h, so the earlier point is redrawn as 3.25 × 3.6 = 11.7.
            form = DeviceTests.MeasureLive("live vel=325 veldec=2 temp=234", "live vel=1250 velunit=1 veldec=2 temp=240");
            chart1 = Ui.Get<Chart>(form, "chart1");
            Assert.AreEqual(11.7, chart1.Series[0].Points[0].YValues[0], 1e-9);

            // Clicking row 0 puts both cursors at 1, the row's one-based index. The label, the
            // axis title and the points switch back to that row's m/s, so the second point returns
            // to 12.5.
            Ui.Click(form, "dataGridView_CellMouseClick", new DataGridViewCellMouseEventArgs(0, 0, 5, 5, Mouse(MouseButtons.Left)));
            Assert.AreEqual(1, chart1.ChartAreas[0].CursorX.Position);
            Assert.AreEqual(1, Ui.Get<Chart>(form, "chart3").ChartAreas[0].CursorX.Position);
            Assert.AreEqual("m/s", Ui.Get<Label>(form, "labelUnit").Text);
            Assert.AreEqual("m/s", chart1.ChartAreas[0].AxisY.Title);
            Assert.AreEqual(3.25, chart1.Series[0].Points[0].YValues[0], 1e-9);
            Assert.AreEqual(12.5, chart1.Series[0].Points[1].YValues[0], 1e-9);
            Assert.AreEqual("Y: 3.25\r\nIndex: 1", Tip(form, "toolTip1"));
            Assert.AreEqual("Tem: 23.40\r\nIndex: 1", Tip(form, "toolTip2"));
        }

        void Delete(int row)
        {
            // A right-button release on the row, then the context menu's delete item: the pair of
            // events a user's delete goes through.
            Ui.Click(form, "dataGridView_CellMouseUp", new DataGridViewCellMouseEventArgs(0, row, 5, 5, Mouse(MouseButtons.Right)));
            ToolStripItem delete = Ui.Get<ToolStripMenuItem>(form, "deleteToolStripMenuItem");
            Ui.Click(form, "dataContextMenuStrip_ItemClicked", new ToolStripItemClickedEventArgs(delete));
        }

        [Test]
        public void DeleteRowsWithTheirPoints()
        {
            Read("record vel=120 temp=215", "record vel=150 temp=220", "record vel=180 temp=225");
            // Deleting the middle row moves 1.80 up to row 1 in both grid and chart. Deleting row
            // 0 then leaves one data row plus the new-row line, and chart3 keeps 22.5 from
            // temp=225.
            Delete(1);
            Assert.AreEqual("1.80m/s", grid.Rows[1].Cells[0].Value);
            Assert.AreEqual(1.8, chart1.Series[0].Points[1].YValues[0], 1e-6);
            Delete(0);
            Assert.AreEqual(2, grid.RowCount);
            Assert.AreEqual(1, chart1.Series[0].Points.Count);
            Assert.AreEqual(1.8, chart1.Series[0].Points[0].YValues[0], 1e-6);
            Assert.AreEqual(22.5, chart3.Series[0].Points[0].YValues[0], 1e-6);
        }
    }
}
