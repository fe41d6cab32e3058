/*
 * Exercises the form's device jobs against the device file that Ui.PlugIn writes: plugging in and
 * out, live measuring, reading and erasing stored records, and the confirm before records replace
 * the charts. Live lines are answered one per R0 request, in turn; records are answered all at
 * once to R1; and C0 strips the record lines from the file. Each test's lines therefore decide
 * exactly what the form receives. Replies come from a background thread, so the tests wait on a
 * label or a row count rather than asserting straight after a click. MeasureLive, Records and
 * ReadRecords are shared with the chart and file tests.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using NUnit.Framework;

namespace AnemometerApp.Tests
{
    /// <summary>The jobs that talk to the anemometer through the USB port.</summary>
    public class DeviceTests
    {
        /// <summary>
        /// Raw integers as a report carries them: vel=325 with veldec=2 reads 3.25 m/s, and
        /// temp=234 is in tenths, 23.4℃; rh is carried but not asserted here.
        /// </summary>
        const string Velocity = "live vel=325 veldec=2 temp=234 rh=456";

        static string Text(Form1 form, string label)
        {
            return Ui.Get<Label>(form, label).Text;
        }

        [Test]
        public void PluggingInAndOutWhileMeasuring()
        {
            Form1 form = Ui.Start();
            Ui.Click(form, "btMeasure_Click");
            Button start = Ui.Get<Button>(form, "btStartTimer");
            // With no device file, the start button stays disabled. The port looks for the device
            // only once a second, so the connected state has to be waited for.
            Assert.IsFalse(start.Enabled);

            Ui.PlugIn(Velocity);
            Ui.WaitFor(() => Text(form, "labelState") == "Connected");
            Assert.IsTrue(start.Enabled);
            Ui.Click(form, "toolStripButtonRT_Click");
            Timer timer = Ui.Get<Timer>(form, "timerSend");
            Assert.IsTrue(timer.Enabled);
            Assert.IsFalse(Ui.Get<Button>(form, "btOpen").Enabled);

            // Deleting the file is the unplug: on its next check the port raises the removal
            // events, and the form is expected to stop the send timer and free Open and Save.
            File.Delete(Ui.DevicePath);
            Ui.WaitFor(() => Text(form, "labelState") == "Disconnected");
            Assert.IsFalse(timer.Enabled);
            Assert.IsFalse(start.Enabled);
            Assert.IsTrue(Ui.Get<Button>(form, "btOpen").Enabled);
            Assert.IsTrue(Ui.Get<Button>(form, "btSave").Enabled);

            // A second time, after Form1 has disposed the port.
            Ui.PlugIn(Velocity);
            Ui.WaitFor(() => Text(form, "labelState") == "Connected");
            Assert.IsTrue(start.Enabled);
        }

        /// <summary>Asks for one reading as the timer does, and waits until it is shown.</summary>
        static void Reading(Form1 form, Func<bool> shown)
        {
            // Calls the tick handler by hand, so each call sends exactly one R0 request and takes
            // the next live line.
            Ui.Click(form, "timerSend_Tick");
            Ui.WaitFor(shown);
        }

        [Test]
        public void RealTimeMeasuring()
        {
            // Four live lines, answered in turn: a m/s reading; a km/h reading with max on and a
            // negative ℉ temperature; a held reading; and a flow-mode reading with an area.
            Ui.PlugIn(Velocity,
                "live vel=1250 velunit=1 veldec=2 mam=1 temp=-15 tempunit=1",
                "live hold=1 vel=999",
                "live mode=1 flow=12345 flowdec=1 mult=2 v23=1 area=50 areadec=2 areaunit=1 temp=240");
            Form1 form = Ui.Start();
            Assert.AreEqual("Connected", Text(form, "labelState"));
            Ui.Click(form, "btMeasure_Click");
            Ui.Click(form, "toolStripButtonRT_Click");
            Timer timer = Ui.Get<Timer>(form, "timerSend");
            Assert.IsTrue(timer.Enabled);
            // Left running, the timer would send R0 on its own and change which live line answers
            // next. It is slowed to ten minutes so that Reading alone drives each request.
            timer.Interval = 600000; // each reading is asked for below
            DataGridView grid = Ui.Get<DataGridView>(form, "dataGridView");
            Chart chart1 = Ui.Get<Chart>(form, "chart1");
            Chart chart3 = Ui.Get<Chart>(form, "chart3");

            Reading(form, () => Text(form, "labelWing") == "3.25");
            Assert.AreEqual("m/s", Text(form, "labelUnit"));
            Assert.AreEqual("23.4℃", Text(form, "labelArea"));
            Assert.AreEqual("3.25m/s", grid.Rows[0].Cells[0].Value);
            Assert.AreEqual("23.4℃", grid.Rows[0].Cells[2].Value);
            Assert.IsNotEmpty((string)grid.Rows[0].Cells[4].Value);
            Assert.AreEqual(DateTime.Now.ToString("MM-dd-yyyy"), grid.Rows[0].Cells[5].Value);

            // vel=1250 is 12.50 m/s, shown in km/h as 12.5 × 3.6 = 45.00. temp=-15 is -1.5℃, shown
            // in ℉ as -1.5 × 1.8 + 32 = 29.3.
            Reading(form, () => Text(form, "labelWing") == "45.00");
            Assert.AreEqual("km/h", Text(form, "labelUnit"));
            Assert.AreEqual("Max", Text(form, "labelMax"));
            Assert.AreEqual("29.3℉", Text(form, "labelArea"));
            // The unit change draws the earlier point again in km/h.
            Assert.AreEqual(11.7, chart1.Series[0].Points[0].YValues[0], 1e-9);
            Assert.AreEqual(45.0, chart1.Series[0].Points[1].YValues[0], 1e-9);

            // Only the Hold label is waited for; the row count below shows the held reading added
            // no grid row.
            Reading(form, () => Text(form, "labelHold") == "Hold");
            Assert.AreEqual(3, grid.RowCount); // two readings and the new-row line

            // flow=12345 with flowdec=1 is 1234.5 CMM. With mult=2 the label shows it divided by
            // 100, 12.3, next to X100, while the grid and the chart keep 1234.5.
            Reading(form, () => Text(form, "labelWing") == "12.3");
            Assert.AreEqual("Wind Flow", Text(form, "labelfeng"));
            Assert.AreEqual("X100", Text(form, "labelx100"));
            Assert.AreEqual("2/3V", Text(form, "label3max"));
            Assert.AreEqual("CMM", Text(form, "labelUnit"));
            Assert.AreEqual("0.5FT²", Text(form, "labelArea"));
            Assert.AreEqual("1234.50CMM", grid.Rows[2].Cells[1].Value);
            Assert.AreEqual(1234.5, chart1.Series[0].Points[2].YValues[0], 1e-9);
            Assert.AreEqual(3, chart3.Series[0].Points.Count);

            Ui.Click(form, "pictureBoxStop_Click");
            Assert.IsFalse(timer.Enabled);
            Assert.IsTrue(Ui.Get<Button>(form, "btStartTimer").Enabled);
            Assert.IsTrue(Ui.Get<Button>(form, "btSave").Enabled);

            // Start works again after Stop.
            Ui.Click(form, "toolStripButtonRT_Click");
            Assert.IsTrue(timer.Enabled);
        }

        /// <summary>
        /// Measures the device's live lines, one reading each, as the timer asks for them, then
        /// stops capture.
        /// </summary>
        public static Form1 MeasureLive(params string[] lines)
        {
            Ui.PlugIn(lines);
            Form1 form = Ui.Start();
            Ui.Click(form, "btMeasure_Click");
            Ui.Click(form, "toolStripButtonRT_Click");
            DataGridView grid = Ui.Get<DataGridView>(form, "dataGridView");
            Ui.Get<Timer>(form, "timerSend").Interval = 600000;
            // The grid also counts its new-row line, so after n readings RowCount is n + 1. Each
            // reading is waited for before the next is asked for, which keeps the live lines in
            // order.
            for (int rows = 2; rows <= lines.Length + 1; rows++)
            {
                Ui.Click(form, "timerSend_Tick");
                Ui.WaitFor(() => grid.RowCount == rows);
            }
            Ui.Click(form, "pictureBoxStop_Click");
            return form;
        }

        /// <summary>
        /// Stored records with vel in hundredths of m/s, area with its own decimals, and temp in
        /// tenths of ℃. The fifth one has areaunit=1 and a negative temperature.
        /// </summary>
        public static readonly string[] Records =
        {
            "record vel=120 area=50 areadec=2 temp=215 rh=400",
            "record vel=135 area=50 areadec=2 temp=218",
            "record vel=150 area=50 areadec=2 temp=220",
            "record vel=180 area=50 areadec=2 temp=223",
            "record vel=210 area=12 areadec=1 areaunit=1 temp=-25",
            "record vel=240 area=50 areadec=2 temp=230",
            "record vel=200 area=50 areadec=2 temp=228",
            "record vel=175 area=50 areadec=2 temp=226",
            "record vel=160 area=50 areadec=2 temp=224",
        };

        /// <summary>Reads the device's records into a new Form1.</summary>
        public static Form1 ReadRecords()
        {
            return ReadRecords(Ui.Start());
        }

        /// <summary>Reads the device's records into the form, as Device Storage does.</summary>
        public static Form1 ReadRecords(Form1 form)
        {
            // R1 is answered with the count and three records in the first report and four in each
            // later one, so these nine records arrive in three reports: 3, 4 and 2.
            Ui.Click(form, "btRecode_Click");
            Ui.WaitFor(() => Text(form, "labelMark") == "Receive Successfully");
            return form;
        }

        [Test]
        public void DeviceStorage()
        {
            // A live reading in km/h, CFM and ℉ first: the records keep their own m/s, CMM and ℃.
            Form1 form = MeasureLive("live vel=1250 velunit=1 veldec=2 flowunit=1 temp=-15 tempunit=1");
            // The form still shows the live reading when the records are read, so it asks before
            // clearing the charts; the answer Continue is queued ahead of that question.
            Ui.PlugIn(Records);
            Ui.AnswerButton("Continue");
            ReadRecords(form);
            DataGridView grid = Ui.Get<DataGridView>(form, "dataGridView");
            Chart chart1 = Ui.Get<Chart>(form, "chart1");
            Assert.AreEqual(Records.Length + 1, grid.RowCount);
            Assert.AreEqual(Records.Length, chart1.Series[0].Points.Count);
            Assert.AreEqual(Records.Length, Ui.Get<Chart>(form, "chart3").Series[0].Points.Count);
            Assert.AreEqual("1.20m/s", grid.Rows[0].Cells[0].Value);
            Assert.AreEqual("36.00CMM", grid.Rows[0].Cells[1].Value); // 1.2 m/s × 0.5 × 60
            Assert.AreEqual("21.5℃", grid.Rows[0].Cells[2].Value);
            Assert.AreEqual("0.5M²", grid.Rows[0].Cells[3].Value);
            // Stored records carry no time or date, so these two cells stay null.
            Assert.IsNull(grid.Rows[0].Cells[4].Value);
            Assert.IsNull(grid.Rows[0].Cells[5].Value);
            Assert.AreEqual("-2.5℃", grid.Rows[4].Cells[2].Value);
            // area=12 with areadec=1 is 1.2 m², shown in square feet as 1.2 × 10.7639 = 12.91668.
            Assert.AreEqual("12.91668FT²", grid.Rows[4].Cells[3].Value);
            // Area unit 1 gives the flow in CFM: 2.1 m/s × 1.2 m² × 60 = 151.2 CMM.
            Assert.AreEqual("5339.58CFM", grid.Rows[4].Cells[1].Value);
            // 2.4 m/s × 0.5 m² × 60 = 72.00 CMM.
            Assert.AreEqual("72.00CMM", grid.Rows[5].Cells[1].Value);
            // Row headers count from 1, so the ninth record's header is 9, and its point holds
            // vel=160 as 1.6.
            Assert.AreEqual("9", grid.Rows[8].HeaderCell.Value);
            Assert.AreEqual(1.6, chart1.Series[0].Points[8].YValues[0], 1e-6);
        }

        [Test]
        public void EraseStorage()
        {
            Ui.PlugIn(Records);
            Form1 form = Ui.Start();
            // C0 takes every record line out of the device file, so the erase is checked in the
            // file as well as in the label.
            Ui.Click(form, "btErase_Click");
            Ui.WaitFor(() => Text(form, "labelMark") == "Erase Successfully");
            Assert.IsFalse(File.ReadAllLines(Ui.DevicePath).Any(l => l.StartsWith("record")));

            ReadRecords(form);
            // Reading after the erase gets a count of zero, which leaves only the new-row line.
            Assert.AreEqual(1, Ui.Get<DataGridView>(form, "dataGridView").RowCount);
        }

        [Test]
        public void WithoutDeviceReadAndEraseSayDisconnected()
        {
            Form1 form = Ui.Start();
            Ui.Click(form, "btRecode_Click");
            Ui.Click(form, "btErase_Click");
            // Both jobs only show the disconnected message; Ui.Messages holds the messages in the
            // order they were shown.
            CollectionAssert.AreEqual(new[] { "Device is disconnected！", "Device is disconnected！" }, Ui.Messages);
        }

        [Test]
        public void ConfirmBeforeClearingTheCharts()
        {
            Ui.PlugIn(Records);
            Form1 form = ReadRecords();
            DataGridView grid = Ui.Get<DataGridView>(form, "dataGridView");
            // The device now holds just two records, while the grid still shows nine.
            Ui.PlugIn(Records.Take(2).ToArray());

            // Quit in the confirm leaves the nine rows in place. Continue lets the two new records
            // replace them, giving two rows plus the new-row line.
            Ui.AnswerButton("Quit");
            Ui.Click(form, "btRecode_Click");
            Assert.AreEqual(Records.Length + 1, grid.RowCount);

            Ui.AnswerButton("Continue");
            Ui.Click(form, "btRecode_Click");
            Ui.WaitFor(() => grid.RowCount == 3);
        }
    }
}
