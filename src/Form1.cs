/*
 * Runs the main window of a USB HID anemometer client: it sends 65-byte requests, decodes 64-byte
 * replies and shows them on labels, in chart1 (velocity or flow), chart3 (temperature) and a
 * six-column grid. Live replies go through BeginInvoke to ValueUpdate, while stored-record packets
 * collect in AllList and are drained in 64-byte blocks into ValueUpdateRecode. Grid row i and
 * chart point i are added and removed together, and unit changes rebuild the charts from the grid
 * text. The unit bytes, FlowMode, MeasureFlag and RecodeFlag are shared by the decoders and the
 * chart and grid handlers, and the tab title carries a trailing "*" while rows are unsaved.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Security.Permissions;
using System.Data;
using System.IO;
using UsbLibrary;
using System.ComponentModel;
using System.Globalization;
using System.Threading;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms.DataVisualization.Charting;
using AnemometerApp.Properties;

namespace AnemometerApp
{
    public partial class Form1 : Form
    {

        /// <summary>
        /// The constructor replaces whatever InitializeComponent stored here with a fresh port.
        /// Every event handler, the product and vendor IDs and RegisterHandle go to that
        /// replacement, so no code should keep a reference to the earlier instance.
        /// </summary>
        private UsbHidPort usb;

        /// <summary>
        /// Set true when the specified device arrives and false when it is removed.
        /// toolStripButtonRT_Click does nothing while it is false, and intoMeature enables the
        /// start button only when it is true.
        /// </summary>
        private bool OpenEn;

        /// <summary>
        /// Indexes follow the velocity unit byte and the case numbers of fanUnitsConver and
        /// fanUnitsConverToMS. Grid cells store a number followed by one of these suffixes, and the
        /// parsers find the unit by the first suffix the text contains, so no suffix may be
        /// contained in another one listed before it.
        /// </summary>
        private string[] UnitVel = new string[] { "m/s", "km/h", "ft/min", "knots", "mph" };  //1米每秒 = 大约 3.6 公里每小时 = 大约 196.8504 英尺每分钟 = 大约 1.943844 海里每小时 = 大约 2.236936 英里每小时 = 大约 3.280840 英尺每秒
        /// <summary>
        /// Index 0 and 1 match the cases of liangUnitsConver and liangUnitsConverToCMM, whose
        /// factor 35.3147 turns CMM into CFM.
        /// </summary>
        private string[] UnitFlow = new string[] { "CMM", "CFM" };
        /// <summary>
        /// Indexed by AreaUnit and only appended to text; no code parses an area back out of a
        /// cell.
        /// </summary>
        private string[] UnitArea = new string[] { "M²", "FT²" };
        /// <summary>
        /// Index 0 is Celsius and 1 Fahrenheit, matching wenUnitsConver and wenUnitsConverToC.
        /// labelT_TextChanged and dataGridtoList find a cell's unit by searching for these two
        /// symbols.
        /// </summary>
        private string[] UnitTemp = {"℃", "℉"};
        private string[] Direction = {"N ", "E N ", "E ", "E S ", "S ", "W S ", "W ", "W N " };


        /// <summary>
        /// The three strings are read from the first three lines of Config.ini at start, edited
        /// through the information dialog and handed to ExcelClass on every export and save.
        /// StreamReader.ReadLine gives null for lines the file lacks, so they can be null.
        /// </summary>
        private string bCompanyName="";
        private string bAuthor="";
        private string bFileComments = "";


        /// <summary>
        /// Latest unit and mode bytes of the live packet: VelUnit from [4], FlowMode from [6] (0
        /// velocity, else flow), AreaUnit from [22], FlowUnit from [38] and TempUnit from [52]. The
        /// grid and chart code read them to label values.
        /// </summary>
        private byte VelUnit;
        private byte FlowMode;
        private byte AreaUnit;
        private byte FlowUnit;
        private byte TempUnit;

        /// <summary>
        /// One instance of each dialog is kept and rebuilt only after it is disposed. ShowDialog
        /// does not dispose a form when it closes, so a closed dialog is reused with the text it
        /// last held.
        /// </summary>
        private IMForm ImformationForm;
        private FormAbout Formabout;
        private FormHelp Formhelp;

        /// <summary>
        /// Start page created in code. It covers the work area until a mode button is clicked, and
        /// btClose_Click and the start-page menu item show it again. setControlLocation
        /// dereferences it, so layout cannot run before InitialFunction has made it.
        /// </summary>
        private Panel panelStart;
        private Button btMeasure;
        private Button btRecode;
        private Button btErase;


        /// <summary>
        /// InitializeComponent must come first because every later step touches its controls. The
        /// port handlers are attached before InitialFunction, which calls usb.CheckDevicePresent.
        /// The save-as sub-items get their Click handlers here rather than in the designer.
        /// </summary>
        public Form1()
        {
            InitializeComponent();

            usb = new UsbHidPort();
            usb.OnDataRecieved += new UsbLibrary.DataRecievedEventHandler(usb_OnDataRecieved);
            usb.OnDataSend += new System.EventHandler(usb_OnDataSend);
            usb.OnDeviceArrived += new System.EventHandler(usb_OnDeviceArrived);
            usb.OnDeviceRemoved += new System.EventHandler(usb_OnDeviceRemoved);
            usb.OnSpecifiedDeviceArrived += new System.EventHandler(usb_OnSpecifiedDeviceArrived);
            usb.OnSpecifiedDeviceRemoved += new System.EventHandler(usb_OnSpecifiedDeviceRemoved);
            this.FormClosing += new FormClosingEventHandler(Form1_FormClosing);
            this.AneToolStripMenuItem.Click +=new EventHandler(AneToolStripMenuItem_Click);
            this.xlsToolStripMenuItem.Click +=new EventHandler(xlsToolStripMenuItem_Click);
            InitialFunction();
        }



        /// <summary>
        /// Language and layout are applied here rather than in the constructor. SetDefaultLanguage
        /// ends in setControlLocation, which sizes everything from this.Width and this.Height as
        /// they stand after WindowState is set to Maximized.
        /// </summary>
        private void Form1_Load(object sender, EventArgs e)
        {
            this.BackColor = Color.White;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.WindowState = FormWindowState.Maximized;


            SetDefaultLanguage(Properties.Settings.Default.DefaultLanguage);

        }

        /// <summary>
        /// Stacks the pieces from top to bottom: menu panel, toolbar panel1, panelDisplay, chart1
        /// and chart3. The status panel3 goes at the bottom and the grid panel2 to the right of the
        /// display. Every size comes from the form's current size, so this must run again after the
        /// form is resized or resources are reapplied.
        /// </summary>
        private void setControlLocation()
        {

            panel4.Width = this.Width;
            panel4.Location = new Point(0, 0);
            menuStrip1.Width = panel4.Width;
            menuStrip1.Height = panel4.Height;

            // Bottom margin in pixels. It is subtracted from every height below and from panel3's
            // position, so the status bar does not sit on the form's lower edge.
            int x = 40;
            panel3.Width = this.Width;
            panel3.Location = new Point(0, this.Height - panel3.Height-x);
            panel1.Width = this.Width;
            panel1.Location = new Point(0, panel4.Height);
            panelDisplay.Location=new Point(0,panel4.Height+panel1.Height);

            // The two charts share what is left equally. With a form height of 1000 and panel
            // heights 30, 60, 200 and 40, each chart gets (1000 − 30 − 60 − 200 − 40 − 40) / 2 =
            // 315 pixels.
            chart1.Height = (this.Height - panel4.Height - panel1.Height - panelDisplay.Height - panel3.Height-x) / 2;
            chart1.Width = panelDisplay.Width;
            chart1.Location = new Point(0, panelDisplay.Location.Y + panelDisplay.Height);
            checkBoxZoom1.Location = new Point(10,chart1.Location.Y + 5);
            labelLoad1.Location = new Point(checkBoxZoom1.Location.X+checkBoxZoom1.Width+10,checkBoxZoom1.Location.Y);

            chart3.Height = chart1.Height;
            chart3.Width = panelDisplay.Width;
            chart3.Location = new Point(0,chart1.Location.Y + chart1.Height);
            checkBoxZoom3.Location = new Point(10,chart3.Location.Y + 5);
            labelLoad3.Location = new Point(checkBoxZoom3.Location.X + checkBoxZoom3.Width + 10,checkBoxZoom3.Location.Y );

            // The grid panel takes the width the charts leave, since the charts are as wide as
            // panelDisplay and panel2 starts at panelDisplay's right edge.
            panel2.Width = this.Width - chart1.Width;
            panel2.Height = this.Height - panel1.Height - panel4.Height - panel3.Height-x;
            panel2.Location = new Point(panelDisplay.Width, panelDisplay.Location.Y);

            tabControl1.Width = panel2.Width-50;
            tabControl1.Height = panel2.Height-4;
            tabControl1.Location = new Point(0, 0);
            // Resets the tab title. SetDefaultLanguage saves the title before calling this method
            // and writes it back afterwards, so a file name or unsaved mark survives a language
            // switch.
            tabControl1.TabPages[0].Text = "*.*";
            dataGridView.Width = tabControl1.TabPages[0].Width;
            dataGridView.Height = tabControl1.TabPages[0].Height;
            dataGridView.Location = new Point(0, 0);

            // Re-sizes the start page to the area between the menu and the status bar, using the
            // same 40-pixel margin. This replaces the 22-pixel margin InitialFunction used when it
            // built the page.
            panelStart.Size = new Size(this.Width, this.Height - panel4.Height - panel3.Height-x);
            panelStart.Location = new Point(0, panel4.Height);
        }
        /// <summary>
        /// Holds the digit font loaded from disk.
        /// </summary>
        private System.Drawing.Text.PrivateFontCollection pfc;
        /// <summary>
        /// Builds the runtime state. Charts and grid come first, because the texts set below go to
        /// the ChartAreas[0] and Series[0] that ChartInit creates and would be lost if it ran
        /// later. It then sets the port IDs, loads the font, writes initial texts, grays the start,
        /// stop and export buttons, reads Config.ini, builds the start page and disables the file
        /// and language menus until a mode is chosen.
        /// </summary>
        private void InitialFunction()
        {
            ChartInit();
            GridViewInit();

            dataGridView.BackgroundColor = Color.White;

            // Both IDs are parsed as hexadecimal. They must be set before usb.CheckDevicePresent
            // runs further down, because that call uses whatever IDs the port holds at that
            // moment.
            usb.ProductId = int.Parse("5018", System.Globalization.NumberStyles.HexNumber);//device Product
            usb.VendorId = int.Parse("0416", System.Globalization.NumberStyles.HexNumber); //device Vendor
            OpenEn = false;


            pfc = new System.Drawing.Text.PrivateFontCollection();  
            // The font file must sit beside the executable. AddFontFile throws if it is missing,
            // and the form then fails to build. The collection is a field: labelWing's font
            // needs it for as long as the form lives.
            pfc.AddFontFile(System.Windows.Forms.Application.StartupPath +"/digifaw.ttf");  
            // Families[0] exists only after the file above has loaded; the size 75 is in points.
            Font ff = new Font(pfc.Families[0],75);  
            labelWing.Font = ff; 


            // Reads the saved language. For a value other than these three the designer's texts
            // stay, and the same three-way choice repeats through the file wherever text is set.
            if (Properties.Settings.Default.DefaultLanguage == "en-US")
            {
                labelState.Text = "Disconnected";
                labelAngleTitle.Text = "";
                labelfeng.Text = "Wind Velocity";
                labelAreaTemp.Text = "Temperature";

                chart1.Series[0].Name = "Wind Velocity";
                chart1.ChartAreas[0].AxisX.Title = "Time";
                chart3.ChartAreas[0].AxisX.Title = "Time";
                chart3.Series[0].Name = "Temperature";

            }
            else if(Properties.Settings.Default.DefaultLanguage == "zh-CN")
            {
                labelState.Text = "未连接设备";
                labelAngleTitle.Text = "";
                labelfeng.Text = "风速";
                labelAreaTemp.Text = "温度";

                chart1.Series[0].Name = "风速";
                chart1.ChartAreas[0].AxisX.Title = "时间";
                chart3.ChartAreas[0].AxisX.Title = "时间";
                chart3.Series[0].Name = "温度";
            }
            else if (Properties.Settings.Default.DefaultLanguage == "zh-HK")
            {
                labelState.Text = "未連接設備";
                labelAngleTitle.Text = "";
                labelfeng.Text = "風速";
                labelAreaTemp.Text = "溫度";

                chart1.Series[0].Name = "風速";
                chart1.ChartAreas[0].AxisX.Title = "時間";
                chart3.ChartAreas[0].AxisX.Title = "時間";
                chart3.Series[0].Name = "溫度";
            }
            // Keeps the connection-state label above the other controls of panel3.
            labelState.BringToFront();
            // Neutral display values; ValueUpdate replaces them with the first live packet.
            labelWing.Text = "0.00";
            labelUnit.Text = "";
            label3max.Text = "";
            labelArea.Text = "0.0";
            labelAreaUnit.Text = "";
            labelAngle.Text = "";
            labelHold.Text = "";
            labelMax.Text = "";

            labelx100.Text = "";

            labelT.Text = "";
            labelRH.Text = "";
            // Start and stop begin grayed and disabled. intoMeature or the device-arrival handler
            // enables start, and toolStripButtonRT_Click enables stop once the timer runs.
            btStartTimer.BackgroundImage = Resources.start_gray;
            btStartTimer.BackgroundImageLayout = ImageLayout.Zoom;
            btStartTimer.TextAlign = ContentAlignment.MiddleCenter;
            btStartTimer.Enabled = false;
            btStop.BackgroundImage = Resources.stop_gray;
            btStop.BackgroundImageLayout = ImageLayout.Zoom;
            btStop.TextAlign = ContentAlignment.MiddleRight;
            btStop.Enabled = false;
            btImport.BackgroundImage = Resources.import;
            btImport.BackgroundImageLayout = ImageLayout.Zoom;
            btImport.TextAlign = ContentAlignment.MiddleCenter;
            btImport.Enabled = true;
            // Export stays disabled until intoMeature or ReadRecode enables it, since the grid is
            // empty before a mode is chosen.
            btExport.BackgroundImage = Resources.export_gray;
            btExport.BackgroundImageLayout = ImageLayout.Zoom;
            btExport.TextAlign = ContentAlignment.MiddleCenter;
            btExport.Enabled = false;
            btConfig.BackgroundImage = Resources.config;
            btConfig.BackgroundImageLayout = ImageLayout.Zoom;
            btConfig.TextAlign = ContentAlignment.MiddleCenter;
            btConfig.Enabled = true;
            btOpen.BackgroundImage = Resources.open;
            btOpen.BackgroundImageLayout = ImageLayout.Zoom;
            btOpen.TextAlign = ContentAlignment.MiddleRight;
            btQuit.BackgroundImage = Resources.quit;
            btQuit.BackgroundImageLayout = ImageLayout.Zoom;
            btQuit.TextAlign = ContentAlignment.MiddleRight;
            btQuit.Enabled = true;
            btClear.BackgroundImage = Resources.clear;
            btClear.BackgroundImageLayout = ImageLayout.Zoom;
            btClear.TextAlign = ContentAlignment.MiddleCenter;
            btClose.BackgroundImage = Resources.close;
            btClose.BackgroundImageLayout = ImageLayout.Zoom;
            btClose.TextAlign = ContentAlignment.MiddleCenter;
            btSave.BackgroundImage = Resources.save;
            btSave.BackgroundImageLayout = ImageLayout.Zoom;

            btSave.TextAlign = ContentAlignment.MiddleRight;

            // Checks for the device using the IDs set above.
            usb.CheckDevicePresent();

            // The Tick handler is attached only here; attaching it anywhere else as well would
            // send two requests per tick. 1000 ms matches the starting value of interval.
            timerSend.Tick +=new EventHandler(timerSend_Tick);
            timerSend.Interval = 1000;

           chart3.ChartAreas[0].AxisY.Title = "℃";


           // The file is looked up in the current working directory, which is not necessarily the
           // executable's folder used for the font above.
           string configPath = System.Environment.CurrentDirectory + "\\Config.ini";
           if (File.Exists(configPath))
           {
               using (StreamReader sr = new StreamReader(configPath))
               {
                       bCompanyName = sr.ReadLine();
                       bAuthor = sr.ReadLine();
                       bFileComments = sr.ReadLine();
               }
           }
           else
           {
               bCompanyName = "";
               bAuthor = "";
               bFileComments = "";
           }


            // The start page is added last to the form's controls and brought to the front, so it
            // covers the toolbar, display, charts and grid until a mode is chosen.
            panelStart = new Panel();
            this.Controls.Add (panelStart);
            panelStart.AutoSize = false;
            panelStart.Size = new Size(this.Width, this.Height - panel4.Height - panel3.Height - 22);
            panelStart.Location = new Point(0,panel4.Height);
            panelStart.Show();
            panelStart.BackColor = Color.White ;
            panelStart.BackgroundImage = Resources.Cover;
            panelStart.BackgroundImageLayout = ImageLayout.Stretch;
            panelStart.BringToFront();
            panelStart.Visible = true;

            // The three mode buttons: btMeasure enters live measuring, btRecode reads the device's
            // stored records and btErase asks the device to erase them.
            btMeasure = new Button();
            btMeasure.BackgroundImage = Resources.monitor;
            btMeasure.BackgroundImageLayout = ImageLayout.Zoom;
            btMeasure.TextAlign = ContentAlignment.MiddleCenter;
            btRecode = new Button();
            btRecode.BackgroundImage = Resources.download;
            btRecode.BackgroundImageLayout = ImageLayout.Zoom;
            btRecode.TextAlign = ContentAlignment.MiddleCenter;
            btErase = new Button();
            btErase.BackgroundImage = Resources.Erase;
            btErase.BackgroundImageLayout = ImageLayout.Zoom;
            btErase.TextAlign = ContentAlignment.MiddleCenter;

            panelStart.Controls.Add(btMeasure);
            panelStart.Controls.Add(btRecode);
            panelStart.Controls.Add(btErase);
            btMeasure.BringToFront();
            btRecode.BringToFront();
            btErase.BringToFront();

            btMeasure.BackColor = Color.LightBlue;
            btRecode.BackColor = Color.LightBlue;
            btErase.BackColor = Color.LightBlue;


            // Buttons are 120 × 50 and placed 150 pixels apart along one row, just below the menu
            // height.
            btMeasure.Size = new Size(120, 50);
            btRecode.Size = new Size(120, 50);
            btErase.Size = new Size(120, 50);
            btMeasure.Location = new Point(50,menuStrip1.Height);
            btRecode.Location = new Point(200, menuStrip1.Height);
            btErase.Location = new Point(350, menuStrip1.Height);
            // The print buttons and progress bar appear only once a mode button has been clicked.
            // btClose_Click and the start-page menu item hide them again.
            btprintview.Hide();
            btprint.Hide();
            progressBar1.Hide();
            if (Properties.Settings.Default.DefaultLanguage == "en-US")
            {
                btMeasure.Text = "  Real Time Measure";
                btRecode.Text = " Device\n Storage";
                btErase.Text = "    Erase\n     Storage";
            }
            else if (Properties.Settings.Default.DefaultLanguage == "zh-CN")
            {
                btMeasure.Text = "  实时测量";
                btRecode.Text = "   读取仪表存储";
                btErase.Text = "    擦除仪表存儲";
            }
            else if (Properties.Settings.Default.DefaultLanguage == "zh-HK")
            {
                btMeasure.Text = "  實時測量";
                btRecode.Text = "   讀取儀表存儲";
                btErase.Text = "    擦除儀表存儲";
            }

            btMeasure.Click += new EventHandler(btMeasure_Click);
            btRecode.Click += new EventHandler(btRecode_Click);
            btErase.Click += new EventHandler(btErase_Click);

            // File, language and save-as menus stay off on the start page; intoMeature, ReadRecode
            // and the mode buttons turn them on.
            openToolStripMenuItem.Enabled = false;
            importToolStripMenuItem.Enabled = false;
            exportToolStripMenuItem.Enabled = false;
            startPageToolStripMenuItem.Enabled = false;
            toolStripMenuItemEnglish.Enabled = false;
            toolStripMenuItemChinese.Enabled = false;
            toolStripMenuItemFChinese.Enabled = false;
            langToolStripMenuItem.Enabled = false;
            langToolStripMenuItem.DropDown.AllowDrop = false;
            toolStripMenuItem2.Enabled = true;
            settingtToolStripMenuItem.Enabled = true;
            saveasToolStripMenuItem.Enabled = false;
            AneToolStripMenuItem.Enabled = false;
            xlsToolStripMenuItem.Enabled = false;

            labelLoad1.Hide();
            labelLoad3.Hide();

            labelMark.Text = "";

            tabControl1.TabPages[0].Text = "*.*";
        }


        /// <summary>
        /// Starts at 1, matching the timer's 1000 ms, so the dialog shows the interval in use.
        /// </summary>
        int interval = 1;//Get Interval Seconds
        /// <summary>
        /// The interval dialog, kept while open and recreated after fmInterval_FormClosed disposes
        /// it.
        /// </summary>
        fmInterval fIn;
        /// <summary>
        /// Handlers are attached only when a new dialog is built, so reopening an existing one does
        /// not attach them twice. The current interval is written into the box after the
        /// TextChanged handler is attached, so the digit check runs on it too.
        /// </summary>
        private void toolStripMenuItem2_Click(object sender, EventArgs e)
        {
            if (fIn == null || fIn.IsDisposed)
            {
                fIn = new fmInterval();
                fIn.BringToFront();
                fIn.Show();
                fIn.textBoxInterval.TextChanged += new EventHandler(textBoxInterval_TextChanged);
                fIn.btCanc.Click += new EventHandler(btCanc_Click);
                fIn.btConf.Click += new EventHandler(btConf_Click);
                fIn.FormClosed += new FormClosedEventHandler(fmInterval_FormClosed);
            }
            else
            {
                fIn.BringToFront();
                fIn.Show();
                fIn.Activate();
            }
            fIn.textBoxInterval.Text = interval.ToString();
            if (Properties.Settings.Default.DefaultLanguage == "en-US")
            {
                fIn.Text = "Interval";
                fIn.labelInterval.Text = "Interval(sec):";
                fIn.btConf.Text = "Confirm";
                fIn.btCanc.Text = "Cancel";
            }
            else if (Properties.Settings.Default.DefaultLanguage == "zh-CN")
            {
                fIn.Text = "设置";
                fIn.labelInterval.Text = "设置(秒):";
                fIn.btConf.Text = "确认";
                fIn.btCanc.Text = "取消";
            }
            else if (Properties.Settings.Default.DefaultLanguage == "zh-HK")
            {
                fIn.Text = "設置";
                fIn.labelInterval.Text = "設置(秒):";
                fIn.btConf.Text = "確認";
                fIn.btCanc.Text = "取消";
            }
        }
        /// <summary>
        /// The timer is stopped and left stopped; the new interval applies when the start button
        /// next starts it. A box that does not parse gives 0 through TryParse and becomes 1, so "5"
        /// gives 5000 ms and "" gives 1000 ms.
        /// </summary>
        private void btConf_Click(object sender, EventArgs e)
        {
            timerSend.Stop();

            int.TryParse(fIn.textBoxInterval.Text, out interval);

            if (interval == 0)
                interval = 1;
            timerSend.Interval = interval * 1000;
            fIn.Close();
        }
        private void btCanc_Click(object sender, EventArgs e)
        {
            fIn.Close();
        }
        /// <summary>
        /// Any character that char.IsNumber rejects resets the text to "1" and shows a message. The
        /// reset raises TextChanged again, which then passes because "1" is all digits.
        /// </summary>
        private void textBoxInterval_TextChanged(object sender, EventArgs e)
        {

            for (int i = 0; i < fIn.textBoxInterval.TextLength; i++)
            {
                if (!char.IsNumber(fIn.textBoxInterval.Text, i))
                {
                    fIn.textBoxInterval.Text = "1";
                    if (Properties.Settings.Default.DefaultLanguage == "en-US")
                        System.Windows.Forms.MessageBox.Show("Enter Numbers Only!");
                    else if (Properties.Settings.Default.DefaultLanguage == "zh-CN")
                        System.Windows.Forms.MessageBox.Show("只能输入数字!");
                    else if (Properties.Settings.Default.DefaultLanguage == "zh-HK")
                        System.Windows.Forms.MessageBox.Show("只能輸入數字!");

                }
            }
        }

        /// <summary>
        /// Disposing here makes IsDisposed true, so the next menu click builds a new dialog.
        /// </summary>
        private void fmInterval_FormClosed(object sender, FormClosedEventArgs e)
        {
            fIn.Dispose();

        }

        /// <summary>
        /// Sends 'C','0' in bytes 1 and 2 of a 65-byte buffer, with byte 0 left zero. The label
        /// shows the failure text at once and is replaced with the erase-success text only when
        /// ValueUpdate sees a reply whose first byte is 'C'. Any exception from the send is
        /// reported as a disconnected device.
        /// </summary>
        private void btErase_Click(object sender, EventArgs e)
        {
            try
            {
                Byte[] outBuffer = new Byte[65];
                outBuffer[1] = (byte)'C';
                outBuffer[2] = (byte)'0';
                usb.SpecifiedDevice.SendData(outBuffer);

                if (Properties.Settings.Default.DefaultLanguage == "en-US")
                    labelMark.Text = "Receive Fail";
                else if (Properties.Settings.Default.DefaultLanguage == "zh-CN")
                    labelMark.Text = "接收失败";
                else if (Properties.Settings.Default.DefaultLanguage == "zh-HK")
                    labelMark.Text = "接收失敗";

            }
            catch (Exception )
            {
                string a = "Device is disconnected.";
                if (Properties.Settings.Default.DefaultLanguage == "en-US")
                    a = "Device is disconnected！";
                else if (Properties.Settings.Default.DefaultLanguage == "zh-CN")
                    a = "设备未连接！";
                else if (Properties.Settings.Default.DefaultLanguage == "zh-HK")
                    a = "設備未連接！";
                System.Windows.Forms.MessageBox.Show(a);
            }
            labelMark.Enabled = true;
            saveasToolStripMenuItem.Enabled = true;
            AneToolStripMenuItem.Enabled = true;
            xlsToolStripMenuItem.Enabled = true;
            openToolStripMenuItem.Enabled = true;
        }

        /// <summary>
        /// MeasureFlag is cleared first because btcontinue_Click reads it to decide which mode the
        /// confirmation dialog leads to. With points on the chart the user is asked before
        /// ReadRecode clears them; with an empty chart the read starts at once.
        /// </summary>
        private void btRecode_Click(object sender, EventArgs e)
        {
            MeasureFlag = false;
            if (chart1.Series[0].Points.Count > 0)
            {
                fmCheck();
            }
            else ReadRecode();
            btprintview.Show();
            btprint.Show();
            progressBar1.Show();
            saveasToolStripMenuItem.Enabled = true;
            AneToolStripMenuItem.Enabled = true;
            xlsToolStripMenuItem.Enabled = true;
            openToolStripMenuItem.Enabled = true;
            labelMark.Enabled = true;
        }
        /// <summary>
        /// True in live mode and false in storage mode. It also chooses btClose's text in
        /// SetDefaultLanguage, and it lets the device-arrival handler enable the start button only
        /// in live mode.
        /// </summary>
        private bool MeasureFlag = true;
        /// <summary>
        /// The confirmation is asked only when RecodeFlag is false, that is, when the chart holds
        /// stored records. Live data already on the chart is kept, and new live rows follow it.
        /// </summary>
        private void btMeasure_Click(object sender, EventArgs e)
        {
            MeasureFlag = true;
            if (!RecodeFlag && chart1.Series[0].Points.Count > 0)
            {
                fmCheck();
            }
            else intoMeature();
            btprintview.Show();
            btprint.Show();
            progressBar1.Show();
            labelMark.Enabled = true;
            labelMark.Text = "";
            saveasToolStripMenuItem.Enabled = true;
            AneToolStripMenuItem.Enabled = true;
            xlsToolStripMenuItem.Enabled = true;
            openToolStripMenuItem.Enabled = true;
        }
        /// <summary>
        /// The confirmation dialog built by fmCheck.
        /// </summary>
        Form fm;
        /// <summary>
        /// Closes the dialog and leaves the data and the mode as they were.
        /// </summary>
        private void btgivein_Click(object sender, EventArgs e)
        {
            fm.Close();
        }
        /// <summary>
        /// The measure path clears the grid and charts here, while ReadRecode clears them itself.
        /// Either way the file is forgotten, so the tab shows "*.*" and the next save asks for a
        /// name.
        /// </summary>
        private void btcontinue_Click(object sender, EventArgs e)
        {
            fm.Close();
            if (MeasureFlag == false)
            {
                ReadRecode();
            }
            else
            {
                ClearBuffer();
                intoMeature();
            }
            SaveFilePath = null;
            SaveFiles = "*.*";
            tabControl1.TabPages[0].Text = SaveFiles;
        }


        /// <summary>
        /// Built once and shown modally, so the caller waits until one of its buttons closes it. A
        /// form shown with ShowDialog is hidden rather than disposed on Close, so later calls take
        /// the else branch and reuse it with the texts set when it was built.
        /// </summary>
        public void fmCheck()
        {
            if (fm == null || fm.IsDisposed)
            {

                #region fm
                fm = new Form();
                fm.MaximizeBox = false;
                fm.MinimizeBox = false;
                fm.ShowIcon = false;
                fm.ShowInTaskbar = false;
                fm.FormBorderStyle = FormBorderStyle.FixedSingle;
                // The fixed 205 × 170 size fits the label and the two 80 × 35 buttons placed at x
                // 10 and 110.
                fm.Size = new Size(205, 170);
                fm.StartPosition = FormStartPosition.CenterScreen;
                fm.BringToFront();
                fm.Visible = false;

                Label lb1 = new Label();
                lb1.Size = new Size(180, 40);
                lb1.Location = new Point(10, 20);
                fm.Controls.Add(lb1);

                Button btc = new Button();
                btc.Size = new Size(80, 35);
                btc.Location = new Point(10, 80);
                btc.Click += new EventHandler(btcontinue_Click);
                fm.Controls.Add(btc);


                Button btv = new Button();
                btv.Size = new Size(80, 35);
                btv.Location = new Point(110, 80);
                btv.Click += new EventHandler(btgivein_Click);
                #endregion

                if (Properties.Settings.Default.DefaultLanguage == "en-US")
                {
                    lb1.Text = "This operation will clear all the data that has been recorded in the chart table";
                    btc.Text = "Continue";
                    btv.Text = "Quit";
                }
                else if (Properties.Settings.Default.DefaultLanguage == "zh-CN")
                {
                    lb1.Text = "此操作会清除所有已记录在图表的数据";
                    btc.Text = "继续";
                    btv.Text = "放弃";
                }
                else if (Properties.Settings.Default.DefaultLanguage == "zh-HK")
                {
                    lb1.Text = "此操作會清除所有已記錄在图表的數據";
                    btc.Text = "繼續";
                    btv.Text = "放棄";

                }
                fm.Controls.Add(btv);
                fm.ShowDialog();
            }
            else
            {
                fm.Activate();
                fm.ShowDialog();
            }
        }

        /// <summary>
        /// Number of stored records drawn so far; ValueUpdateRecode stops drawing when it reaches
        /// TotalNumber.
        /// </summary>
        int CountNumber = 0;
        /// <summary>
        /// Leaves the start page for live measuring without clearing anything. The start button is
        /// enabled only when a device is already open; otherwise usb_OnSpecifiedDeviceArrived
        /// enables it later because MeasureFlag is true.
        /// </summary>
        public void intoMeature()
        {

        
            panelStart.Hide();
            panelStart.Enabled = false;
            panelDisplay.Enabled = true;
            importToolStripMenuItem.Enabled = true;
            exportToolStripMenuItem.Enabled = true;
            startPageToolStripMenuItem.Enabled = true;
            langToolStripMenuItem.Enabled = true;
            langToolStripMenuItem.DropDown.AllowDrop = true;
            toolStripMenuItemEnglish.Enabled = true;
            toolStripMenuItemChinese.Enabled = true;
            toolStripMenuItemFChinese.Enabled = true;

            btExport.BackgroundImage = Resources.export;
            btExport.BackgroundImageLayout = ImageLayout.Zoom;
            btExport.Enabled = true;
            if (OpenEn)
            {
                btStartTimer.BackgroundImage = Resources.start;
                btStartTimer.BackgroundImageLayout = ImageLayout.Zoom;
                btStartTimer.Enabled = true;
            }



            if (Properties.Settings.Default.DefaultLanguage == "en-US")
            {
                btClose.Text = "   Close RT-Measure";
            }
            else if (Properties.Settings.Default.DefaultLanguage == "zh-CN")
            {
                btClose.Text = "  关闭-实时测量";
            }
            else if (Properties.Settings.Default.DefaultLanguage == "zh-HK")
            {
                btClose.Text = "  關閉-實時測量";
            }
        }
        /// <summary>
        /// Starts a read of the device's storage. It resets the counters, clears the grid and
        /// charts, disables the live controls and sends the 'R','1' request. The replies arrive in
        /// usb_OnDataRecieved, which fills AllList and later queues UpdateInvokeFunc.
        /// </summary>
        public void ReadRecode()
        {
            // AllList guards the read's buffer and counters, which the receive thread also changes.
            lock (AllList)
            {
                // First makes ValueUpdateRecode treat the next block as the header block.
                // Firsttemp makes the receive handler read the record count from the next
                // stored-record packet.
                First = true;
                CountNumber=0;
                CountNum = 0;
                TotalNumber = 0;
                Firsttemp = true;
                AllList.Clear();
            }

            // Axis titles are fixed to m/s and ℃ because ValueUpdateRecode decodes every stored
            // record with unit 0.
            chart1.ChartAreas[0].AxisY.Title = UnitVel[0];
            chart3.ChartAreas[0].AxisY.Title = UnitTemp[0];

            if (Properties.Settings.Default.DefaultLanguage == "en-US")
            {
                btClose.Text = "  Close Dev-Storage";
            }
            else if (Properties.Settings.Default.DefaultLanguage == "zh-CN")
            {
                btClose.Text = "  关闭-仪表存储";
            }
            else if (Properties.Settings.Default.DefaultLanguage == "zh-HK")
            {
                btClose.Text = "  關閉-儀表存儲";
            }
            // Clears the charts before the rows; see ClearBuffer.
            ClearBuffer();
            panelStart.Hide();
            panelStart.Enabled = false;
            // The live display panel is disabled in storage mode, since no live packets are
            // requested.
            panelDisplay.Enabled = false;
            importToolStripMenuItem.Enabled = true;
            exportToolStripMenuItem.Enabled = true;
            startPageToolStripMenuItem.Enabled = true;
            langToolStripMenuItem.DropDown.AllowDrop = true;

            btExport.BackgroundImage = Resources.export;
            btExport.BackgroundImageLayout = ImageLayout.Zoom;
            btExport.Enabled = true;

            // There is no timer in this mode, so start stays grayed.
            btStartTimer.BackgroundImage = Resources.start_gray;
            btStartTimer.BackgroundImageLayout = ImageLayout.Zoom;
            btStartTimer.Enabled = false;

            langToolStripMenuItem.Enabled = true;
            toolStripMenuItemEnglish.Enabled = true;
            toolStripMenuItemChinese.Enabled = true;
            toolStripMenuItemFChinese.Enabled = true;

            try
            {
                // 'R','1' in bytes 1 and 2 asks for the stored records. The label shows the
                // failure text until UpdateInvokeFunc replaces it with the receiving and success
                // texts.
                Byte[] outBuffer = new Byte[65];
                outBuffer[1] = (byte)'R';
                outBuffer[2] = (byte)'1';
                usb.SpecifiedDevice.SendData(outBuffer);

                if (Properties.Settings.Default.DefaultLanguage == "en-US")
                    labelMark.Text = "Receive Fail";
                else if (Properties.Settings.Default.DefaultLanguage == "zh-CN")
                    labelMark.Text = "接收失败";
                else if (Properties.Settings.Default.DefaultLanguage == "zh-HK")
                    labelMark.Text = "接收失敗";
            }
            catch (Exception )
            {
                string a = "Device is disconnected.";
                if (Properties.Settings.Default.DefaultLanguage == "en-US")
                    a = "Device is disconnected！";
                else if (Properties.Settings.Default.DefaultLanguage == "zh-CN")
                    a = "设备未连接！";
                else if (Properties.Settings.Default.DefaultLanguage == "zh-HK")
                    a = "設備未連接！";

                System.Windows.Forms.MessageBox.Show(a);
            }
        }

        /// <summary>
        /// The window handle exists only from here on, so the port registers it now. If the handle
        /// is ever recreated, this runs again and registers the new one.
        /// </summary>
        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            usb.RegisterHandle(this.Handle);
        }

        /// <summary>
        /// Every window message is handed to the port's ParseMessages before the base handling;
        /// RegisterHandle above gave the port this window's handle.
        /// </summary>
        [PermissionSet(SecurityAction.Demand, Name = "FullTrust")]
        protected override void WndProc(ref Message m)
        {
            usb.ParseMessages(ref m);
            base.WndProc(ref m);
        }

        /// <summary>
        /// Raw stored-record bytes: the receive handler appends each packet, and UpdateInvokeFunc
        /// removes them in 64-byte blocks. The list is also the lock object, guarding itself and
        /// First, TotalNumber, CountNum and Firsttemp.
        /// </summary>
        private List<byte> AllList = new List<byte>();
        bool First = true;
        /// <summary>
        /// Record count from the header packet, bytes 2 and 3.
        /// </summary>
        int TotalNumber = 0;
        /// <summary>
        /// Stored-record packets received since the last drain was queued.
        /// </summary>
        int CountNum = 0;
        /// <summary>
        /// Set true by the start button and false by ValueUpdateRecode. UpdateGridView writes time
        /// and date cells only while it is true, and btMeasure_Click asks before clearing only
        /// while it is false.
        /// </summary>
        private bool RecodeFlag = true;
        /// <summary>
        /// The list drops its first byte equal to 0, and byte 1 of what remains tells the packet
        /// kind: '1' is a stored-record packet, '0' a live or erase reply. UI work goes through
        /// BeginInvoke so it runs on the form's thread. listtemp is a fresh list per call, so each
        /// queued ValueUpdate gets its own bytes.
        /// </summary>
        private void usb_OnDataRecieved(object sender, DataRecievedEventArgs args)
        {
            List<byte> listtemp = new List<byte>(args.data);
            listtemp.Remove(0);

            lock (AllList)
            {
                if (listtemp[1] == '1')
                {
                    if (Firsttemp)
                    {
                        Firsttemp = false;
                        // The count sits little-endian in bytes 2 and 3: bytes 0x2C and 0x01 give
                        // (0x01 << 8) + 0x2C = 300 records.
                        TotalNumber = int.Parse(BytetostringS(listtemp[3], listtemp[2]));
                    }
                    // CountNum counts packets, including the first one, which carries the header.
                    CountNum++;
                    AddList(listtemp);

                }
                else
                if (listtemp[1] == '0')
                {
                   this.BeginInvoke(new EventHandler(delegate (object dd, EventArgs ee) { ValueUpdate(listtemp.ToArray()); }));
                }
                // Each packet carries four 16-byte records, the first packet three records plus
                // the header, so a drain is queued once packets × 4 exceeds the count. For 10
                // records, the packets give 3, 7 and 11 slots, and after the third 3 × 4 = 12 >
                // 10. This check also runs after live packets, but CountNum does not change for
                // them.
                if (CountNum * 4 > TotalNumber)
                {
                    CountNum = 0;
                    this.BeginInvoke(new EventHandler(delegate (object dd, EventArgs ee) { UpdateInvokeFunc(); }));
                }
            }
        }

        /// <summary>
        /// Unsigned 16-bit value with the first argument as the high byte: (0x01, 0x2C) gives
        /// "300". Callers pass (val[n+1], val[n]), so the device's words are little-endian. The
        /// string is parsed again by int, float or double.Parse.
        /// </summary>
        private string BytetostringS(byte val1, byte val2)
        {
            return ((val1 << 8) + val2).ToString();
        }

        /// <summary>
        /// Same layout, but the high byte is read as signed, giving −32768 to 32767. (0xFF, 0x38)
        /// gives −256 + 56 = "−200", shown as −20.0 degrees after the tenths division.
        /// </summary>
        private string BytetoSignedstring(byte val1, byte val2)
        {
            return ((sbyte)val1 * 256 + val2).ToString();
        }
        /// <summary>
        /// Unsigned 32-bit value with the first argument most significant. Callers pass bytes n+3
        /// down to n, so the value is little-endian on the wire. (0, 0, 0x01, 0xF4) gives "500", or
        /// 5.00 with two decimals.
        /// </summary>
        private string BytetostringU(byte val1, byte val2, byte val3, byte val4)//Arr to Uint
        {
            return (((uint)val1 << 24) + ((uint)val2 << 16) + ((uint)val3 << 8) + val4).ToString();
        }

        public delegate void MyInvoke();
        private delegate void ValueDelegate(byte[] val);

        /// <summary>
        /// Called only under lock (AllList) in the receive handler.
        /// </summary>
        private void AddList(List<byte> TempList)
        {
            AllList.AddRange(TempList);
        }

        /// <summary>
        /// Queued through BeginInvoke, so it runs on the form's thread. It holds the AllList lock
        /// for the whole drain, copying 64 bytes at a time into one reused array, passing it to
        /// ValueUpdateRecode and removing those bytes. The receive handler waits at its own lock
        /// until the drain ends.
        /// </summary>
        private void UpdateInvokeFunc()
        {
            byte[] val=new byte[64];
            CountNumber = 0;
            if (Properties.Settings.Default.DefaultLanguage == "en-US")
                labelMark.Text = "Receiving";
            else if (Properties.Settings.Default.DefaultLanguage == "zh-CN")
                labelMark.Text = "接收中";
            else if (Properties.Settings.Default.DefaultLanguage == "zh-HK")
                labelMark.Text = "接收中";

            // "*." plus the "*" that dataGridView_RowsAdded appends makes the tab read "*.*" as
            // rows come in, which Form1_FormClosing takes as unsaved data.
            SaveFilePath = null;
            SaveFiles = "*.";
            tabControl1.TabPages[0].Text = SaveFiles ;

            progressBar1.Value = 0;
            // One step per 64-byte block plus one: 192 bytes give a maximum of 4.
            progressBar1.Maximum = AllList.Count / 64 + 1;

            // The wait cursor is set, and DoEvents paints it before the blocking loop starts.
            this.UseWaitCursor = true;
            System.Windows.Forms.Application.DoEvents();
            lock (AllList)
            {
                while (true)
                {
                    if (AllList.Count >0)
                    {
                        for (int i = 0; i < 64; i++)
                        {
                            val[i] = AllList[i];
                        }
                        ValueUpdateRecode(val);
                        AllList.RemoveRange(0,64);
                        progressBar1.Value++;

                    }
                    else
                    {
                        AllList.Clear();
                        break;
                    }
                
                }
            }
            // After the drain the label shows success and is disabled, which grays it until a mode
            // button enables it again.
            if (Properties.Settings.Default.DefaultLanguage == "en-US")
                labelMark.Text = "Receive Successfully";
            else if (Properties.Settings.Default.DefaultLanguage == "zh-CN")
                labelMark.Text = "接收成功";
            else if (Properties.Settings.Default.DefaultLanguage == "zh-HK")
                labelMark.Text = "接收成功";
            labelMark.Enabled = false;
            progressBar1.Value = 0;
            this.UseWaitCursor = false;
            dataGridView.UseWaitCursor = false;
            dataGridView.Cursor = Cursors.Default;
            System.Windows.Forms.Application.DoEvents();
        }
        private void usb_OnDataSend(object sender, EventArgs e)
        {

        }

        private void usb_OnDeviceArrived(object sender, EventArgs e)
        {

        }

        private void usb_OnDeviceRemoved(object sender, EventArgs e)
        {


        }

        /// <summary>
        /// Handler of the port's OnSpecifiedDeviceArrived event. It marks the device open and, in
        /// live mode with the timer stopped, enables start and grays stop; in storage mode the
        /// buttons are left alone. Thread.Sleep blocks the calling thread for 300 ms between
        /// clearing and refilling the label.
        /// </summary>
        private void usb_OnSpecifiedDeviceArrived(object sender, EventArgs e)
        {
          
            usb.CheckDevicePresent();
            labelState.Text = "";
            Thread.Sleep(300);
            if (Properties.Settings.Default.DefaultLanguage == "en-US")
                labelState.Text = "Connected";
            else if (Properties.Settings.Default.DefaultLanguage == "zh-CN")
                labelState.Text = "已连接设备";
            else if (Properties.Settings.Default.DefaultLanguage == "zh-HK")
                labelState.Text = "已連接設備";
            OpenEn = true;
            if (MeasureFlag && !timerSend.Enabled)
            {
                btStartTimer.BackgroundImage =  Resources.start;
                btStartTimer.BackgroundImageLayout = ImageLayout.Zoom;
                btStartTimer.Enabled = true;
                btStop.BackgroundImage = Resources.stop_gray;
                btStop.BackgroundImageLayout = ImageLayout.Zoom;
                btStop.Enabled = false;
            }
        }

        /// <summary>
        /// Re-enters itself through Invoke when called off the form's thread, so everything in the
        /// else branch runs on the UI thread. It disposes the port and the timer, then turns every
        /// file, config and zoom control back on so data already loaded can still be handled.
        /// </summary>
        private void usb_OnSpecifiedDeviceRemoved(object sender, EventArgs e)
        {
            if ( this.InvokeRequired ) {
                this.Invoke(new EventHandler(usb_OnSpecifiedDeviceRemoved),new object[]{sender,e});
            }
            else
            {
                usb.Dispose();
                OpenEn = false;
                timerSend.Stop();
                timerSend.Enabled = false;
                timerSend.Dispose();

                labelState.Text = "";
                Thread.Sleep(300);
                if (Properties.Settings.Default.DefaultLanguage == "en-US")
                    labelState.Text = "Disconnected";
                else if (Properties.Settings.Default.DefaultLanguage == "zh-CN")
                    labelState.Text = "未连接设备";
                else if (Properties.Settings.Default.DefaultLanguage == "zh-HK")
                    labelState.Text = "未連接設備";

                btStop.BackgroundImage =  Resources.stop_gray;
                btStop.BackgroundImageLayout = ImageLayout.Zoom;
                btStop.Enabled = false;

                btStartTimer.BackgroundImage = Resources.start_gray;
                btStartTimer.BackgroundImageLayout = ImageLayout.Zoom;
                btStartTimer.Enabled = false;

                btImport.BackgroundImage = Resources.import;
                btImport.BackgroundImageLayout = ImageLayout.Zoom;
                btImport.Enabled = true;

                btExport.BackgroundImage = Resources.export;
                btExport.BackgroundImageLayout = ImageLayout.Zoom;
                btExport.Enabled = true;

                btConfig.BackgroundImage = Resources.config;
                btConfig.BackgroundImageLayout = ImageLayout.Zoom;
                btConfig.Enabled = true;

                btOpen.BackgroundImage = Resources.open;
                btOpen.BackgroundImageLayout = ImageLayout.Zoom;
                btOpen.Enabled = true;

                btQuit.BackgroundImage = Resources.quit;
                btQuit.BackgroundImageLayout = ImageLayout.Zoom;
                btQuit.Enabled = true;

                btClear.BackgroundImage = Resources.clear;
                btClear.BackgroundImageLayout = ImageLayout.Zoom;
                btClear.Enabled = true;


                btClose.BackgroundImage = Resources.close;
                btClose.BackgroundImageLayout = ImageLayout.Zoom;
                btClose.Enabled = true;

                btSave.BackgroundImage = Resources.save;
                btSave.BackgroundImageLayout = ImageLayout.Zoom;
                btSave.Enabled = true;

                toolStripMenuItem2.Enabled = true;
                settingtToolStripMenuItem.Enabled = true;
                checkBoxZoom1.Enabled = true;
                checkBoxZoom3.Enabled = true;

                saveasToolStripMenuItem.Enabled = true;
                AneToolStripMenuItem.Enabled = true;
                xlsToolStripMenuItem.Enabled = true;
                openToolStripMenuItem.Enabled = true;
                exportToolStripMenuItem.Enabled = true;
                importToolStripMenuItem.Enabled = true;
                startPageToolStripMenuItem.Enabled = true;
            }
        }


        /// <summary>
        /// Decodes one live reply already moved to the form's thread. A reply starting with 'C' is
        /// an erase acknowledgment. Otherwise, unless the hold flag at byte 7 is 1, every field is
        /// decoded, the labels are rewritten, and one chart point and one grid row are added. A
        /// held reply only shows "Hold" and adds nothing.
        /// </summary>
        private void ValueUpdate(byte[] val)
        {
            string buf;

            if (Properties.Settings.Default.DefaultLanguage == "en-US")
                labelState.Text = "Connected";
            else if (Properties.Settings.Default.DefaultLanguage == "zh-CN")
                labelState.Text = "已连接设备";
            else if (Properties.Settings.Default.DefaultLanguage == "zh-HK")
                labelState.Text = "已連接設備";

         
            // With no file open the tab falls back to "*."; RowsAdded then marks it.
            if (SaveFilePath == null)
            {
                SaveFiles = "*.";
                tabControl1.TabPages[0].Text =SaveFiles;
            }

            if (val[0] == 'C')
            {
                if (Properties.Settings.Default.DefaultLanguage == "en-US")
                    labelMark.Text = "Erase Successfully";
                else if (Properties.Settings.Default.DefaultLanguage == "zh-CN")
                    labelMark.Text = "擦除成功";
                else if (Properties.Settings.Default.DefaultLanguage == "zh-HK")
                    labelMark.Text = "擦除成功";
            }
            else
            {
                if (val[7] == 1)
                {
                    labelHold.Text = "Hold";
                }
                else
                {
                    labelHold.Text = "";
                    // Byte 24 selects which statistic label is shown: 1 Max, 2 Avg, 3 Min,
                    // anything else none.
                    switch (val[24])
                    {
                        case 1:
                            labelMax.Text = "Max";
                            break;
                        case 2:
                            labelMax.Text = "Avg";
                            break;
                        case 3:
                            labelMax.Text = "Min";
                            break;
                        default:
                            labelMax.Text = "";
                            break;
                    }


                    // The unit byte indexes UnitVel, and fanUnitsConver uses it as its case
                    // number. A value above 4 makes UnitVel[VelUnit] throw further down.
                    VelUnit = val[4];
                    // Velocity is a raw 16-bit value in bytes 2–3 with a decimal count in byte 5.
                    // It is treated as m/s and scaled to the unit the unit byte selects. Bytes
                    // 0x2C, 0x01 with 2 decimals give 3.00, and unit 1 turns that into 10.8 km/h.
                    buf = BytetostringS(val[3], val[2]);
                    int decimals = val[5];
                    double vel, vol, temp,rh,area;
                    double decodedVel = float.Parse(buf) / (float)Math.Pow(10, decimals);
                    vel = fanUnitsConver(decodedVel, VelUnit);

                    // Flow is a 32-bit value in bytes 34–37 with decimals in byte 39. vol, which
                    // goes to the chart and grid, uses multiplier 0; the label further down
                    // divides by the multiplier in byte 25 instead.
                    FlowUnit = val[38];//0-cmm 1-cmf
                    buf = BytetostringU(val[37], val[36], val[35], val[34]);
                    decimals = val[39];
                    double decodedFlow = double.Parse(buf) / Math.Pow(10, decimals);
                    vol = liangUnitsConver(decodedFlow, FlowUnit,0);

                    // Temperature is signed tenths in bytes 50–51, with a fixed one decimal. 0xFA,
                    // 0x00 gives 250, which is 25.0 ℃, and unit 1 shows 77.0 ℉.
                    TempUnit = val[52];
                    buf = BytetoSignedstring(val[51], val[50]);
                    decimals = 1;

                    double decodedTemp = double.Parse(buf) / Math.Pow(10, decimals);
                    temp = wenUnitsConver(decodedTemp, TempUnit);

                    // Relative humidity in tenths, bytes 53–54; it is only passed on to
                    // UpdateChart and UpdateGridView.
                    buf = BytetostringS(val[54], val[53]);
                    decimals = 1;

                    rh = double.Parse(buf) / Math.Pow(10, decimals);


                    // Area is a 32-bit value in bytes 18–21, with its unit in byte 22 and decimals
                    // in byte 23. It is shown as decoded, with no unit conversion.
                    AreaUnit = val[22];
                    buf = BytetostringU(val[21], val[20], val[19], val[18]);
                    decimals = val[23];
                    double decodedArea = double.Parse(buf) / Math.Pow(10, decimals);
                    area = decodedArea;

                    // Angle as an unsigned 16-bit value from bytes 55–56.
                    buf = BytetostringS(val[56], val[55]);
                    int Angle = int.Parse(buf);

                    // FlowMode also decides, in UpdateChart, labelUnit_TextChanged and the grid
                    // click, whether chart1 holds velocity or flow.
                    FlowMode = val[6];

                    // In velocity mode the big label shows velocity and the second label
                    // temperature. Setting labelUnit.Text and labelT.Text raises their TextChanged
                    // handlers when the text differs. Those handlers rebuild chart1 and chart3
                    // from the grid before this packet's point is added below.
                    if (FlowMode == 0)
                    {
                        if (Properties.Settings.Default.DefaultLanguage == "en-US")
                        {
                            labelfeng.Text = "Wind Velocity";
                            chart1.Series[0].Name = "Wind Velocity";
                        }
                        else if (Properties.Settings.Default.DefaultLanguage == "zh-CN")
                        {
                            labelfeng.Text = "风速";
                            chart1.Series[0].Name = "风速";
                        }
                        else if (Properties.Settings.Default.DefaultLanguage == "zh-HK")
                        {
                            labelfeng.Text = "風速";
                            chart1.Series[0].Name = "風速";
                        }
                        labelWing.Text = vel.ToString("F2");
                        labelUnit.Text = UnitVel[VelUnit];
                        if (Properties.Settings.Default.DefaultLanguage == "en-US")
                        {
                            labelAreaTemp.Text = "Temperature";
                            chart3.Series[0].Name = "Temperature";
                        }
                        else if (Properties.Settings.Default.DefaultLanguage == "zh-CN")
                        {
                            labelAreaTemp.Text = "温度";
                            chart3.Series[0].Name = "温度";
                        }
                        else if (Properties.Settings.Default.DefaultLanguage == "zh-HK")
                        {
                            labelAreaTemp.Text = "溫度";
                            chart3.Series[0].Name = "溫度";
                        }
                        // Temperature text with its unit symbol; labelT and labelRH are filled but
                        // stay hidden.
                        labelArea.Text = temp.ToString("F1") + UnitTemp[TempUnit];
                        labelT.Text = UnitTemp[TempUnit];
                        labelT.Hide();
                        labelRH.Text = "%RH";
                        labelRH.Hide();


                        chart1.ChartAreas[0].AxisY.Title = UnitVel[VelUnit];
                        labelx100.Text = "";

                        label3max.Text = "";
                    }
                    else
                    {
                        // In flow mode, byte 40 equal to 1 shows the "2/3V" marker.
                        if (val[40] == 1)
                            label3max.Text = "2/3V";
                        else
                            label3max.Text = "";
                        if (Properties.Settings.Default.DefaultLanguage == "en-US")
                        {
                            labelfeng.Text = "Wind Flow";
                            chart1.Series[0].Name = "Wind Flow";
                            labelAreaTemp.Text = "Duct Area";
                        }
                        else if (Properties.Settings.Default.DefaultLanguage == "zh-CN")
                        {
                            labelfeng.Text = "风量";
                            chart1.Series[0].Name = "风量";
                            labelAreaTemp.Text = "面积";
                        }
                        else if (Properties.Settings.Default.DefaultLanguage == "zh-HK")
                        {
                            labelfeng.Text = "風量";
                            chart1.Series[0].Name = "風量";
                            labelAreaTemp.Text = "面積";
                        }
                        // The label value is the flow divided by the multiplier. Raw 12345 with 1
                        // decimal is 1234.5 CMM, and multiplier byte 2 shows 12.3 with "X100"
                        // beside it.
                        labelWing.Text = liangUnitsConver(decodedFlow, FlowUnit, val[25]).ToString("F1");
                        labelUnit.Text = UnitFlow[FlowUnit];
                        // In flow mode the display's second label shows the area.
                        labelArea.Text = area.ToString() + UnitArea[AreaUnit];
                        labelAreaUnit.Text = "";
                        switch (val[25])
                        {
                            case 1:
                                labelx100.Text = "X10";
                                break;
                            case 2:
                                labelx100.Text = "X100";
                                break;
                            default:
                                labelx100.Text = "";
                                break;
                        }
                        labelT.Hide();
                        labelT.Text = UnitTemp[TempUnit];
                        labelRH.Hide();
                        labelRH.Text = "%RH";
                        chart1.ChartAreas[0].AxisY.Title = UnitFlow[FlowUnit];
                    }


                    // Set in both modes, since chart3 always holds temperature.
                    chart3.ChartAreas[0].AxisY.Title = UnitTemp[TempUnit];
                    // The time of receipt, in HH:mm:ss, becomes the chart's X label and the grid's
                    // Time cell.
                    string t = DateTime.Now.ToString("HH:mm:ss");
                    // Chart first, then grid. Each adds exactly one entry, which keeps point i and
                    // row i paired for deletion and cursor lookups.
                    UpdateChart(vel, vol, temp, rh, t);

                    UpdateGridView(vel, vol, temp, rh, t,area, Angle);
                }
            }


        }

        /// <summary>
        /// Decodes one 64-byte storage block into up to four 16-byte records, starting at bytes 2,
        /// 18, 34 and 50. Each record holds velocity in hundredths of m/s, area with unit and
        /// decimals, temperature in signed tenths of ℃, humidity in tenths, and angle. In the first
        /// block the first 16 bytes are the header, so only the last three records are drawn. Each
        /// record is decoded, checked against TotalNumber and added as one chart point and one grid
        /// row.
        /// </summary>
        private void ValueUpdateRecode(byte[] val)
        {
            RecodeFlag = false;
            // FlowMode = 0 makes UpdateChart plot velocity, never flow, for stored records.
            // VelUnit and TempUnit = 0 label the records' cells in m/s and ℃, the units they come in.
            FlowMode = 0;
            VelUnit = 0;
            TempUnit = 0;
            string buf;
            int decimals;
            double vel, vol, temp, rh, area;
            int Angle;
            string t;
            if (First)
            {

                // The header's count. A count of 0 returns with First still true, so the next
                // block is treated as a header again.
                TotalNumber = int.Parse(BytetostringS(val[3], val[2]));
                if (TotalNumber == 0)
                    return;
                First = false;
                CountNumber = 0;
            }
            else 
            {
                buf = BytetostringS(val[3], val[2]);
                // Stored records always use two decimals and unit 0 for velocity.
                double decodedVel = float.Parse(buf) / (float)Math.Pow(10, 2);
                vel = fanUnitsConver(decodedVel, 0);

                buf = BytetoSignedstring(val[11], val[10]);
                double decodedTemp = double.Parse(buf) / Math.Pow(10, 1);
                temp = wenUnitsConver(decodedTemp, 0);

                buf = BytetostringS(val[13], val[12]);
                double decodedRh = double.Parse(buf) / Math.Pow(10, 1);
                rh = decodedRh;



                // In this layout the area unit sits at record offset +6 and its decimal count at
                // +7. The flow comes out in the unit that goes with the area's: CMM or CFM.
                AreaUnit = val[8];
                // FlowUnit copies the area unit, so the grid labels flow as CMM with square metres
                // and CFM with square feet.
                FlowUnit = AreaUnit;
                buf = BytetostringU(val[7], val[6], val[5], val[4]);
                decimals = val[9];
                double decodedArea = double.Parse(buf) / Math.Pow(10, decimals);
                area = decodedArea;
                buf = BytetostringS(val[15], val[14]);
                Angle = int.Parse(buf);

                // Area unit 1 converts the shown area to square feet: 0.50 becomes 5.38195.
                switch (AreaUnit)
                {
                    case 0:
                        break;
                    case 1:
                        area = area * 10.7639;
                        break;
                    default:
                        break;
                }

                // Flow is velocity × area × 60 in CMM: 2.00 m/s over an area of 0.50 gives 60.0.
                // It is taken from the area before its scaling by 10.7639; with area unit 1 the
                // flow is then scaled by 35.3147 to CFM.
                vol = vel * decodedArea * 60;

                switch (AreaUnit)
                {
                    case 0:
                        break;
                    case 1:
                        vol = vol * 35.3147;
                        break;
                    default:
                        break;
                }

                // The last block can hold more slots than there are records left, and slots past
                // TotalNumber are dropped. With 10 records, the first block gives 3 and the next
                // two give 8 slots, so the last slot of the third block is not drawn.
                if (CountNumber >= TotalNumber)
                {
                    return;
                }

                // Stored records have no timestamp, so the X label is the 1-based record number.
                // The grid's Time and Date cells stay empty because RecodeFlag is false.
                t = (CountNumber + 1).ToString();

                UpdateChart(vel, vol, temp, rh, t);

                UpdateGridView(vel, vol, temp, rh, "", area, Angle);
                CountNumber++;
                // DoEvents runs only while fewer records have been drawn than rows can be
                // displayed. The first screenful repaints row by row, and the rest of a long read
                // goes without repainting.
                if (CountNumber < dataGridView.Rows.GetRowCount(DataGridViewElementStates.Displayed))
                    System.Windows.Forms.Application.DoEvents();
            }


            // Second record of the block, with the same layout starting at byte 18.
            buf = BytetostringS(val[19], val[18]);
            var decodedVel2 = float.Parse(buf) / (float)Math.Pow(10, 2);
            vel = fanUnitsConver(decodedVel2, 0);

            buf = BytetoSignedstring(val[27], val[26]);
            var decodedTemp2 = double.Parse(buf) / Math.Pow(10, 1);
            temp = wenUnitsConver(decodedTemp2, 0);

            buf = BytetostringS(val[29], val[28]);
            var decodedRh2 = double.Parse(buf) / Math.Pow(10, 1);
            rh = decodedRh2;



            AreaUnit = val[24];
            FlowUnit = AreaUnit;
            buf = BytetostringU(val[23], val[22], val[21], val[20]);
            decimals = val[25];
            var decodedArea2 = double.Parse(buf) / Math.Pow(10, decimals);
            area = decodedArea2;
            buf = BytetostringS(val[31], val[30]);
            Angle = int.Parse(buf);
            switch (AreaUnit)
            {
                case 0:
                    break;
                case 1:
                    area = area * 10.7639;
                    break;
                default:
                    break;
            }

            vol = vel * decodedArea2 * 60;

            switch (AreaUnit)
            {
                case 0:
                    break;
                case 1:
                    vol = vol * 35.3147;
                    break;
                default:
                    break;
            }

            if (CountNumber >= TotalNumber)
            {
                return;
            }
            t = (CountNumber + 1).ToString();

            UpdateChart(vel, vol, temp, rh, t);

            UpdateGridView(vel, vol, temp, rh, "", area, Angle);
            CountNumber++;
            if (CountNumber < dataGridView.Rows.GetRowCount(DataGridViewElementStates.Displayed))
                System.Windows.Forms.Application.DoEvents();



            // Third record, starting at byte 34.
            buf = BytetostringS(val[35], val[34]);
            var decodedVel3 = float.Parse(buf) / (float)Math.Pow(10, 2);
            vel = fanUnitsConver(decodedVel3, 0);

            buf = BytetoSignedstring(val[43], val[42]);
            var decodedTemp3 = double.Parse(buf) / Math.Pow(10, 1);
            temp = wenUnitsConver(decodedTemp3, 0);

            buf = BytetostringS(val[45], val[44]);
            var decodedRh3 = double.Parse(buf) / Math.Pow(10, 1);
            rh = decodedRh3;



            AreaUnit = val[40];
            FlowUnit = AreaUnit;
            buf = BytetostringU(val[39], val[38], val[37], val[36]);
            decimals = val[41];
            var decodedArea3 = double.Parse(buf) / Math.Pow(10, decimals);
            area = decodedArea3;
            buf = BytetostringS(val[47], val[46]);
            Angle = int.Parse(buf);

            switch (AreaUnit)
            {
                case 0:
                    break;
                case 1:
                    area = area * 10.7639;
                    break;
                default:
                    break;
            }

            vol = vel * decodedArea3 * 60;

            switch (AreaUnit)
            {
                case 0:
                    break;
                case 1:
                    vol = vol * 35.3147;
                    break;
                default:
                    break;
            }

            if (CountNumber >= TotalNumber)
            {
                return;
            }
            t = (CountNumber + 1).ToString();
            UpdateChart(vel, vol, temp, rh, t);

            UpdateGridView(vel, vol, temp, rh, "", area, Angle);
            CountNumber++;
            if (CountNumber < dataGridView.Rows.GetRowCount(DataGridViewElementStates.Displayed))
                System.Windows.Forms.Application.DoEvents();
            // Fourth record, starting at byte 50.
            buf = BytetostringS(val[51], val[50]);
            var decodedVel4 = float.Parse(buf) / (float)Math.Pow(10, 2);
            vel = fanUnitsConver(decodedVel4, 0);
            buf = BytetoSignedstring(val[59], val[58]);
            var decodedTemp4 = double.Parse(buf) / Math.Pow(10, 1);
            temp = wenUnitsConver(decodedTemp4, 0);

            buf = BytetostringS(val[61], val[60]);
            var decodedRh4 = double.Parse(buf) / Math.Pow(10, 1);
            rh = decodedRh4;



            AreaUnit = val[56];
            FlowUnit = AreaUnit;
            buf = BytetostringU(val[55], val[54], val[53], val[52]);
            decimals = val[57];
            var decodedArea4 = double.Parse(buf) / Math.Pow(10, decimals);
            area = decodedArea4;

            buf = BytetostringS(val[63], val[62]);
            Angle = int.Parse(buf);

            switch (AreaUnit)
            {
                case 0:
                    break;
                case 1:
                    area = area * 10.7639;
                    break;
                default:
                    break;
            }

            vol = vel * decodedArea4 * 60;

            switch (AreaUnit)
            {
                case 0:
                    break;
                case 1:
                    vol = vol * 35.3147;
                    break;
                default:
                    break;
            }

            if (CountNumber >= TotalNumber)
            {
                return;
            }
            t = (CountNumber + 1).ToString();
            UpdateChart(vel, vol, temp, rh, t);

            UpdateGridView(vel, vol, temp, rh, "", area, Angle);
            CountNumber++;
            if (CountNumber < dataGridView.Rows.GetRowCount(DataGridViewElementStates.Displayed))
                System.Windows.Forms.Application.DoEvents();
        }


        /// <summary>
        /// Multiplies an m/s value by the factor of the chosen unit, in UnitVel order; an unknown
        /// unit byte is treated as m/s. 3.00 m/s with unit 2 gives 590.55 ft/min.
        /// </summary>
        double fanUnitsConver(double v, byte units)
        {
            double c=0;

            switch (units)
            {
                case 0: c= 1; break;
                case 1: c = 3.6; break;
                case 2: c = 196.85; break;
                case 3: c = 1.9438; break;
                case 4: c = 2.2369; break;
                default: units = 0; c = 1; break;
            }
            return v * c;

        }
        /// <summary>
        /// Converts CMM to the flow unit, then divides by 10 or 100 for multiplier 1 or 2; other
        /// multipliers divide by 1. 100 CMM with unit 1 and multiplier 1 gives 353.147.
        /// </summary>
        double liangUnitsConver(double v, byte units ,byte multiple)
        {
            double c = 0;
            double multipleV = 1;

            switch (multiple)
            {
                case 1: multipleV = 10.0; break;
                case 2: multipleV = 100.0; break;
                default: multipleV = 1.0; break;
            }

            switch (units)
            {
                case 0: c = 1; break;
                case 1: c = 35.3147; break;
                default: units = 0; c = 1; break;
            }
            return v * c / multipleV;

        }
        /// <summary>
        /// Converts Celsius to the chosen unit. Unit 1 applies 1.8 × v + 32, so 25 gives 77; unit 0
        /// or an unknown unit returns v.
        /// </summary>
        double wenUnitsConver(double v, byte units)
        {
          

            switch (units)
            {
                case 0: break;
                case 1: v = 1.8 * v + 32; break;
                default: units = 0; break;
            }
            return v;

        }
        /// <summary>
        /// Adds one point to each chart with the same X label, plotting flow instead of velocity
        /// when FlowMode is non-zero. When the series passes 20000 or 40000 points, the shared
        /// ZoomWidth is changed and both views are re-zoomed. The double-click, checkbox and
        /// grid-click handlers all use that width. Any chart exception is shown in a message box.
        /// </summary>
        private void UpdateChart(double Vel, double Flow, double T, double RH, string X)
        {
            try
            {
                if (chart1.Series[0].Points.Count >= 40000 && ZoomWidth != 100)
                {
                    ZoomWidth = 100;
                    chart1.ChartAreas[0].AxisX.ScaleView.Zoom(0, ZoomWidth);
                    chart3.ChartAreas[0].AxisX.ScaleView.Zoom(0, ZoomWidth);
                }
                else if (chart1.Series[0].Points.Count >= 20000 && ZoomWidth != 200)
                {
                    ZoomWidth = 200;
                    chart1.ChartAreas[0].AxisX.ScaleView.Zoom(0, ZoomWidth);
                    chart3.ChartAreas[0].AxisX.ScaleView.Zoom(0, ZoomWidth);
                }

                double VelorFlow;
                if (FlowMode == 0)
                {
                    VelorFlow = Vel;
                }
                else
                {
                    VelorFlow = Flow;
                }

                // X is a string, so the charts plot points in order and show the string as the
                // label. The click handlers take cursor position n as the point at index n − 1.
                chart1.Series[0].Points.AddXY(X, VelorFlow);
                chart3.Series[0].Points.AddXY(X, T);

                // Scrolling to the end keeps the newest point in view while rows arrive.
                chart1.ChartAreas[0].AxisX.ScaleView.Scroll(ScrollType.Last);
                chart3.ChartAreas[0].AxisX.ScaleView.Scroll(ScrollType.Last);
            }
            catch (Exception e)
            {
                System.Windows.Forms.MessageBox.Show(e.Message);
            }
        }
        /// <summary>
        /// Rebuilds chart1 from the grid whenever the unit label's text changes. Each row's
        /// velocity or flow cell is split into number and suffix, converted to m/s or CMM, then to
        /// the target unit. The target is Savei (set by a grid click) when the timer is off, and
        /// the live unit byte while it runs. "10.80km/h" with target 0 gives 3.00. The loop stops
        /// at the first row whose cell is empty, which includes the new-row line.
        /// </summary>
        private void labelUnit_TextChanged(object sender, EventArgs e)
        {
            //换单位的时候
            //  要转换整个Chart.Y
            try
            {
                chart1.Series[0].Points.Clear();
                string time;
                if (FlowMode == 0)
                {
                    foreach (DataGridViewRow dTr in dataGridView.Rows)
                    {
                        if (dTr.Cells[0].Value == null)
                        {
                            break;
                        }
                        // Stored-record rows have no Time cell, so the 1-based header number is
                        // the X label, as UpdateChart used.
                        if (dTr.Cells[4].Value == null)
                            time = dTr.HeaderCell.Value.ToString();
                        else
                            time = dTr.Cells[4].Value.ToString();
                        string t = dTr.Cells[0].Value.ToString();
                        for (int i = 0; i < UnitVel.Length; i++)
                        {
                            if (t.Contains(UnitVel[i]))
                            {
                                t = t.Replace(UnitVel[i], "");

                                double ValueCan = fanUnitsConverToMS(t, i);
                                if (!timerSend.Enabled)
                                    ValueCan = fanUnitsConver(ValueCan, Savei);
                                else
                                    ValueCan = fanUnitsConver(ValueCan, VelUnit);

                                chart1.Series[0].Points.AddXY(time, ValueCan);
                                break;
                            }
                        }
                    }
                }
                else
                {
                    foreach (DataGridViewRow dTr in dataGridView.Rows)
                    {
                        if (dTr.Cells[1].Value == null)
                        {
                            break;
                        }
                        if (dTr.Cells[4].Value == null)
                            time = dTr.HeaderCell.Value.ToString();
                        else
                            time = dTr.Cells[4].Value.ToString();
                        string t = dTr.Cells[1].Value.ToString();
                        for (int i = 0; i < UnitFlow.Length; i++)
                        {
                            if (t.Contains(UnitFlow[i]))
                            {
                                t = t.Replace(UnitFlow[i], "");

                                double ValueCan = liangUnitsConverToCMM(t, i);
                                if (!timerSend.Enabled)
                                    ValueCan = liangUnitsConver(ValueCan, Savei,0);
                                else
                                    ValueCan = liangUnitsConver(ValueCan, FlowUnit, 0);
                                chart1.Series[0].Points.AddXY(time, ValueCan);
                                break;
                            }
                        }
                    }
                }

            }
            catch (Exception E1)
            {
                MessageBox.Show(E1.Message);
            }
        }
        /// <summary>
        /// Rebuilds chart3 from the temperature column, going through ℃ to the unit in TempUnit.
        /// "77.0℉" gives 25.0 ℃, and then 77.0 again for unit 1.
        /// </summary>
        private void labelT_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Cleared first so the rebuilt series matches the grid row for row.
                chart3.Series[0].Points.Clear();
                foreach (DataGridViewRow dTr in dataGridView.Rows)
                {
                    if (dTr.Cells[2].Value == null)
                    {
                        break;
                    }
                    string time;
                    // Same X fallback as labelUnit_TextChanged: the header number when the Time
                    // cell is empty.
                    if (dTr.Cells[4].Value == null)
                        time = dTr.HeaderCell.Value.ToString();
                    else
                        time = dTr.Cells[4].Value.ToString();
                    string t = dTr.Cells[2].Value.ToString();
                    for (int i = 0; i < UnitTemp.Length; i++)
                    {
                        if (t.Contains(UnitTemp[i]))
                        {
                            t = t.Replace(UnitTemp[i], "");
                            double xx = wenUnitsConverToC(t, i);
                            xx = wenUnitsConver(xx, TempUnit);
                            chart3.Series[0].Points.AddXY(time, xx);
                            break;
                        }
                    }

                }
            }
            catch (Exception E1)
            {
                MessageBox.Show(E1.Message);
            }
        }
        #region chart
        /// <summary>
        /// Width of the visible X window in points. It is shared by both charts, the grid click and
        /// the zoom handlers, and UpdateChart changes it as the series grows.
        /// </summary>
        int ZoomWidth = 300;
        /// <summary>
        /// Replaces the designer's chart areas and series with new ones. All later code addresses
        /// ChartAreas[0] and Series[0], so the new names matter only to the legend. chart1's Y axis
        /// starts at 0, while chart3's minimum and maximum are NaN, leaving them automatic so
        /// negative temperatures fit. The click handlers are attached here, so this method must run
        /// only once.
        /// </summary>
        public void ChartInit()
        {
            chart1.ChartAreas.Clear();//第1个图表区
            ChartArea chartArea1 = new ChartArea("C1");
            chart1.ChartAreas.Add(chartArea1);
            chart1.Series.Clear();//清除数据
            Series series1 = new Series("Wind Velocity");

            chart1.Series.Add(series1);
            chart1.ChartAreas[0].AxisY.Minimum = 0;
            chart1.ChartAreas[0].AxisX.MajorGrid.LineColor = System.Drawing.Color.Silver;//x背景网格颜色
            chart1.ChartAreas[0].AxisY.MajorGrid.LineColor = System.Drawing.Color.Silver;//y背景网格颜色

            chart1.ChartAreas[0].BorderDashStyle = ChartDashStyle.Solid;

            chart1.ChartAreas[0].AxisX.LabelStyle.Angle = 20;

            chart1.ChartAreas[0].BackColor = Color.LightGray;//背景颜色
            chart1.ChartAreas[0].AxisX.Title = "Time";
            chart1.ChartAreas[0].AxisY.Title = "m/s";

            chart1.Titles.Clear();
            chart1.Series[0].ToolTip = "VEL：#VAL \r\nTime:#AXISLABEL";

            chart1.Series[0].Color = Color.Red;
            chart1.Series[0].ChartType = SeriesChartType.Line;
            chart1.Series[0].MarkerStyle = MarkerStyle.Circle;//标记点

            chart1.Series[0].MarkerSize = 2;//标记点大小
            chart1.Series[0].Points.Clear();



            chart3.ChartAreas.Clear();//第3个图表区
            ChartArea chartArea3 = new ChartArea("C3");
            chart3.ChartAreas.Add(chartArea3);
                            chart3.Series.Clear();//清除数据
            Series series3 = new Series("Temperature");
            chart3.Series.Add(series3);
            chart3.ChartAreas[0].AxisY.Maximum = Double.NaN;
            chart3.ChartAreas[0].AxisY.Minimum = Double.NaN;
            chart3.ChartAreas[0].AxisX.MajorGrid.LineColor = System.Drawing.Color.Silver;//x背景网格颜色
            chart3.ChartAreas[0].AxisY.MajorGrid.LineColor = System.Drawing.Color.Silver;//y背景网格颜色

            chart3.ChartAreas[0].BorderDashStyle = ChartDashStyle.Solid;

            chart3.ChartAreas[0].AxisX.LabelStyle.Angle = 20;

            chart3.ChartAreas[0].AxisX.Title = "Time";
            chart3.ChartAreas[0].AxisY.Title = "℃";

            chart3.Titles.Clear();
            chart3.Series[0].ToolTip = "Tem: #VAL \r\nTime:#AXISLABEL";

            chart3.Series[0].Color = Color.Red;
            chart3.Series[0].ChartType = SeriesChartType.Line;
            chart3.Series[0].MarkerStyle = MarkerStyle.Circle;//标记点

            chart3.Series[0].MarkerSize = 2;//标记点大小
            chart3.ChartAreas[0].BackColor = Color.LightGray; 

            // The X view starts by showing points 0 to ZoomWidth. A user selection with the cursor
            // zooms further, because Zoomable and IsUserSelectionEnabled are both on.
            chart1.ChartAreas[0].AxisX.ScaleView.Zoom(0, ZoomWidth);

            chart1.ChartAreas[0].CursorX.IsUserEnabled = true;//启用跟踪线
            chart1.ChartAreas[0].CursorX.SelectionColor = System.Drawing.Color.LightBlue;//跟踪线选中部分颜色
            chart1.ChartAreas[0].CursorX.IsUserSelectionEnabled = true;
            chart1.ChartAreas[0].CursorX.AutoScroll = true;   //是否自动滚动 
            // The cursor starts at position 150, the middle of the default 300-point window.
            chart1.ChartAreas[0].CursorX.Position = 150;// 跟踪线位置
            chart1.ChartAreas[0].CursorX.LineColor = System.Drawing.Color.HotPink;//跟踪线颜色

            chart1.ChartAreas[0].AxisX.ScaleView.Zoomable = true;//启用变焦   放大
            chart1.ChartAreas[0].AxisX.ScaleView.Position = 0;// 初始横坐标位置
            chart1.ChartAreas[0].AxisX.ScrollBar.IsPositionedInside = false;//滚动条是否在图表内;设为不在会压缩图表的可见范围。
            chart1.ChartAreas[0].AxisX.ScrollBar.Size = 13;// 滚动条大小
            chart1.ChartAreas[0].AxisX.ScrollBar.BackColor = System.Drawing.Color.White;// 滚动条背景色
            chart1.ChartAreas[0].AxisX.ScrollBar.ButtonColor = System.Drawing.Color.LightGray;//按钮颜色。
            chart1.ChartAreas[0].AxisX.ScrollBar.ButtonStyle = ScrollBarButtonStyles.SmallScroll;//两个按钮的类型。
            chart1.ChartAreas[0].AxisX.ArrowStyle = AxisArrowStyle.Triangle;
            chart1.ChartAreas[0].AxisY.ArrowStyle = AxisArrowStyle.Triangle;

            chart1.MouseClick += new MouseEventHandler(chart1_MouseClick);


            chart3.ChartAreas[0].AxisX.ScaleView.Zoom(0, ZoomWidth);

            chart3.ChartAreas[0].CursorX.IsUserEnabled = true;//启用跟踪线
            chart3.ChartAreas[0].CursorX.SelectionColor = System.Drawing.Color.LightGray;//跟踪线选中部分颜色
            chart3.ChartAreas[0].CursorX.IsUserSelectionEnabled = true;
            chart3.ChartAreas[0].CursorX.AutoScroll = true;   //是否自动滚动 

            chart3.ChartAreas[0].CursorX.Position = 150;// 跟踪线位置
            chart3.ChartAreas[0].CursorX.LineColor = System.Drawing.Color.HotPink;//跟踪线颜色

            chart3.ChartAreas[0].AxisX.ScaleView.Zoomable = true;//启用变焦   放大
            chart3.ChartAreas[0].AxisX.ScaleView.Position = 0;// 初始横坐标位置
            chart3.ChartAreas[0].AxisX.ScrollBar.IsPositionedInside = false;//滚动条是否在图表内;设为不在会压缩图表的可见范围。
            chart3.ChartAreas[0].AxisX.ScrollBar.Size = 13;// 滚动条大小
            chart3.ChartAreas[0].AxisX.ScrollBar.BackColor = System.Drawing.Color.White;// 滚动条背景色
            chart3.ChartAreas[0].AxisX.ScrollBar.ButtonColor = System.Drawing.Color.LightGray;//按钮颜色。
            chart3.ChartAreas[0].AxisX.ScrollBar.ButtonStyle = ScrollBarButtonStyles.SmallScroll;//两个按钮的类型。

            chart3.ChartAreas[0].AxisX.ArrowStyle = AxisArrowStyle.Triangle;
            chart3.ChartAreas[0].AxisY.ArrowStyle = AxisArrowStyle.Triangle;
            chart3.MouseClick += new MouseEventHandler(chart3_MouseClick);


            chart3.Series[0].Points.Clear(); //清除数据  
        }

        /// <summary>
        /// Shows the temperature under the cursor for one second. Positions below 1 or past the
        /// last point return at once. Otherwise the position is truncated, so 12.7 gives point 12,
        /// read at index 11. Exceptions are ignored.
        /// </summary>
        private void chart3_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                if(chart3.ChartAreas[0].CursorX.Position < 1
                    || chart3.ChartAreas[0].CursorX.Position> chart3.Series[0].Points.Count)
                {
                    return;
                }
                int index = (int)chart3.ChartAreas[0].CursorX.Position ;
                toolTip2.Hide(chart3);
                toolTip2.ToolTipIcon = ToolTipIcon.Info;
                if (index <= this.chart3.Series[0].Points.Count)
                {
                    
                    string IndexStr = index.ToString();
                    string ValueStr = string.Format("{0:F2}", chart3.Series[0].Points[index - 1].YValues[0]);
                    if (Properties.Settings.Default.DefaultLanguage == "en-US")
                        toolTip2.Show("Tem: " + ValueStr + "\r\nIndex: " + IndexStr, chart3, 1000);
                    else if (Properties.Settings.Default.DefaultLanguage == "zh-CN")
                        toolTip2.Show("温度: " + ValueStr + "\r\n序号: " + IndexStr, chart3, 1000);
                    else if (Properties.Settings.Default.DefaultLanguage == "zh-HK")
                        toolTip2.Show("溫度: " + ValueStr + "\r\n序號: " + IndexStr, chart3, 1000);

                }
            }
            catch (Exception )
            {

            }
        }

        //单击时
        private void chart1_MouseClick(object sender, MouseEventArgs e)
        {

            // Same lookup for chart1: the Y value and 1-based index of the point under the cursor.
            try
            {
                if (chart1.ChartAreas[0].CursorX.Position < 1
                    || chart1.ChartAreas[0].CursorX.Position > chart1.Series[0].Points.Count)
                {
                    return;
                }
                int index = (int)chart1.ChartAreas[0].CursorX.Position;
                toolTip1.Hide(chart1);
                toolTip1.ToolTipIcon = ToolTipIcon.Info;
                if (index <= this.chart1.Series[0].Points.Count)
                {
                    string IndexStr = index.ToString();
                    string ValueStr = string.Format("{0:F2}", chart1.Series[0].Points[index - 1].YValues[0]);
                    if (Properties.Settings.Default.DefaultLanguage == "en-US")
                        toolTip1.Show("Y: " + ValueStr + "\r\nIndex: " + IndexStr, chart1, 1000);
                    else if (Properties.Settings.Default.DefaultLanguage == "zh-CN")
                        toolTip1.Show("Y: " + ValueStr + "\r\n序号: " + IndexStr, chart1, 1000);
                    else if (Properties.Settings.Default.DefaultLanguage == "zh-HK")
                        toolTip1.Show("Y: " + ValueStr + "\r\n序號: " + IndexStr, chart1, 1000);
                }
            }
            catch (Exception )
            {

            }
        }
        /// <summary>
        /// With the "all" checkbox ticked, the view spans the whole series. Otherwise the cursor
        /// selection becomes the ZoomWidth points ending at the cursor: cursor 500 with width 300
        /// selects 200 to 500, and cursor 120 selects 0 to 300. The chart is disabled during the
        /// work and re-enabled in finally.
        /// </summary>
        private void chart3_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            try
            {
                this.UseWaitCursor = true;
                chart3.Enabled = false;
                System.Windows.Forms.Application.DoEvents();

                if (checkBoxZoom3.Checked)
                {
                    chart3.ChartAreas[0].AxisX.ScaleView.Zoom(0, chart3.Series[0].Points.Count);
                }
                else
                {

                    if (chart3.ChartAreas[0].CursorX.Position - ZoomWidth > 0)
                    {
                        chart3.ChartAreas[0].CursorX.SelectionStart = chart3.ChartAreas[0].CursorX.Position - ZoomWidth;
                        chart3.ChartAreas[0].CursorX.SelectionEnd = chart3.ChartAreas[0].CursorX.Position;
                    }
                    else
                    {
                        chart3.ChartAreas[0].CursorX.SelectionStart = 0;
                        chart3.ChartAreas[0].CursorX.SelectionEnd = ZoomWidth;
                    }
                }

                this.Refresh();
            }
            finally
            {
                chart3.Enabled = true;
                this.UseWaitCursor = false;
            }

        }

        /// <summary>
        /// Same as chart3_MouseDoubleClick, for chart1 with checkBoxZoom1.
        /// </summary>
        private void chart1_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            try
            {
                this.UseWaitCursor = true;
                chart1.Enabled = false;
                System.Windows.Forms.Application.DoEvents();


                if (checkBoxZoom1.Checked)
                {
                    chart1.ChartAreas[0].AxisX.ScaleView.Zoom(0, chart1.Series[0].Points.Count);
                }
                else
                {
                    if (chart1.ChartAreas[0].CursorX.Position - ZoomWidth > 0)
                    {
                        chart1.ChartAreas[0].CursorX.SelectionStart = chart1.ChartAreas[0].CursorX.Position - ZoomWidth;
                        chart1.ChartAreas[0].CursorX.SelectionEnd = chart1.ChartAreas[0].CursorX.Position;
                    }
                    else
                    {
                        chart1.ChartAreas[0].CursorX.SelectionStart = 0;
                        chart1.ChartAreas[0].CursorX.SelectionEnd = ZoomWidth;
                    }

                }
                this.Refresh();
            }
            finally
            {
                chart1.Enabled = true;
                this.UseWaitCursor = false;
            }
        }

        /// <summary>
        /// Ticked shows every point. Unticked goes back to a ZoomWidth window and selects the
        /// ZoomWidth points from the cursor on. The box is disabled while the chart redraws and
        /// re-enabled only when the timer is off, since toolStripButtonRT_Click keeps it off during
        /// measuring.
        /// </summary>
        private void checkBoxZoom1_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                this.labelLoad1.Show();
                checkBoxZoom1.Enabled=false;
                this.UseWaitCursor = true;
                System.Windows.Forms.Application.DoEvents();
                if (checkBoxZoom1.Checked)
                {
                    chart1.ChartAreas[0].AxisX.ScaleView.Zoom(0, chart1.Series[0].Points.Count);
                }
                else
                {
                    chart1.ChartAreas[0].AxisX.ScaleView.Zoom(0, ZoomWidth);
                    chart1.ChartAreas[0].CursorX.SelectionStart = chart1.ChartAreas[0].CursorX.Position;
                    chart1.ChartAreas[0].CursorX.SelectionEnd = chart1.ChartAreas[0].CursorX.Position + ZoomWidth;
                }
                this.Refresh();

            }
            finally
            {
                if (!timerSend.Enabled)
                    checkBoxZoom1.Enabled = true;
                this.labelLoad1.Hide();
                this.UseWaitCursor = false;
            }
        }

        /// <summary>
        /// Same as checkBoxZoom1_CheckedChanged, for chart3; the full-span zoom uses chart1's point
        /// count as its end.
        /// </summary>
        private void checkBoxZoom3_CheckedChanged(object sender, EventArgs e)
        {
            try
            {

                this.labelLoad3.Show();
                checkBoxZoom3.Enabled=false;
                this.UseWaitCursor = true;
                System.Windows.Forms.Application.DoEvents();
                if (checkBoxZoom3.Checked)
                {
                    chart3.ChartAreas[0].AxisX.ScaleView.Zoom(0, chart1.Series[0].Points.Count);
                }
                else
                {
                    chart3.ChartAreas[0].AxisX.ScaleView.Zoom(0, ZoomWidth);
                    chart3.ChartAreas[0].CursorX.SelectionStart = chart3.ChartAreas[0].CursorX.Position;
                    chart3.ChartAreas[0].CursorX.SelectionEnd = chart3.ChartAreas[0].CursorX.Position + ZoomWidth;


                }
                this.Refresh();
            }
            finally
            {
                if (!timerSend.Enabled)
                    checkBoxZoom3.Enabled = true;

                this.labelLoad3.Hide();
                this.UseWaitCursor = false;
            }

        }

        #endregion

        #region DataGridView


        /// <summary>
        /// Builds six text columns in a fixed order: 0 velocity, 1 flow, 2 temperature, 3 area, 4
        /// time, 5 date. Every handler that reads cells uses these indexes, and ImportFunc fills
        /// rows by position, so the order must not change. The handlers attached here must not be
        /// attached a second time.
        /// </summary>
        private void GridViewInit()
        {
            // Provisional width; setControlLocation later sizes the grid to its tab page.
            dataGridView.Width = this.Width - chart1.Width - 200;

            dataGridView.Columns.Clear();
            dataGridView.RowHeadersWidth = 80;

            dataGridView.AutoResizeColumns(DataGridViewAutoSizeColumnsMode.AllCells);
            dataGridView.ColumnHeadersDefaultCellStyle.Alignment=System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridView.RowHeadersDefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridView.RowsDefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridView.Columns.Insert(0, new DataGridViewTextBoxColumn());
            dataGridView.Columns[0].DataPropertyName = "Wind Velocity";
            dataGridView.Columns[0].Name = "Wind Velocity";
            dataGridView.Columns[0].Selected = false;

            dataGridView.Columns.Insert(1, new DataGridViewTextBoxColumn());
            dataGridView.Columns[1].DataPropertyName = "Wind Flow";
            dataGridView.Columns[1].Name = "Wind Flow";
            dataGridView.Columns[1].Selected = false;

            dataGridView.Columns.Insert(2, new DataGridViewTextBoxColumn());
            dataGridView.Columns[2].DataPropertyName = "Temperature";
            dataGridView.Columns[2].Name = "Temperature";
            dataGridView.Columns[2].Selected = false;

            dataGridView.Columns.Insert(3, new DataGridViewTextBoxColumn());
            dataGridView.Columns[3].DataPropertyName = "Area";
            dataGridView.Columns[3].Name = "Area";
            dataGridView.Columns[3].Selected = false;

            dataGridView.Columns.Insert(4, new DataGridViewTextBoxColumn());
            dataGridView.Columns[4].DataPropertyName = "Time";
            dataGridView.Columns[4].Name = "Time";
            dataGridView.Columns[4].Selected = false;

            dataGridView.Columns.Insert(5, new DataGridViewTextBoxColumn());
            dataGridView.Columns[5].DataPropertyName = "Date";
            dataGridView.Columns[5].Name = "Date";
            dataGridView.Columns[5].Selected = false;
            // Set once the columns are in: Mono's grid throws when a column is inserted while it
            // auto-sizes the new-row line.
            dataGridView.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.DisplayedCells;





            // A click moves the charts' cursors to the row, RowsAdded marks the file unsaved, and
            // a right mouse-up opens the delete menu.
            dataGridView.CellMouseClick += new DataGridViewCellMouseEventHandler(dataGridView_CellMouseClick);
            dataGridView.RowsAdded += new DataGridViewRowsAddedEventHandler(dataGridView_RowsAdded);
            dataGridView.CellMouseUp += new DataGridViewCellMouseEventHandler(dataGridView_CellMouseUp);
        }

        /// <summary>
        /// A right-button release on a data row selects it and makes its first cell current. The
        /// delete item then acts on the row under the mouse, not on the previously current one.
        /// </summary>
        private void dataGridView_CellMouseUp(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right && e.RowIndex >= 0)
            {
                dataGridView.Rows[e.RowIndex].Selected = true;
                dataGridView.CurrentCell = dataGridView.Rows[e.RowIndex].Cells[0];
                dataGridView.ContextMenuStrip = dataContextMenuStrip;
                dataContextMenuStrip.Show(Control.MousePosition);
            }
        }
        
        /// <summary>
        /// Any item of the menu deletes the current row. The new-row line is skipped because it
        /// cannot be removed. Removing the row raises RowsRemoved, which takes the matching chart
        /// points out.
        /// </summary>
        private void dataContextMenuStrip_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            if (dataGridView.CurrentCell != null && !dataGridView.Rows[dataGridView.CurrentCell.RowIndex].IsNewRow)
            {
                dataGridView.Rows.RemoveAt(dataGridView.CurrentCell.RowIndex);
            }

        }
        /// <summary>
        /// Marks the tab title with "*" after the stored base name. While SaveFiles is null, which
        /// ImportFunc arranges during loading and Clear leaves behind, the title is not touched.
        /// </summary>
        private void dataGridView_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            try
            {
                if (SaveFiles != null)
                {
                    tabControl1.TabPages[0].Text = SaveFiles+"*";
                }
                else if (SaveFiles == "*.*")
                    tabControl1.TabPages[0].Text = SaveFiles;
            }
            catch (Exception )
            {
                
            }
            
            
        }
        /// <summary>
        /// Keeps the charts in step when a row is deleted, since row i and point i were added
        /// together. Indexes past the end of the series leave the charts unchanged.
        /// </summary>
        private void dataGridView_RowsRemoved(object sender, DataGridViewRowsRemovedEventArgs e)
        {
            if (e.RowIndex >= 0 && e.RowIndex < chart1.Series[0].Points.Count)
            {
                chart1.Series[0].Points.RemoveAt(e.RowIndex);
                chart3.Series[0].Points.RemoveAt(e.RowIndex);
            }
            // Same title marking as dataGridView_RowsAdded. One point is removed per event,
            // whatever e.RowCount says.
            if (SaveFiles != null)
            {
                tabControl1.TabPages[0].Text = SaveFiles + "*";
            }
            else if (SaveFiles == "*.*")
                tabControl1.TabPages[0].Text = SaveFiles;
        }


        /// <summary>
        /// Clicks on the header row or the new-row line are ignored. With the timer off, the
        /// clicked cell's unit suffix becomes the display unit: Savei stores its index, and setting
        /// labelUnit.Text triggers labelUnit_TextChanged, which redraws chart1 in that unit. Both
        /// charts' cursors then move to the row's header number, and each view steps by ZoomWidth
        /// until the cursor lies inside it.
        /// </summary>
        private void dataGridView_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                if (e.RowIndex < 0 || e.RowIndex >= dataGridView.RowCount - 1)
                    return;




                if (!timerSend.Enabled)
                {
                    chart1.ChartAreas[0].AxisX.ScaleView.Zoom(0, ZoomWidth);
                    chart3.ChartAreas[0].AxisX.ScaleView.Zoom(0, ZoomWidth);

                    if (FlowMode == 0)
                    {
                        string t = dataGridView.Rows[e.RowIndex].Cells[0].Value.ToString();
                        for (int i = 0; i < UnitVel.Length; i++)
                        {
                            if (t.Contains(UnitVel[i]))
                            {
                                chart1.ChartAreas[0].AxisY.Title = UnitVel[i];

                                Savei =(byte)i;
                                labelUnit.Text = UnitVel[i];
                                break;
                            }
                        }
                    }
                    else
                    {
                        string t = dataGridView.Rows[e.RowIndex].Cells[1].Value.ToString();
                        for (int i = 0; i < UnitFlow.Length; i++)
                        {
                            if (t.Contains(UnitFlow[i]))
                            {
                                chart1.ChartAreas[0].AxisY.Title = UnitFlow[i];
                                Savei = (byte)i;
                                labelUnit.Text = UnitFlow[i];
                                break;
                            }
                        }
                    }

                }
                // The header number is 1-based and equals the point's X position, since row i and
                // point i were added together.
                chart1.ChartAreas[0].CursorX.Position = double.Parse(dataGridView.Rows[e.RowIndex].HeaderCell.Value.ToString());
                double n = chart1.ChartAreas[0].AxisX.ScaleView.Position;
                int curserPosition = (int)chart1.ChartAreas[0].CursorX.Position;

                // With the view starting at 0, width 300 and cursor 750, n steps to 300, 600 and
                // 900, so the view starts at 600 and shows 600 to 900. Going back, a view at 900
                // with cursor 250 steps to 600, 300 and 0, and starts at 0.
                if (n + ZoomWidth < curserPosition)
                {
                    do
                    {
                        n += ZoomWidth;
                    } while (n < curserPosition);
                    chart1.ChartAreas[0].AxisX.ScaleView.Position = n - ZoomWidth;
                }
                else if (n > curserPosition)
                {
                    do
                    {
                        n -= ZoomWidth;
                    } while (n > curserPosition);
                    chart1.ChartAreas[0].AxisX.ScaleView.Position = n;
                }

                toolTip1.Hide(chart1);
                toolTip1.ToolTipIcon = ToolTipIcon.Info;
                // The same tooltip as a chart click, for the point this row stands for.
                if (curserPosition <= this.chart1.Series[0].Points.Count)
                {
                    string IndexStr = curserPosition.ToString();
                    string ValueStr = string.Format("{0:F2}", chart1.Series[0].Points[curserPosition - 1].YValues[0]);
                    if (Properties.Settings.Default.DefaultLanguage == "en-US")
                        toolTip1.Show("Y: " + ValueStr + "\r\nIndex: " + IndexStr, chart1, 1000);
                    else if (Properties.Settings.Default.DefaultLanguage == "zh-CN")
                        toolTip1.Show("Y: " + ValueStr + "\r\n序号: " + IndexStr, chart1, 1000);
                    else if (Properties.Settings.Default.DefaultLanguage == "zh-HK")
                        toolTip1.Show("Y: " + ValueStr + "\r\n序號: " + IndexStr, chart1, 1000);
                }
                // chart3 gets the same cursor and the same stepping, reusing chart1's cursor
                // position.
                chart3.ChartAreas[0].CursorX.Position = double.Parse(dataGridView.Rows[e.RowIndex].HeaderCell.Value.ToString());
                double m = chart3.ChartAreas[0].AxisX.ScaleView.Position;

                if (m + ZoomWidth < curserPosition)
                {
                    do
                    {
                        m += ZoomWidth;
                    } while (m < curserPosition);
                    chart3.ChartAreas[0].AxisX.ScaleView.Position = m - ZoomWidth;
                }
                else if (m > curserPosition)
                {
                    do
                    {
                        m -= ZoomWidth;
                    } while (m > curserPosition);
                    chart3.ChartAreas[0].AxisX.ScaleView.Position = m;
                }

                toolTip2.Hide(chart3);
                toolTip2.ToolTipIcon = ToolTipIcon.Info;
                if (curserPosition <= this.chart3.Series[0].Points.Count)
                {
                    string IndexStr = curserPosition.ToString();
                    string ValueStr = string.Format("{0:F2}", chart3.Series[0].Points[curserPosition - 1].YValues[0]);
                    if (Properties.Settings.Default.DefaultLanguage == "en-US")
                        toolTip2.Show("Tem: " + ValueStr + "\r\nIndex: " + IndexStr, chart3, 1000);
                    else if (Properties.Settings.Default.DefaultLanguage == "zh-CN")
                        toolTip2.Show("温度: " + ValueStr + "\r\n序号: " + IndexStr, chart3, 1000);
                    else if (Properties.Settings.Default.DefaultLanguage == "zh-HK")
                        toolTip2.Show("溫度: " + ValueStr + "\r\n序號: " + IndexStr, chart3, 1000);
                }
            }
            catch (Exception e2)
            {
                MessageBox.Show(e2.Message);
            }
        }

        /// <summary>
        /// Adds one row with a 1-based header number; Rows.Add raises RowsAdded, which marks the
        /// file unsaved. Cell texts take their suffix from the shared unit fields, so callers set
        /// VelUnit, FlowUnit, TempUnit and AreaUnit first. Time and date cells are written only in
        /// live mode, and the grid scrolls to the new row.
        /// </summary>
        private void UpdateGridView(double Velocity, double Flow, double T, double RH, string X, double Area, double Angle)
        {
            int rowIndex = dataGridView.Rows.Add();
            this.RowsIndex++;
            dataGridView.Rows[rowIndex].HeaderCell.Value = (rowIndex + 1).ToString();
            dataGridView.Rows[rowIndex].Cells[0].Value = Velocity.ToString("F2") + UnitVel[VelUnit];
            dataGridView.Rows[rowIndex].Cells[1].Value = Flow.ToString("F2") + UnitFlow[FlowUnit];
            dataGridView.Rows[rowIndex].Cells[2].Value = T.ToString("F1") + UnitTemp[TempUnit];
            dataGridView.Rows[rowIndex].Cells[3].Value = Area.ToString() + UnitArea[AreaUnit];
            if (RecodeFlag)
            {
                dataGridView.Rows[rowIndex].Cells[4].Value = X;
                // The date is in month-day-year order with dashes, taken from the PC clock at the
                // moment the row is added.
                dataGridView.Rows[rowIndex].Cells[5].Value = DateTime.Now.ToString("MM-dd-yyyy");
            }
            dataGridView.FirstDisplayedScrollingRowIndex = rowIndex;
        }


        #endregion
        int RowsIndex = 0;
        /// <summary>
        /// Asks only when the tab title ends in "*" after the saved base name and the grid has
        /// rows. OK tears down the port and timer and ends the process with Environment.Exit, which
        /// does not return. Cancel keeps the form open.
        /// </summary>
        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {

            if (tabControl1.TabPages[0].Text == SaveFiles+"*" && dataGridView.Rows.Count>0)
            {
                string r = "";
                string t = "";
                if (Properties.Settings.Default.DefaultLanguage == "en-US")
                {
                    r = "Files have not been saved, really shut down?";
                    t = "Tip";
                }
                else if (Properties.Settings.Default.DefaultLanguage == "zh-CN")
                {
                    r = "文件尚未保存，是否关闭？";
                    t = "提示";
                }
                else if (Properties.Settings.Default.DefaultLanguage == "zh-HK")
                {
                    r = "文件尚未保存，是否關閉？";
                    t = "提示";
                }
                if (System.Windows.Forms.MessageBox.Show(r, t, MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)

                {
                    e.Cancel = false;
                    this.usb.Dispose();
                    this.timerSend.Enabled = false;
                    this.timerSend.Dispose();
                    this.Dispose();
                    Application.Exit();
                    Environment.Exit(System.Environment.ExitCode);//强制关闭所有线程
                    
                }

                else

                {
                    e.Cancel = true;
                }
          


            }

        }

        /// <summary>
        /// Starts live measuring when a device is open. RecodeFlag set to true makes new rows carry
        /// time and date, and the timer begins sending requests. While it runs, the file, config
        /// and interval actions are disabled, and pictureBoxStop_Click re-enables them. Unticking
        /// the zoom boxes runs their handlers, which put both charts back to the ZoomWidth window.
        /// </summary>
        private void toolStripButtonRT_Click(object sender, EventArgs e)
        {
            try
            {
                if (OpenEn == true)
                {
                    RecodeFlag = true;
                    if (!timerSend.Enabled)
                    {
                        timerSend.Enabled = true;
                        timerSend.Start();
                        btStartTimer.BackgroundImage = Resources.start_gray;
                        btStartTimer.BackgroundImageLayout = ImageLayout.Zoom;
                        btStartTimer.Enabled = false;

                        btStop.BackgroundImage = Resources.stop;
                        btStop.BackgroundImageLayout = ImageLayout.Zoom;
                        btStop.Enabled = true;
                        btQuit.BackgroundImage = Resources.quit;
                        btQuit.BackgroundImageLayout = ImageLayout.Zoom;
                        btQuit.Enabled = true;

                        btConfig.BackgroundImage = Resources.config_gary;
                        btConfig.BackgroundImageLayout = ImageLayout.Zoom;
                        btConfig.Enabled = false;
                        btExport.BackgroundImage = Resources.export_gray;
                        btExport.BackgroundImageLayout = ImageLayout.Zoom;
                        btExport.Enabled = false;
                        btImport.BackgroundImage = Resources.import_gray;
                        btImport.BackgroundImageLayout = ImageLayout.Zoom;
                        btImport.Enabled = false;
                        btOpen.BackgroundImage = Resources.open_gray;
                        btOpen.BackgroundImageLayout = ImageLayout.Zoom;
                        btOpen.Enabled = false;
                        btSave.BackgroundImage = Resources.save_gray;
                        btSave.BackgroundImageLayout = ImageLayout.Zoom;
                        btSave.Enabled = false;

                        importToolStripMenuItem.Enabled = false;
                        exportToolStripMenuItem.Enabled = false;
                        startPageToolStripMenuItem.Enabled = false;
                        toolStripMenuItem2.Enabled = false;
                        settingtToolStripMenuItem.Enabled = false;

                        saveasToolStripMenuItem.Enabled = false;
                        AneToolStripMenuItem.Enabled = false;
                        xlsToolStripMenuItem.Enabled = false;
                        openToolStripMenuItem.Enabled = false;
                    }
                    if (checkBoxZoom1.Checked)  //开始计时时对计时期间的Chart进行自适应缩放
                        checkBoxZoom1.Checked = false;
                    if (checkBoxZoom3.Checked)
                        checkBoxZoom3.Checked = false;
                    checkBoxZoom1.Enabled = false;
                    checkBoxZoom3.Enabled = false;
                }
            }
            catch (Exception E1)
            {
                MessageBox.Show(E1.Message);
            }
        }

        /// <summary>
        /// Each tick asks for one live reading with 'R','0' in bytes 1 and 2. The reply comes back
        /// through usb_OnDataRecieved to ValueUpdate. A failed send shows its message on that tick.
        /// </summary>
        private void timerSend_Tick(object sender, EventArgs e)
        {
            try
            {

                Byte[] outBuffer = new Byte[65];
                outBuffer[1] = (byte)'R';
                outBuffer[2] = (byte)'0';
                usb.SpecifiedDevice.SendData(outBuffer);

            }
            catch (Exception e1)
            {
                MessageBox.Show(e1.Message);

            }
        }

        /// <summary>
        /// Stops and disposes the timer, then turns back on the controls that
        /// toolStripButtonRT_Click disabled.
        /// </summary>
        private void pictureBoxStop_Click(object sender, EventArgs e)
        {

            timerSend.Stop();
            timerSend.Enabled = false;
            timerSend.Dispose();
            btStop.BackgroundImage = Resources.stop_gray;
            btStop.BackgroundImageLayout = ImageLayout.Zoom;
            btStop.Enabled = false;
            btStartTimer.BackgroundImage = Resources.start;
            btStartTimer.BackgroundImageLayout = ImageLayout.Zoom;
            btStartTimer.Enabled = true;

            btConfig.BackgroundImage = Resources.config;
            btConfig.BackgroundImageLayout = ImageLayout.Zoom;
            btConfig.Enabled = true;
            btImport.BackgroundImage = Resources.import;
            btImport.BackgroundImageLayout = ImageLayout.Zoom;
            btImport.Enabled = true;
            btOpen.BackgroundImage = Resources.open;
            btOpen.BackgroundImageLayout = ImageLayout.Zoom;
            btOpen.Enabled = true;
            btSave.BackgroundImage = Resources.save;
            btSave.BackgroundImageLayout = ImageLayout.Zoom;
            btSave.Enabled = true;
            btExport.BackgroundImage = Resources.export;
            btExport.BackgroundImageLayout = ImageLayout.Zoom;
            btExport.Enabled = true;
            toolStripMenuItem2.Enabled = true;
            settingtToolStripMenuItem.Enabled = true;
            checkBoxZoom1.Enabled = true;
            checkBoxZoom3.Enabled = true;

            saveasToolStripMenuItem.Enabled = true;
            AneToolStripMenuItem.Enabled = true;
            xlsToolStripMenuItem.Enabled = true;
            openToolStripMenuItem.Enabled = true;
            exportToolStripMenuItem.Enabled = true;
            importToolStripMenuItem.Enabled = true;
            startPageToolStripMenuItem.Enabled = true;
        }

        private void pictureBoxQuit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Builds the company information dialog the first time, fills it from the stored strings
        /// and shows it modally. ImformationForm_FormClosing copies the boxes back, so closing the
        /// dialog in any way saves what is in them. On later calls only the labels are
        /// re-localized, and the text boxes keep what they held.
        /// </summary>
        private void pictureBoxConfig_Click(object sender, EventArgs e)
        {
            if (ImformationForm == null || ImformationForm.IsDisposed)
            {
                ImformationForm = new IMForm();
                if (Properties.Settings.Default.DefaultLanguage == "en-US")
                {
                    ImformationForm.Text = "Company's Imformation";
                    ImformationForm.labelCompany.Text = "Company's Name:";
                    ImformationForm.labelAuthor.Text = "Author:";
                    ImformationForm.labelFileComments.Text = "File Comments:";
                    ImformationForm.buttonClear.Text = "Clear";
                    ImformationForm.buttonConfirm.Text = "Confirm";
                }
                else if (Properties.Settings.Default.DefaultLanguage == "zh-CN")
                {
                    ImformationForm.Text = "公司信息";
                    ImformationForm.labelCompany.Text = "      公司名称：";
                    ImformationForm.labelAuthor.Text = "  作者：";
                    ImformationForm.labelFileComments.Text = "         备注：";
                    ImformationForm.buttonClear.Text = "清除";
                    ImformationForm.buttonConfirm.Text = "确认";
                }
                else if (Properties.Settings.Default.DefaultLanguage == "zh-HK")
                {
                    ImformationForm.Text = "公司信息";
                    ImformationForm.labelCompany.Text = "      公司名稱：";
                    ImformationForm.labelAuthor.Text = "  作者：";
                    ImformationForm.labelFileComments.Text = "         備註：";
                    ImformationForm.buttonClear.Text = "清除";
                    ImformationForm.buttonConfirm.Text = "確認";
                }
                ImformationForm.StartPosition = FormStartPosition.CenterScreen;
                ImformationForm.MaximizeBox = false;
                ImformationForm.MinimizeBox = false;
                ImformationForm.ShowIcon = false;


                ImformationForm.textCompany.Text = bCompanyName;
                ImformationForm.textAuthor.Text = bAuthor;
                ImformationForm.textFileComments.Text = bFileComments;       
                ImformationForm.FormClosing += new FormClosingEventHandler(ImformationForm_FormClosing);
                ImformationForm.ShowDialog();
            }
            else
            {
                ImformationForm.Activate();
                if (Properties.Settings.Default.DefaultLanguage == "en-US")
                {
                    ImformationForm.Text = "Company's Imformation";
                    ImformationForm.labelCompany.Text = "Company's Name:";
                    ImformationForm.labelAuthor.Text = "Author:";
                    ImformationForm.labelFileComments.Text = "File Comments:";
                    ImformationForm.buttonClear.Text = "Clear";
                    ImformationForm.buttonConfirm.Text = "Confirm";

                }
                else if (Properties.Settings.Default.DefaultLanguage == "zh-CN")
                {
                    ImformationForm.Text = "公司信息";

                    ImformationForm.labelCompany.Text = "      公司名称：";
                    ImformationForm.labelAuthor.Text = "  作者：";
                    ImformationForm.labelFileComments.Text = "         备注：";
                    ImformationForm.buttonClear.Text = "清除";
                    ImformationForm.buttonConfirm.Text = "确认";

                }
                else if (Properties.Settings.Default.DefaultLanguage == "zh-HK")
                {
                    ImformationForm.Text = "公司信息";
                    ImformationForm.labelCompany.Text = "      公司名稱：";
                    ImformationForm.labelAuthor.Text = "  作者：";
                    ImformationForm.labelFileComments.Text = "         備註：";
                    ImformationForm.buttonClear.Text = "清除";
                    ImformationForm.buttonConfirm.Text = "確認";

                }
                ImformationForm.ShowDialog();
            }
        }
        /// <summary>
        /// Runs on every close of the dialog. The copied strings are what ExportFunc and
        /// btSave_Click hand to ExcelClass.
        /// </summary>
        private void ImformationForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            bFileComments = ImformationForm.textFileComments.Text;


            bAuthor = ImformationForm.textAuthor.Text;
            bCompanyName = ImformationForm.textCompany.Text;
        }

        /// <summary>
        /// Export always offers the .xls filter; the save-as sub-items choose their filter
        /// themselves.
        /// </summary>
        private void pictureBoxExport_Click(object sender, EventArgs e)
        {
            FilterName = "Excel(*.xls)|*.xls";
            ExportFunc();
        }
        private void pictureBoxImport_Click(object sender, EventArgs e)
        {
            FilterName = "Excel(*.xls)|*.xls";
            ImportFunc();
        }
        /// <summary>
        /// Loads a file chosen by the user into the grid and both charts. ec.Import gives a
        /// DataTable; its first and last rows are dropped, and a table with more than 8 columns is
        /// rejected. Rows are added by position with 1-based header numbers, then dataGridtoList
        /// builds the charts from the grid. SaveFiles is null during loading so RowsAdded leaves
        /// the tab title alone, and it is set to the file name at the end so later edits mark the
        /// title.
        /// </summary>
        private void ImportFunc()
        {
            ExcelClass ec = new ExcelClass();
            DataTable dt;
            OpenFileDialog ofd = new OpenFileDialog();


            ofd.Filter = FilterName;
            ofd.RestoreDirectory = true;
            dataGridView.AllowUserToResizeColumns = false;
            dataGridView.AllowUserToResizeRows = false;

            if (ofd.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    // The path is kept so btSave_Click writes back to this file without asking.
                    SaveFilePath = ofd.FileName;
                    labelMark.Enabled = true;
                    SaveFiles = Path.GetFileName(ofd.FileName);
                    tabControl1.TabPages[0].Text = SaveFiles;
                    SaveFiles = null;
                    if (Properties.Settings.Default.DefaultLanguage == "en-US")
                        labelMark.Text = "Loading";
                    else if (Properties.Settings.Default.DefaultLanguage == "zh-CN")
                        labelMark.Text = "加载中";
                    else if (Properties.Settings.Default.DefaultLanguage == "zh-HK")
                        labelMark.Text = "加載中";
                    this.UseWaitCursor = true;
                    System.Windows.Forms.Application.DoEvents();
                    dt = ec.Import(ofd.FileName);
                    // Only the rows between the first and the last one are loaded.
                    dt.Rows.Remove(dt.Rows[0]);
                    dt.Rows.RemoveAt(dt.Rows.Count - 1);

                    if(dt.Columns.Count > 8 )
                    {
                        System.Windows.Forms.MessageBox.Show("Files that is error format or have been modified.");
                        progressBar1.Value = 0;
                        labelMark.Text = "";
                        this.UseWaitCursor = false;
                        return;
                    }

                    progressBar1.Maximum = dt.Columns.Count;
                    progressBar1.Value = 0;

                    // The row count replaces the column count set just before as the bar's
                    // maximum.
                    progressBar1.Maximum = dt.Rows.Count;
                    progressBar1.Value = 0;

                    dataGridView.Rows.Clear();
                    int index = 0;
                    chart1.Series[0].Points.Clear();
                    chart3.Series[0].Points.Clear();
                    // ItemArray fills cells in column order, so the table's columns must follow
                    // the grid's six-column layout.
                    foreach (DataRow row in dt.Rows)
                    {
                        progressBar1.Value++;
                        dataGridView.Rows.Add(row.ItemArray);
                        dataGridView.Rows[index].HeaderCell.Value = (index + 1).ToString();
                        System.Windows.Forms.Application.DoEvents();
                        index++;
                    }
                    // The row count minus the new-row line.
                    RowsIndex = dataGridView.RowCount - 1;
                    dataGridtoList(dataGridView);
                    dataGridView.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.DisplayedCells;
                    dataGridView.AutoResizeColumns(DataGridViewAutoSizeColumnsMode.AllCells);
                    dataGridView.ColumnHeadersDefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
                    dataGridView.RowHeadersDefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
                    dataGridView.RowsDefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
                    if (Properties.Settings.Default.DefaultLanguage == "en-US")
                        labelMark.Text = "Successfully";
                    else if (Properties.Settings.Default.DefaultLanguage == "zh-CN")
                        labelMark.Text = "加载成功";
                    else if (Properties.Settings.Default.DefaultLanguage == "zh-HK")
                        labelMark.Text = "加載成功";
                    this.UseWaitCursor = false; 
                    chart1.ChartAreas[0].AxisX.ScaleView.Zoom(0, ZoomWidth);
                    chart3.ChartAreas[0].AxisX.ScaleView.Zoom(0, ZoomWidth);
                    chart1.ChartAreas[0].CursorX.Position = 150;
                    chart3.ChartAreas[0].CursorX.Position = 150;
                    chart1.ChartAreas[0].AxisX.ScaleView.Position = 1;
                    chart3.ChartAreas[0].AxisX.ScaleView.Position = 1;
                    labelMark.Text = "";
                    progressBar1.Value = 0;
                    SaveFiles = Path.GetFileName(ofd.FileName);
                    System.Windows.Forms.MessageBox.Show(ofd.FileName + " Import Successfully" );
              

               
             
                }
                catch (Exception e1)
                {
                    progressBar1.Value = 0;
                    labelMark.Text = "";
                    this.UseWaitCursor = false; 
                    System.Windows.Forms.MessageBox.Show(e1.Message);
                }
            
            }
                
        }
        /// <summary>
        /// Builds the table from the grid before asking for a file, then exports it with the
        /// company name. On success the tab shows the bare file name without "*", and SaveFilePath
        /// points at the new file, so btSave_Click later overwrites it. A cancelled dialog changes
        /// nothing.
        /// </summary>
        private void ExportFunc()
        {
            ExcelClass ec = new ExcelClass(bAuthor,bFileComments);
            DataTable dt = ec.GetDgvToTable(dataGridView);
            SaveFileDialog ofd = new SaveFileDialog();
            ofd.Filter = FilterName;
            ofd.RestoreDirectory = true;
            if (ofd.ShowDialog() == DialogResult.OK)
            {
                try
                {

                    ec.Export(dt, bCompanyName, ofd.FileName);
                    SaveFiles = Path.GetFileName(ofd.FileName);
                    tabControl1.TabPages[0].Text = SaveFiles;
                    SaveFilePath = ofd.FileName;
                    System.Windows.Forms.MessageBox.Show("Export Successfully " + ofd.FileName );
                }
                catch (Exception e1)
                {
                    System.Windows.Forms.MessageBox.Show(e1.Message);
                }
            }
               
        
    
        }

        /// <summary>
        /// Fills both charts from the grid after an import. Velocity cells are converted to m/s
        /// with no conversion back, and temperature cells to ℃. A cell whose text has none of the
        /// known suffixes adds no point. "590.55ft/min" gives 590.55 / 196.85 = 3.00. The loop
        /// stops at the first row with an empty velocity cell.
        /// </summary>
        public void dataGridtoList(DataGridView dgv)
        {
            foreach (DataGridViewRow dTr in dgv.Rows)
            {
                if (dTr.Cells[0].Value == null)
                {
                    break;
                }
                string time = dTr.Cells[4].Value.ToString();
                string t = dTr.Cells[0].Value.ToString();
                for (int i = 0; i < UnitVel.Length; i++)
                {
                    if (t.Contains(UnitVel[i]))
                    {
                        t = t.Replace(UnitVel[i], "");


                        double ValueCan = fanUnitsConverToMS(t, i);
                        chart1.Series[0].Points.AddXY(time, ValueCan);

                        break;
                    }
                }
                t = dTr.Cells[2].Value.ToString();
                for (int i = 0; i < UnitTemp.Length; i++)
                {
                    if (t.Contains(UnitTemp[i]))
                    {
                        t = t.Replace(UnitTemp[i], "");
                        double xx = wenUnitsConverToC(t, i);
                        chart3.Series[0].Points.AddXY(time, xx);

                        break;
                    }
                }
            }
        }

      
        /// <summary>
        /// Inverse of fanUnitsConver with the same factors, so a value taken through both comes
        /// back unchanged apart from the rounding of the printed text. "10.80" with unit 1 gives
        /// 3.0; unit 0 or an unknown unit returns the parsed number.
        /// </summary>
        double fanUnitsConverToMS(string v, int units)
        {
            double c = 1;
            double vv = double.Parse(v);
            switch (units)
            {
                case 0: return vv;
                case 1: c = 3.6; break;
                case 2: c = 196.85; break;
                case 3: c = 1.9438; break;
                case 4: c = 2.2369; break;
                default: units = 0; return vv;
            }
            return vv / c;

        }
        /// <summary>
        /// Inverse of liangUnitsConver, without the multiplier: "353.147" with unit 1 gives 100.
        /// </summary>
        double liangUnitsConverToCMM(string v, int units)
        {
            double c = 1;
            double vv = double.Parse(v);
            switch (units)
            {
                case 0: return vv;
                case 1: c = 35.3147; break;
                default: units = 0; return vv;
            }
            return vv / c;

        }
        /// <summary>
        /// Inverse of wenUnitsConver: "77.0" with unit 1 gives (77 − 32) / 1.8 = 25.
        /// </summary>
        double wenUnitsConverToC(string v, int units)
        {
            double vv = double.Parse(v);

            switch (units)
            {
                case 0: return vv;
                case 1: vv = (vv - 32) / 1.8; break;
                default: units = 0; return vv;
            }
            return vv;

        }



        /// <summary>
        /// Opens an explorer window with the given file selected, passing "/select," and the path
        /// as one argument string.
        /// </summary>
        public static void ExploreFile(string filePath)
        {
            System.Diagnostics.Process process = new System.Diagnostics.Process();
            process.StartInfo.FileName = "explorer";
            process.StartInfo.Arguments = @"/select," + filePath;
            process.Start();
        }

        /// <summary>
        /// Starts explorer.exe with a fixed shell identifier as its argument.
        /// </summary>
        public static void ExplorePath()
        {
            System.Diagnostics.Process.Start("explorer.exe", "::{20D04FE0-3AEA-1069-A2D8-08002B30309D}");
        }

        /// <summary>
        /// Open accepts either filter and goes through the same import path as the import button.
        /// </summary>
        private void pictureBoxOpen_Click(object sender, EventArgs e)
        {
            FilterName = "Anemometer(*.ane)|*.ane|Excel(*.xls)|*.xls";
            ImportFunc();
        }

        /// <summary>
        /// Clears the charts and grid first. ClearBuffer's row removal can mark the tab title, and
        /// the reset to "*.*" after it overwrites that mark. Nulling the file fields makes the next
        /// save ask for a name, and keeps RowsAdded from marking the title until ValueUpdate,
        /// UpdateInvokeFunc or a file operation sets SaveFiles again.
        /// </summary>
        private void pictureBoxClear_Click(object sender, EventArgs e)
        {
                ClearBuffer();
                labelWing.Text = "0.00";

                labelArea.Text = "0.0";
                labelAreaUnit.Text = "";
                labelAngle.Text = "";
                tabControl1.TabPages[0].Text = "*.*";
                SaveFilePath = null;
                SaveFiles = null;
        }
        /// <summary>
        /// Base name shown on the tab. dataGridView_RowsAdded and RowsRemoved set the title to this
        /// plus "*", and Form1_FormClosing treats a title equal to this plus "*" as unsaved. "*."
        /// is used when no file is open, which with the added "*" reads "*.*".
        /// </summary>
        private string SaveFiles;
        /// <summary>
        /// File dialog filter, set by each caller right before ImportFunc or ExportFunc.
        /// </summary>
        private string FilterName;
        /// <summary>
        /// Full path of the file last opened or saved; null when there is none.
        /// </summary>
        private string SaveFilePath;
        /// <summary>
        /// Overwrites the current file without asking when it still exists on disk, and sets the
        /// title back to the bare name. File.Exists returns false for null, so with no file a
        /// dialog asks for a name. Cancelling that dialog forgets any file and resets the title to
        /// "*.*". A failed export in the dialog branch shows its message.
        /// </summary>
        private void btSave_Click(object sender, EventArgs e)
        {

            ExcelClass ec = new ExcelClass(bAuthor, bFileComments);
            DataTable dt = ec.GetDgvToTable(dataGridView);
            if (File.Exists(SaveFilePath))
            {
                this.UseWaitCursor = true;
                System.Windows.Forms.Application.DoEvents();
                ec.Export(dt, bCompanyName, SaveFilePath);
                tabControl1.TabPages[0].Text = SaveFiles;
                this.UseWaitCursor = false;
            }
            else
            {
                SaveFileDialog ofd = new SaveFileDialog();
                ofd.Filter = "Anemometer(*.ane)|*.ane|Excel(*.xls)|*.xls";
                ofd.RestoreDirectory = true;
                if (ofd.ShowDialog() == DialogResult.OK)
                {
                    try
                    {
                        ec.Export(dt, bCompanyName, ofd.FileName);

                        SaveFiles = Path.GetFileName(ofd.FileName);
                        tabControl1.TabPages[0].Text = SaveFiles;
                        SaveFilePath = ofd.FileName;
                    }
                    catch (Exception e1)
                    {
                        System.Windows.Forms.MessageBox.Show(e1.Message);
                    }
                }
                else
                {
                    SaveFiles = null;
                    tabControl1.TabPages[0].Text = "*.*";
                    SaveFilePath = null;
                }
            }

        }

        /// <summary>
        /// Clears the charts before the rows, so the RowsRemoved handler finds no points to delete.
        /// Both views go back to the ZoomWidth window.
        /// </summary>
        private void ClearBuffer()
        {
            chart1.Series[0].Points.Clear();
            chart3.Series[0].Points.Clear();
            chart1.ChartAreas[0].AxisX.ScaleView.Zoom(0, ZoomWidth);
            chart3.ChartAreas[0].AxisX.ScaleView.Zoom(0, ZoomWidth);
            

            RowsIndex = 0;
            dataGridView.Rows.Clear();

        }

        /// <summary>
        /// Returns to the start page from either mode. It stops and disposes the timer, restores
        /// the toolbar buttons, and turns the file and language menus off until a mode is chosen
        /// again. The grid and charts keep their data, and the mode buttons decide whether to ask
        /// before clearing it.
        /// </summary>
        private void btClose_Click(object sender, EventArgs e)
        {
            if (Properties.Settings.Default.DefaultLanguage == "en-US")
            {
                btMeasure.Text = "  Real Time Measure";
                btRecode.Text = " Device\n Storage";
                btErase.Text = "    Erase\n     Storage";
            }
            else if (Properties.Settings.Default.DefaultLanguage == "zh-CN")
            {
                btMeasure.Text = "  实时测量";
                btRecode.Text = "   读取仪表存储";
                btErase.Text = "    擦除仪表存儲";
            }
            else if (Properties.Settings.Default.DefaultLanguage == "zh-HK")
            {
                btMeasure.Text = "  實時測量";
                btRecode.Text = "   讀取儀表存儲";
                btErase.Text = "    擦除儀表存儲";
            }
            labelMark.Text = "";
            panelStart.Show();
            panelStart.Enabled = true;

            timerSend.Stop();
            timerSend.Enabled = false;
            timerSend.Dispose();
            btStop.BackgroundImage = Resources.stop_gray;
            btStop.BackgroundImageLayout = ImageLayout.Zoom;
            btStop.Enabled = false;
            btConfig.BackgroundImage = Resources.config;
            btConfig.BackgroundImageLayout = ImageLayout.Zoom;
            btConfig.Enabled = true;
            btImport.BackgroundImage = Resources.import;
            btImport.BackgroundImageLayout = ImageLayout.Zoom;
            btImport.Enabled = true;
            btOpen.BackgroundImage = Resources.open;
            btOpen.BackgroundImageLayout = ImageLayout.Zoom;
            btOpen.Enabled = true;
            btSave.BackgroundImage = Resources.save;
            btSave.BackgroundImageLayout = ImageLayout.Zoom;
            btSave.Enabled = true;
            btExport.BackgroundImage = Resources.export;
            btExport.BackgroundImageLayout = ImageLayout.Zoom;
            btExport.Enabled = true;
            toolStripMenuItem2.Enabled = true;
            settingtToolStripMenuItem.Enabled = true;
            checkBoxZoom1.Enabled = true;
            checkBoxZoom3.Enabled = true;
            saveasToolStripMenuItem.Enabled = false;
            AneToolStripMenuItem.Enabled = false;
            xlsToolStripMenuItem.Enabled = false;
            openToolStripMenuItem.Enabled = false;
            importToolStripMenuItem.Enabled = false;
            exportToolStripMenuItem.Enabled = false;
            startPageToolStripMenuItem.Enabled = false;
            toolStripMenuItemEnglish.Enabled = false;
            toolStripMenuItemChinese.Enabled = false;
            toolStripMenuItemFChinese.Enabled = false;
            langToolStripMenuItem.Enabled = false;
            langToolStripMenuItem.DropDown.AllowDrop = false;

            btprintview.Hide();
            btprint.Hide();
            progressBar1.Hide();
        }

        /// <summary>
        /// Menu items reuse the toolbar handlers, which ignore their arguments, so null is passed.
        /// </summary>
        private void openToolStripMenuItem_Click(object sender, EventArgs e)
        {
            pictureBoxOpen_Click(null, null);
        }

        private void importToolStripMenuItem_Click(object sender, EventArgs e)
        {
            pictureBoxImport_Click(null, null);
        }

        private void exportToolStripMenuItem_Click(object sender, EventArgs e)
        {
            pictureBoxExport_Click(null, null);
        }

        /// <summary>
        /// Like btClose_Click, it re-localizes the mode buttons, shows the start page and turns the
        /// menus off. Unlike it, it only stops the timer and leaves the toolbar buttons as they
        /// were.
        /// </summary>
        private void startPageToolStripMenuItem_Click(object sender, EventArgs e)
        {

            if (Properties.Settings.Default.DefaultLanguage == "en-US")
            {
                btMeasure.Text = "  Real Time Measure";
                btRecode.Text = " Device\n Storage";
                btErase.Text = "    Erase\n     Storage";
            }
            else if (Properties.Settings.Default.DefaultLanguage == "zh-CN")
            {
                btMeasure.Text = "  实时测量";
                btRecode.Text = "   读取仪表存储";
                btErase.Text = "    擦除仪表存儲";
            }
            else if (Properties.Settings.Default.DefaultLanguage == "zh-HK")
            {
                btMeasure.Text = "  實時測量";
                btRecode.Text = "   讀取儀表存儲";
                btErase.Text = "    擦除儀表存儲";
            }
            timerSend.Stop();
            labelMark.Text = "";
            panelStart.Show();
            panelStart.Enabled = true;
            importToolStripMenuItem.Enabled = false;
            exportToolStripMenuItem.Enabled = false;
            startPageToolStripMenuItem.Enabled = false;
            toolStripMenuItemEnglish.Enabled = false;
            toolStripMenuItemChinese.Enabled = false;
            toolStripMenuItemFChinese.Enabled = false;
            langToolStripMenuItem.Enabled = false;
            langToolStripMenuItem.DropDown.AllowDrop = false;

            saveasToolStripMenuItem.Enabled = false;
            AneToolStripMenuItem.Enabled = false;
            xlsToolStripMenuItem.Enabled = false;
            openToolStripMenuItem.Enabled = false;
            btprintview.Hide();
            btprint.Hide();
            progressBar1.Hide();
        }

        private void quitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Shows the about dialog modally, writing its localized texts every time it opens. The
        /// link label's Click handler is attached only when the dialog is built.
        /// </summary>
        private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (Formabout == null || Formabout.IsDisposed)
            {
                Formabout = new FormAbout();
                Formabout.linkLabel1.Click += new EventHandler(linkLabel1_Click);
                if (Properties.Settings.Default.DefaultLanguage == "en-US")
                {
                    Formabout.Text = "About";
                    Formabout.label1.Text = "AnemometerXL";
                    Formabout.label2.Text = "Copyright 2017-2019";
                    Formabout.label3.Text = "Version: 1.0（Built 2017-08-01）";
                    Formabout.buttonCloseAbout.Text = "Close";
                }
                else if (Properties.Settings.Default.DefaultLanguage == "zh-CN")
                {
                    Formabout.Text = "关于";
                    Formabout.label1.Text = "风速计";
                    Formabout.label2.Text = "所有权 2017-2019";
                    Formabout.label3.Text = "版本: 1.0（建于 2017-08-01）";
                    Formabout.buttonCloseAbout.Text = "关闭";
                }
                else if (Properties.Settings.Default.DefaultLanguage == "zh-HK")
                {
                    Formabout.Text = "關於";
                    Formabout.label1.Text = "風速計";
                    Formabout.label2.Text = "所有權 2017-2019";
                    Formabout.label3.Text = "版本: 1.0（建於 2017-08-01）";
                    Formabout.buttonCloseAbout.Text = "關閉";

                }
                Formabout.ShowDialog();
            }
            else
            {
                Formabout.Activate();
                if (Properties.Settings.Default.DefaultLanguage == "en-US")
                {
                    Formabout.Text = "About";
                    Formabout.label1.Text = "AnemometerXL";
                    Formabout.label2.Text = "Copyright 2017-2019";
                    Formabout.label3.Text = "Version: 1.0（Built 2017-08-01）";
                    Formabout.buttonCloseAbout.Text = "Close";

                }
                else if (Properties.Settings.Default.DefaultLanguage == "zh-CN")
                {
                    Formabout.Text = "关于";
                    Formabout.label1.Text = "风速计";
                    Formabout.label2.Text = "所有权 2017-2019";
                    Formabout.label3.Text = "版本: 1.0（建于 2017-08-01）";
                    Formabout.buttonCloseAbout.Text = "关闭";

                }
                else if (Properties.Settings.Default.DefaultLanguage == "zh-HK")
                {
                    Formabout.Text = "關於";
                    Formabout.label1.Text = "風速計";
                    Formabout.label2.Text = "所有權 2017-2019";
                    Formabout.label3.Text = "版本: 1.0（建於 2017-08-01）";
                    Formabout.buttonCloseAbout.Text = "關閉";

                }
                Formabout.ShowDialog();
            }
        }

        /// <summary>
        /// Starts the system's default handler for a fixed web address.
        /// </summary>
        private void linkLabel1_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start("http://www.vendor.example/");
        }

        /// <summary>
        /// Help dialog, built once and re-localized on every open.
        /// </summary>
        private void checkToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (Formhelp == null || Formhelp.IsDisposed)
            {
                Formhelp = new FormHelp();
                if (Properties.Settings.Default.DefaultLanguage == "en-US")
                {
                    Formhelp.Text = "Help";
                    Formhelp.labelHelp.Text = "Any problems occured during the use of this software, please contact our after-sales.";
                }
                else if (Properties.Settings.Default.DefaultLanguage == "zh-CN")
                {
                    Formhelp.Text = "帮助";
                    Formhelp.labelHelp.Text = "在使用过程中如有异常，请联系我们的售后。";
                }
                else if (Properties.Settings.Default.DefaultLanguage == "zh-HK")
                {
                    Formhelp.Text = "幫助";
                    Formhelp.labelHelp.Text = "在使用過程中如有異常，請聯繫我們的售後。";
                }
                Formhelp.ShowDialog();
            }
            else
            {
                if (Properties.Settings.Default.DefaultLanguage == "en-US")
                {
                    Formhelp.Text = "Help";
                    Formhelp.labelHelp.Text = "Any problems occured during the use of this softwear, please contact our after-sales.";
                }
                else if (Properties.Settings.Default.DefaultLanguage == "zh-CN")
                {
                    Formhelp.Text = "帮助";
                    Formhelp.labelHelp.Text = "在使用过程中如有异常，请联系我们的售后。";
                }
                else if (Properties.Settings.Default.DefaultLanguage == "zh-HK")
                {
                    Formhelp.Text = "幫助";
                    Formhelp.labelHelp.Text = "在使用過程中如有異常，請聯繫我們的售後。";
                }

                Formhelp.Activate();
                Formhelp.ShowDialog();
            }
        }

        /// <summary>
        /// Handler of the settings menu item; it does the same as pictureBoxConfig_Click.
        /// </summary>
        private void toolStripMenuItem3_Click(object sender, EventArgs e)
        {

            if (ImformationForm == null || ImformationForm.IsDisposed)
            {
                ImformationForm = new IMForm();
                if (Properties.Settings.Default.DefaultLanguage == "en-US")
                {
                    ImformationForm.Text = "Company's Imformation";
                    ImformationForm.labelCompany.Text = "Company's Name:";
                    ImformationForm.labelAuthor.Text = "Author:";
                    ImformationForm.labelFileComments.Text = "File Comments:";
                    ImformationForm.buttonClear.Text = "Clear";
                    ImformationForm.buttonConfirm.Text = "Confirm";
                }
                else if (Properties.Settings.Default.DefaultLanguage == "zh-CN")
                {
                    ImformationForm.Text = "公司信息";
                    ImformationForm.labelCompany.Text = "      公司名称：";
                    ImformationForm.labelAuthor.Text = "  作者：";
                    ImformationForm.labelFileComments.Text = "         备注：";
                    ImformationForm.buttonClear.Text = "清除";
                    ImformationForm.buttonConfirm.Text = "确认";
                }
                else if (Properties.Settings.Default.DefaultLanguage == "zh-HK")
                {
                    ImformationForm.Text = "公司信息";
                    ImformationForm.labelCompany.Text = "      公司名稱：";
                    ImformationForm.labelAuthor.Text = "  作者：";
                    ImformationForm.labelFileComments.Text = "         備註：";
                    ImformationForm.buttonClear.Text = "清除";
                    ImformationForm.buttonConfirm.Text = "確認";
                }
                ImformationForm.StartPosition = FormStartPosition.CenterScreen;
                ImformationForm.MaximizeBox = false;
                ImformationForm.MinimizeBox = false;
                ImformationForm.ShowIcon = false;

                ImformationForm.textCompany.Text = bCompanyName;
                ImformationForm.textAuthor.Text = bAuthor;
                ImformationForm.textFileComments.Text = bFileComments;



                ImformationForm.FormClosing += new FormClosingEventHandler(ImformationForm_FormClosing);
                ImformationForm.ShowDialog();
            }
            else
            {
                ImformationForm.Activate();
                if (Properties.Settings.Default.DefaultLanguage == "en-US")
                {
                    ImformationForm.Text = "Company's Imformation";
                    ImformationForm.labelCompany.Text = "Company's Name:";
                    ImformationForm.labelAuthor.Text = "Author:";
                    ImformationForm.labelFileComments.Text = "File Comments:";
                    ImformationForm.buttonClear.Text = "Clear";
                    ImformationForm.buttonConfirm.Text = "Confirm";
                }
                else if (Properties.Settings.Default.DefaultLanguage == "zh-CN")
                {
                    ImformationForm.Text = "公司信息";

                    ImformationForm.labelCompany.Text = "      公司名称：";
                    ImformationForm.labelAuthor.Text = "  作者：";
                    ImformationForm.labelFileComments.Text = "         备注：";
                    ImformationForm.buttonClear.Text = "清除";
                    ImformationForm.buttonConfirm.Text = "确认";
                }
                else if (Properties.Settings.Default.DefaultLanguage == "zh-HK")
                {
                    ImformationForm.Text = "公司信息";
                    ImformationForm.labelCompany.Text = "      公司名稱：";
                    ImformationForm.labelAuthor.Text = "  作者：";
                    ImformationForm.labelFileComments.Text = "         備註：";
                    ImformationForm.buttonClear.Text = "清除";
                    ImformationForm.buttonConfirm.Text = "確認";
                }

                ImformationForm.ShowDialog();
            }
        }

        /// <summary>
        /// The two save-as items differ only in the dialog filter; both go through ExportFunc.
        /// </summary>
        private void xlsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FilterName = "Excel(*.xls)|*.xls";
            ExportFunc();
        }

        private void AneToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FilterName = "Anemometer(*.ane)|*.ane";
            ExportFunc();
        }

        /// <summary>
        /// Each language item passes its culture name to SetDefaultLanguage, which also saves it as
        /// the default.
        /// </summary>
        private void toolStripMenuItemChinese_Click(object sender, EventArgs e)
        {
            SetDefaultLanguage(("zh-CN"));//Language Chinese English,zh-HK
        }

        private void toolStripMenuItemEnglish_Click(object sender, EventArgs e)
        {
            SetDefaultLanguage(("en-US"));//Language Chinese English,zh-HK
        }

        private void toolStripMenuItemFChinese_Click(object sender, EventArgs e)
        {
            SetDefaultLanguage(("zh-HK"));//Language Chinese English,zh-HK
        }
        #region
        /// <summary>
        /// Re-applies Form1's localized resources under the current UI culture. It covers every
        /// top-level control, each top menu and its direct drop-down items, and, by name, the
        /// buttons and labels that sit inside panels. Resources also carry sizes and positions, so
        /// setControlLocation must run afterwards. The foreach casts every drop-down item to
        /// ToolStripMenuItem, so a separator in these menus would throw. Items two levels down,
        /// such as the save-as and language sub-items, are not reapplied.
        /// </summary>
        private void ApplyResource()
        {
            ComponentResourceManager CRM = new ComponentResourceManager(typeof(Form1));
            foreach (Control control in this.Controls)
            {
                CRM.ApplyResources(control, control.Name);
            }
            foreach (ToolStripMenuItem mtu in this.menuStrip1.Items)
            {
                CRM.ApplyResources(mtu, mtu.Name);

                foreach (ToolStripMenuItem mtu1 in mtu.DropDownItems)
                {
                    CRM.ApplyResources(mtu1, mtu1.Name);
                }

            }
            CRM.ApplyResources(btprint, btprint.Name);
            CRM.ApplyResources(btprintview, btprintview.Name);
            CRM.ApplyResources(labelLoad1, labelLoad1.Name);
            CRM.ApplyResources(labelLoad3, labelLoad3.Name);
            CRM.ApplyResources(this, "$this");
            CRM.ApplyResources(this.btStartTimer, "btStartTimer");
            CRM.ApplyResources(this.btStop, "btStop");
            CRM.ApplyResources(this.btImport, "btImport");
            CRM.ApplyResources(this.btExport, "btExport");
            CRM.ApplyResources(this.btConfig, "btConfig");
            CRM.ApplyResources(this.btOpen, "btOpen");
            CRM.ApplyResources(this.btClear, "btClear");
            CRM.ApplyResources(this.btQuit, "btQuit");
            CRM.ApplyResources(this.btSave, "btSave");

            CRM.ApplyResources(this.deleteToolStripMenuItem, "deleteToolStripMenuItem");
            this.ResumeLayout(false);
            this.PerformLayout();

        }


        /// <summary>
        /// Switches the language. It sets the thread's UI culture, saves the choice in the settings
        /// so the next start uses it, re-applies resources and layout, then rewrites every text set
        /// in code. The tab title is saved first and written back, since resources and layout reset
        /// it. btClose's text follows MeasureFlag. A name other than the three handled ones still
        /// changes the culture and settings but leaves the code-set texts as they were.
        /// </summary>
        public void SetDefaultLanguage(string lang)
        {
            string a = tabControl1.TabPages[0].Text;
            Thread.CurrentThread.CurrentUICulture = new CultureInfo(lang);
            Properties.Settings.Default.DefaultLanguage = lang;
            Properties.Settings.Default.Save();
            ApplyResource();//Modify MenuStrip
            setControlLocation();
            tabControl1.TabPages[0].Text = a;

            if (lang == "en-US")
            {
                toolStripMenuItemChinese.Image = null;
                toolStripMenuItemFChinese.Image = null;
                toolStripMenuItemEnglish.Image = Resources.choose;
                toolStripMenuItemEnglish.BackgroundImageLayout = ImageLayout.Zoom;
                if (OpenEn)
                    labelState.Text = "Connected";
                else
                    labelState.Text = "Disconnected";
                // The columns exist once GridViewInit has run; only their Name is changed here.
                if (dataGridView.Columns.Count > 0)
                {
                    dataGridView.Columns[0].Name = "Wind Velocity";
                    dataGridView.Columns[1].Name = "Wind Flow";
                    dataGridView.Columns[2].Name = "Temperature";
                    dataGridView.Columns[3].Name = "Area";
                    dataGridView.Columns[4].Name = "Time";
                    dataGridView.Columns[5].Name = "Date";
                }

                labelAngleTitle.Text = "";
                labelfeng.Text = "Wind Velocity";
                labelAreaTemp.Text = "Temperature";

                chart1.Series[0].Name = "Wind Velocity";
                chart1.ChartAreas[0].AxisX.Title = "Time";
                chart3.ChartAreas[0].AxisX.Title = "Time";
                chart3.Series[0].Name = "Temperature";
            }
            else if (lang == "zh-CN")
            {
                toolStripMenuItemEnglish.Image = null;
                toolStripMenuItemFChinese.Image = null;
                toolStripMenuItemChinese.Image = Resources.choose;
                toolStripMenuItemChinese.BackgroundImageLayout = ImageLayout.Zoom;
                if (OpenEn)
                    labelState.Text = "已连接设备";
                else
                    labelState.Text = "未连接设备";
                if (dataGridView.Columns.Count > 0)
                {
                    dataGridView.Columns[0].Name = "风速";
                    dataGridView.Columns[1].Name = "风量";
                    dataGridView.Columns[2].Name = "温度";
                    dataGridView.Columns[3].Name = "面积";
                    dataGridView.Columns[4].Name = "时间";
                    dataGridView.Columns[5].Name = "日期";
                }

                labelAngleTitle.Text = "";
                labelfeng.Text = "风速";
                labelAreaTemp.Text = "温度";

                chart1.Series[0].Name = "风速";
                chart1.ChartAreas[0].AxisX.Title = "时间";
                chart3.ChartAreas[0].AxisX.Title = "时间";
                chart3.Series[0].Name = "温度";
            }
            else if (lang == "zh-HK")
            {
                toolStripMenuItemEnglish.Image = null;
                toolStripMenuItemChinese.Image = null;
                toolStripMenuItemFChinese.Image = Resources.choose;
                toolStripMenuItemFChinese.BackgroundImageLayout = ImageLayout.Zoom;
                if (OpenEn)
                    labelState.Text = "已連接設備";
                else
                    labelState.Text = "未連接設備";
                if (dataGridView.Columns.Count > 0)
                {
                    dataGridView.Columns[0].Name = "風速";
                    dataGridView.Columns[1].Name = "風量";
                    dataGridView.Columns[2].Name = "溫度";
                    dataGridView.Columns[3].Name = "面積";
                    dataGridView.Columns[4].Name = "時間";
                    dataGridView.Columns[5].Name = "日期";
                }
                labelAngleTitle.Text = "";
                labelfeng.Text = "風速";
                labelAreaTemp.Text = "溫度";

                chart1.Series[0].Name = "風速";
                chart1.ChartAreas[0].AxisX.Title = "時間";
                chart3.ChartAreas[0].AxisX.Title = "時間";
                chart3.Series[0].Name = "溫度";
            }
            labelMark.Text = "";

            if (MeasureFlag)
            {
                if (Properties.Settings.Default.DefaultLanguage == "en-US")
                {
                    btClose.Text = "   Close RT-Measure";
                }
                else if (Properties.Settings.Default.DefaultLanguage == "zh-CN")
                {
                    btClose.Text = "  关闭-实时测量";
                }
                else if (Properties.Settings.Default.DefaultLanguage == "zh-HK")
                {
                    btClose.Text = "  關閉-實時測量";
                }
            }
            else
            {
                if (Properties.Settings.Default.DefaultLanguage == "en-US")
                {
                    btClose.Text = "  Close Dev-Storage";
                }
                else if (Properties.Settings.Default.DefaultLanguage == "zh-CN")
                {
                    btClose.Text = "  关闭-仪表存储";
                }
                else if (Properties.Settings.Default.DefaultLanguage == "zh-HK")
                {
                    btClose.Text = "  關閉-儀表存儲";
                }
            }
        }
        #endregion

        /// <summary>
        /// Previews one page drawn by printDocument1_PrintPage. It uses A4 when the printer's paper
        /// list has it and the default paper otherwise. The dialog and document are disposed after
        /// the preview closes.
        /// </summary>
        private void printview_Click(object sender, EventArgs e)
        {
            System.Drawing.Printing.PrintDocument document = new System.Drawing.Printing.PrintDocument();
            document.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.printDocument1_PrintPage);
            PrintPreviewDialog ppvDialog = new PrintPreviewDialog();
            foreach (PaperSize v in document.PrinterSettings.PaperSizes)
            {
                if (v.Kind == PaperKind.A4)
                {
                    document.DefaultPageSettings.PaperSize = v;
                    break;
                }
            }

            ppvDialog.Document = document;
            ppvDialog.ShowDialog();
            ppvDialog.Dispose();
            document.Dispose();
        }
        /// <summary>
        /// Prints directly with document_PrintPage, using the same A4 choice; errors from the
        /// printer are shown in a message box.
        /// </summary>
        private void btprint_Click(object sender, EventArgs e)
        {
            try
            {
                System.Drawing.Printing.PrintDocument document = new System.Drawing.Printing.PrintDocument();
                document.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.document_PrintPage);
                foreach (PaperSize v in document.PrinterSettings.PaperSizes)
                {
                    if (v.Kind == PaperKind.A4)
                    {
                        document.DefaultPageSettings.PaperSize = v;
                        break;
                    }
                }
                document.Print();
            }
            catch (Exception e1)
            {
                System.Windows.Forms.MessageBox.Show(e1.Message);
            }
        }
        /// <summary>
        /// Captures the form at its current size into a bitmap, turns it 90 degrees so it runs down
        /// the page, fits it with ZoomImage and draws it into a 0.851·width by 2·height box at the
        /// page's top left. For a 1000 × 800 form the turned image is 800 × 1000. ZoomImage gets a
        /// target 1826 high and 892 wide, keeps the image at 800 × 1000, and the page box is 851 ×
        /// 1600. Only one page is printed, since HasMorePages stays false.
        /// </summary>
        private void document_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e)
        {
            try
            {
                System.Drawing.Graphics graphic = e.Graphics;
                int width = this.Size.Width;
                int height = this.Size.Height;
                //设置图片高宽
                Bitmap bitmap = new Bitmap(width, height);


                this.DrawToBitmap(bitmap, new System.Drawing.Rectangle(0, 0, width, height));

                bitmap.RotateFlip(RotateFlipType.Rotate90FlipNone);
                bitmap = ZoomImage(bitmap, (int)(2.283 * height), (int)(0.892 * width));

                graphic.DrawImage(bitmap, new Rectangle(0, 0, (int)(0.851 * width), 2 * height));
                bitmap.Dispose();
                // Shown from inside the page handler, once per printed page.
                System.Windows.Forms.MessageBox.Show("Print Successfully.");
            }
            catch (Exception e1)
            {
                System.Windows.Forms.MessageBox.Show(e1.Message);
            }
        }

        /// <summary>
        /// Preview page: the same capture as document_PrintPage, but fitted into a taller box,
        /// 2.583·height high and the full form width wide.
        /// </summary>
        private void printDocument1_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e)
        {
            try
            {
                System.Drawing.Graphics graphic = e.Graphics;
                int width = this.Size.Width;
                int height = this.Size.Height;

                //设置图片高宽
                Bitmap bitmap = new Bitmap(width, height);


                this.DrawToBitmap(bitmap, new System.Drawing.Rectangle(0, 0, width, height));

                bitmap.RotateFlip(RotateFlipType.Rotate90FlipNone);
                bitmap = ZoomImage(bitmap, (int)(2.583 * height), width);
                graphic.DrawImage(bitmap, new Rectangle(0, 0, (int)(0.851 * width), 2 * height));
                bitmap.Dispose();

            }
            catch (Exception e1)
            {
                System.Windows.Forms.MessageBox.Show(e1.Message);
            }
        }
        /// <summary>
        /// If the image is taller or wider than the target, it is scaled to the target height with
        /// its width kept in proportion; otherwise it keeps its size. It is drawn at offset 10, 10
        /// on a transparent canvas of exactly the target size. The input bitmap is disposed, so
        /// callers use only the returned one. 1000 × 2000 into a target 600 wide and 1000 high
        /// gives 500 × 1000.
        /// </summary>
        private Bitmap ZoomImage(Bitmap bitmap, int destHeight, int destWidth)
        {
            try
            {
                int width = 0, height = 0;

                int oldwidth = bitmap.Width;
                int oldheight = bitmap.Height;


                if (oldheight > destHeight || oldwidth > destWidth)
                {

                    height = destHeight;
                    width = oldwidth * destHeight / oldheight;
                }
                else
                {
                    width = oldwidth;
                    height = oldheight;
                }

                //新建一个bmp图片 
                Bitmap newImage = new Bitmap(destWidth, destHeight);
                //新建一个画板 
                Graphics newG = Graphics.FromImage(newImage);

                //设置质量 
                newG.Clear(Color.Transparent);
                newG.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;
                newG.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
                newG.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
                //画图 
                newG.DrawImage(bitmap, new Rectangle(10, 10, width, height), 0, 0, bitmap.Width, bitmap.Height, GraphicsUnit.Pixel);
                newG.Dispose();

                bitmap.Dispose();

                return newImage;
            }
            catch
            {
                // On an exception the input bitmap is returned instead of a new one.
                return bitmap;
            }
        }
    }
}
