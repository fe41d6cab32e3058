namespace AnemometerApp
{
    partial class Form1
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;


        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea1 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Legend legend1 = new System.Windows.Forms.DataVisualization.Charting.Legend();
            System.Windows.Forms.DataVisualization.Charting.Series series1 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea2 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Legend legend2 = new System.Windows.Forms.DataVisualization.Charting.Legend();
            System.Windows.Forms.DataVisualization.Charting.Series series2 = new System.Windows.Forms.DataVisualization.Charting.Series();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.labelAreaTemp = new System.Windows.Forms.Label();
            this.labelArea = new System.Windows.Forms.Label();
            this.labelT = new System.Windows.Forms.Label();
            this.labelAreaUnit = new System.Windows.Forms.Label();
            this.labelRH = new System.Windows.Forms.Label();
            this.labelAngleTitle = new System.Windows.Forms.Label();
            this.labelAngle = new System.Windows.Forms.Label();
            this.labelState = new System.Windows.Forms.Label();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.importToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveasToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.AneToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.xlsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.startPageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.quitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.optionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.settingtToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.langToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemEnglish = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemChinese = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemFChinese = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.checkToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.timerSend = new System.Windows.Forms.Timer(this.components);
            this.chart1 = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btClose = new System.Windows.Forms.Button();
            this.btSave = new System.Windows.Forms.Button();
            this.btQuit = new System.Windows.Forms.Button();
            this.btOpen = new System.Windows.Forms.Button();
            this.btClear = new System.Windows.Forms.Button();
            this.btConfig = new System.Windows.Forms.Button();
            this.btExport = new System.Windows.Forms.Button();
            this.btImport = new System.Windows.Forms.Button();
            this.btStop = new System.Windows.Forms.Button();
            this.btStartTimer = new System.Windows.Forms.Button();
            this.labelHold = new System.Windows.Forms.Label();
            this.labelMax = new System.Windows.Forms.Label();
            this.panelDisplay = new System.Windows.Forms.Panel();
            this.labelfeng = new System.Windows.Forms.Label();
            this.labelx100 = new System.Windows.Forms.Label();
            this.labelUnit = new System.Windows.Forms.Label();
            this.label3max = new System.Windows.Forms.Label();
            this.labelWing = new System.Windows.Forms.Label();
            this.dataGridView = new System.Windows.Forms.DataGridView();
            this.dataContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.deleteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.chart3 = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.panel2 = new System.Windows.Forms.Panel();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.panel3 = new System.Windows.Forms.Panel();
            this.labelMark = new System.Windows.Forms.Label();
            this.btprint = new System.Windows.Forms.Button();
            this.btprintview = new System.Windows.Forms.Button();
            this.panel4 = new System.Windows.Forms.Panel();
            this.checkBoxZoom1 = new System.Windows.Forms.CheckBox();
            this.checkBoxZoom3 = new System.Windows.Forms.CheckBox();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.toolTip2 = new System.Windows.Forms.ToolTip(this.components);
            this.labelLoad1 = new System.Windows.Forms.Label();
            this.labelLoad3 = new System.Windows.Forms.Label();
            this.usb = new UsbLibrary.UsbHidPort(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.menuStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chart1)).BeginInit();
            this.panel1.SuspendLayout();
            this.panelDisplay.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView)).BeginInit();
            this.dataContextMenuStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chart3)).BeginInit();
            this.panel2.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel4.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            resources.ApplyResources(this.splitContainer1, "splitContainer1");
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.labelAreaTemp);
            this.splitContainer1.Panel1.Controls.Add(this.labelArea);
            this.splitContainer1.Panel1.Controls.Add(this.labelT);
            this.splitContainer1.Panel1.Controls.Add(this.labelAreaUnit);
            this.splitContainer1.Panel1.Controls.Add(this.labelRH);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.labelAngleTitle);
            this.splitContainer1.Panel2.Controls.Add(this.labelAngle);
            // 
            // labelAreaTemp
            // 
            resources.ApplyResources(this.labelAreaTemp, "labelAreaTemp");
            this.labelAreaTemp.Name = "labelAreaTemp";
            // 
            // labelArea
            // 
            resources.ApplyResources(this.labelArea, "labelArea");
            this.labelArea.Name = "labelArea";
            // 
            // labelT
            // 
            resources.ApplyResources(this.labelT, "labelT");
            this.labelT.Name = "labelT";
            this.labelT.TextChanged += new System.EventHandler(this.labelT_TextChanged);
            // 
            // labelAreaUnit
            // 
            resources.ApplyResources(this.labelAreaUnit, "labelAreaUnit");
            this.labelAreaUnit.Name = "labelAreaUnit";
            // 
            // labelRH
            // 
            resources.ApplyResources(this.labelRH, "labelRH");
            this.labelRH.Name = "labelRH";
            // 
            // labelAngleTitle
            // 
            resources.ApplyResources(this.labelAngleTitle, "labelAngleTitle");
            this.labelAngleTitle.Name = "labelAngleTitle";
            // 
            // labelAngle
            // 
            resources.ApplyResources(this.labelAngle, "labelAngle");
            this.labelAngle.Name = "labelAngle";
            // 
            // labelState
            // 
            resources.ApplyResources(this.labelState, "labelState");
            this.labelState.ForeColor = System.Drawing.Color.Red;
            this.labelState.Name = "labelState";
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.openToolStripMenuItem,
            this.importToolStripMenuItem,
            this.exportToolStripMenuItem,
            this.saveasToolStripMenuItem,
            this.startPageToolStripMenuItem,
            this.quitToolStripMenuItem});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            resources.ApplyResources(this.fileToolStripMenuItem, "fileToolStripMenuItem");
            // 
            // openToolStripMenuItem
            // 
            this.openToolStripMenuItem.Name = "openToolStripMenuItem";
            resources.ApplyResources(this.openToolStripMenuItem, "openToolStripMenuItem");
            this.openToolStripMenuItem.Click += new System.EventHandler(this.openToolStripMenuItem_Click);
            // 
            // importToolStripMenuItem
            // 
            this.importToolStripMenuItem.Name = "importToolStripMenuItem";
            resources.ApplyResources(this.importToolStripMenuItem, "importToolStripMenuItem");
            this.importToolStripMenuItem.Click += new System.EventHandler(this.importToolStripMenuItem_Click);
            // 
            // exportToolStripMenuItem
            // 
            this.exportToolStripMenuItem.Name = "exportToolStripMenuItem";
            resources.ApplyResources(this.exportToolStripMenuItem, "exportToolStripMenuItem");
            this.exportToolStripMenuItem.Click += new System.EventHandler(this.exportToolStripMenuItem_Click);
            // 
            // saveasToolStripMenuItem
            // 
            this.saveasToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.AneToolStripMenuItem,
            this.xlsToolStripMenuItem});
            this.saveasToolStripMenuItem.Name = "saveasToolStripMenuItem";
            resources.ApplyResources(this.saveasToolStripMenuItem, "saveasToolStripMenuItem");
            // 
            // AneToolStripMenuItem
            // 
            this.AneToolStripMenuItem.Name = "AneToolStripMenuItem";
            resources.ApplyResources(this.AneToolStripMenuItem, "AneToolStripMenuItem");
            // 
            // xlsToolStripMenuItem
            // 
            this.xlsToolStripMenuItem.Name = "xlsToolStripMenuItem";
            resources.ApplyResources(this.xlsToolStripMenuItem, "xlsToolStripMenuItem");
            // 
            // startPageToolStripMenuItem
            // 
            this.startPageToolStripMenuItem.Name = "startPageToolStripMenuItem";
            resources.ApplyResources(this.startPageToolStripMenuItem, "startPageToolStripMenuItem");
            this.startPageToolStripMenuItem.Click += new System.EventHandler(this.startPageToolStripMenuItem_Click);
            // 
            // quitToolStripMenuItem
            // 
            this.quitToolStripMenuItem.Name = "quitToolStripMenuItem";
            resources.ApplyResources(this.quitToolStripMenuItem, "quitToolStripMenuItem");
            this.quitToolStripMenuItem.Click += new System.EventHandler(this.quitToolStripMenuItem_Click);
            // 
            // menuStrip1
            // 
            resources.ApplyResources(this.menuStrip1, "menuStrip1");
            this.menuStrip1.BackColor = System.Drawing.Color.LightSteelBlue;
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.optionToolStripMenuItem,
            this.helpToolStripMenuItem});
            this.menuStrip1.Name = "menuStrip1";
            // 
            // optionToolStripMenuItem
            // 
            this.optionToolStripMenuItem.BackColor = System.Drawing.Color.LightSteelBlue;
            this.optionToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem2,
            this.settingtToolStripMenuItem,
            this.langToolStripMenuItem});
            this.optionToolStripMenuItem.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this.optionToolStripMenuItem, "optionToolStripMenuItem");
            this.optionToolStripMenuItem.Name = "optionToolStripMenuItem";
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            resources.ApplyResources(this.toolStripMenuItem2, "toolStripMenuItem2");
            this.toolStripMenuItem2.Click += new System.EventHandler(this.toolStripMenuItem2_Click);
            // 
            // settingtToolStripMenuItem
            // 
            this.settingtToolStripMenuItem.Name = "settingtToolStripMenuItem";
            resources.ApplyResources(this.settingtToolStripMenuItem, "settingtToolStripMenuItem");
            this.settingtToolStripMenuItem.Click += new System.EventHandler(this.toolStripMenuItem3_Click);
            // 
            // langToolStripMenuItem
            // 
            this.langToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemEnglish,
            this.toolStripMenuItemChinese,
            this.toolStripMenuItemFChinese});
            this.langToolStripMenuItem.Name = "langToolStripMenuItem";
            resources.ApplyResources(this.langToolStripMenuItem, "langToolStripMenuItem");
            // 
            // toolStripMenuItemEnglish
            // 
            this.toolStripMenuItemEnglish.Name = "toolStripMenuItemEnglish";
            resources.ApplyResources(this.toolStripMenuItemEnglish, "toolStripMenuItemEnglish");
            this.toolStripMenuItemEnglish.Click += new System.EventHandler(this.toolStripMenuItemEnglish_Click);
            // 
            // toolStripMenuItemChinese
            // 
            this.toolStripMenuItemChinese.Name = "toolStripMenuItemChinese";
            resources.ApplyResources(this.toolStripMenuItemChinese, "toolStripMenuItemChinese");
            this.toolStripMenuItemChinese.Click += new System.EventHandler(this.toolStripMenuItemChinese_Click);
            // 
            // toolStripMenuItemFChinese
            // 
            this.toolStripMenuItemFChinese.Name = "toolStripMenuItemFChinese";
            resources.ApplyResources(this.toolStripMenuItemFChinese, "toolStripMenuItemFChinese");
            this.toolStripMenuItemFChinese.Click += new System.EventHandler(this.toolStripMenuItemFChinese_Click);
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.checkToolStripMenuItem,
            this.aboutToolStripMenuItem});
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            resources.ApplyResources(this.helpToolStripMenuItem, "helpToolStripMenuItem");
            // 
            // checkToolStripMenuItem
            // 
            this.checkToolStripMenuItem.Name = "checkToolStripMenuItem";
            resources.ApplyResources(this.checkToolStripMenuItem, "checkToolStripMenuItem");
            this.checkToolStripMenuItem.Click += new System.EventHandler(this.checkToolStripMenuItem_Click);
            // 
            // aboutToolStripMenuItem
            // 
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            resources.ApplyResources(this.aboutToolStripMenuItem, "aboutToolStripMenuItem");
            this.aboutToolStripMenuItem.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
            // 
            // timerSend
            // 
            this.timerSend.Interval = 1000;
            // 
            // chart1
            // 
            chartArea1.Name = "ChartArea1";
            this.chart1.ChartAreas.Add(chartArea1);
            legend1.Alignment = System.Drawing.StringAlignment.Far;
            legend1.Docking = System.Windows.Forms.DataVisualization.Charting.Docking.Top;
            legend1.Name = "Legend1";
            this.chart1.Legends.Add(legend1);
            resources.ApplyResources(this.chart1, "chart1");
            this.chart1.Name = "chart1";
            series1.ChartArea = "ChartArea1";
            series1.Legend = "Legend1";
            series1.Name = "Series1";
            series1.XValueType = System.Windows.Forms.DataVisualization.Charting.ChartValueType.DateTime;
            this.chart1.Series.Add(series1);
            this.chart1.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.chart1_MouseDoubleClick);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.SystemColors.ControlLight;
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.btClose);
            this.panel1.Controls.Add(this.btSave);
            this.panel1.Controls.Add(this.btQuit);
            this.panel1.Controls.Add(this.btOpen);
            this.panel1.Controls.Add(this.btClear);
            this.panel1.Controls.Add(this.btConfig);
            this.panel1.Controls.Add(this.btExport);
            this.panel1.Controls.Add(this.btImport);
            this.panel1.Controls.Add(this.btStop);
            this.panel1.Controls.Add(this.btStartTimer);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // btClose
            // 
            this.btClose.BackgroundImage = global::AnemometerApp.Properties.Resources.close;
            resources.ApplyResources(this.btClose, "btClose");
            this.btClose.FlatAppearance.BorderSize = 0;
            this.btClose.Name = "btClose";
            this.btClose.UseVisualStyleBackColor = true;
            this.btClose.Click += new System.EventHandler(this.btClose_Click);
            // 
            // btSave
            // 
            this.btSave.BackgroundImage = global::AnemometerApp.Properties.Resources.save;
            resources.ApplyResources(this.btSave, "btSave");
            this.btSave.FlatAppearance.BorderSize = 0;
            this.btSave.Name = "btSave";
            this.btSave.UseVisualStyleBackColor = true;
            this.btSave.Click += new System.EventHandler(this.btSave_Click);
            // 
            // btQuit
            // 
            this.btQuit.BackgroundImage = global::AnemometerApp.Properties.Resources.quit;
            resources.ApplyResources(this.btQuit, "btQuit");
            this.btQuit.FlatAppearance.BorderSize = 0;
            this.btQuit.Name = "btQuit";
            this.btQuit.UseVisualStyleBackColor = true;
            this.btQuit.Click += new System.EventHandler(this.pictureBoxQuit_Click);
            // 
            // btOpen
            // 
            this.btOpen.BackgroundImage = global::AnemometerApp.Properties.Resources.open;
            resources.ApplyResources(this.btOpen, "btOpen");
            this.btOpen.FlatAppearance.BorderSize = 0;
            this.btOpen.Name = "btOpen";
            this.btOpen.UseVisualStyleBackColor = true;
            this.btOpen.Click += new System.EventHandler(this.pictureBoxOpen_Click);
            // 
            // btClear
            // 
            this.btClear.BackgroundImage = global::AnemometerApp.Properties.Resources.clear;
            resources.ApplyResources(this.btClear, "btClear");
            this.btClear.FlatAppearance.BorderSize = 0;
            this.btClear.Name = "btClear";
            this.btClear.UseVisualStyleBackColor = true;
            this.btClear.Click += new System.EventHandler(this.pictureBoxClear_Click);
            // 
            // btConfig
            // 
            this.btConfig.BackgroundImage = global::AnemometerApp.Properties.Resources.config;
            resources.ApplyResources(this.btConfig, "btConfig");
            this.btConfig.FlatAppearance.BorderSize = 0;
            this.btConfig.Name = "btConfig";
            this.btConfig.UseVisualStyleBackColor = true;
            this.btConfig.Click += new System.EventHandler(this.pictureBoxConfig_Click);
            // 
            // btExport
            // 
            this.btExport.BackgroundImage = global::AnemometerApp.Properties.Resources.export;
            resources.ApplyResources(this.btExport, "btExport");
            this.btExport.FlatAppearance.BorderSize = 0;
            this.btExport.Name = "btExport";
            this.btExport.UseVisualStyleBackColor = true;
            this.btExport.Click += new System.EventHandler(this.pictureBoxExport_Click);
            // 
            // btImport
            // 
            this.btImport.BackgroundImage = global::AnemometerApp.Properties.Resources.import;
            resources.ApplyResources(this.btImport, "btImport");
            this.btImport.FlatAppearance.BorderSize = 0;
            this.btImport.Name = "btImport";
            this.btImport.UseVisualStyleBackColor = true;
            this.btImport.Click += new System.EventHandler(this.pictureBoxImport_Click);
            // 
            // btStop
            // 
            this.btStop.BackgroundImage = global::AnemometerApp.Properties.Resources.stop;
            resources.ApplyResources(this.btStop, "btStop");
            this.btStop.FlatAppearance.BorderSize = 0;
            this.btStop.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btStop.Name = "btStop";
            this.btStop.UseVisualStyleBackColor = true;
            this.btStop.Click += new System.EventHandler(this.pictureBoxStop_Click);
            // 
            // btStartTimer
            // 
            this.btStartTimer.BackgroundImage = global::AnemometerApp.Properties.Resources.start;
            resources.ApplyResources(this.btStartTimer, "btStartTimer");
            this.btStartTimer.FlatAppearance.BorderSize = 0;
            this.btStartTimer.Name = "btStartTimer";
            this.btStartTimer.UseVisualStyleBackColor = true;
            this.btStartTimer.Click += new System.EventHandler(this.toolStripButtonRT_Click);
            // 
            // labelHold
            // 
            resources.ApplyResources(this.labelHold, "labelHold");
            this.labelHold.Name = "labelHold";
            // 
            // labelMax
            // 
            resources.ApplyResources(this.labelMax, "labelMax");
            this.labelMax.Name = "labelMax";
            // 
            // panelDisplay
            // 
            this.panelDisplay.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.panelDisplay.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelDisplay.Controls.Add(this.splitContainer1);
            this.panelDisplay.Controls.Add(this.labelfeng);
            this.panelDisplay.Controls.Add(this.labelx100);
            this.panelDisplay.Controls.Add(this.labelUnit);
            this.panelDisplay.Controls.Add(this.labelHold);
            this.panelDisplay.Controls.Add(this.labelMax);
            this.panelDisplay.Controls.Add(this.label3max);
            this.panelDisplay.Controls.Add(this.labelWing);
            resources.ApplyResources(this.panelDisplay, "panelDisplay");
            this.panelDisplay.Name = "panelDisplay";
            // 
            // labelfeng
            // 
            resources.ApplyResources(this.labelfeng, "labelfeng");
            this.labelfeng.Name = "labelfeng";
            // 
            // labelx100
            // 
            resources.ApplyResources(this.labelx100, "labelx100");
            this.labelx100.Name = "labelx100";
            // 
            // labelUnit
            // 
            resources.ApplyResources(this.labelUnit, "labelUnit");
            this.labelUnit.Name = "labelUnit";
            this.labelUnit.TextChanged += new System.EventHandler(this.labelUnit_TextChanged);
            // 
            // label3max
            // 
            resources.ApplyResources(this.label3max, "label3max");
            this.label3max.Name = "label3max";
            // 
            // labelWing
            // 
            resources.ApplyResources(this.labelWing, "labelWing");
            this.labelWing.Name = "labelWing";
            // 
            // dataGridView
            // 
            this.dataGridView.BackgroundColor = System.Drawing.SystemColors.ControlLightLight;
            this.dataGridView.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("宋体", 9F);
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dataGridView.ContextMenuStrip = this.dataContextMenuStrip;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("宋体", 9F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridView.DefaultCellStyle = dataGridViewCellStyle2;
            resources.ApplyResources(this.dataGridView, "dataGridView");
            this.dataGridView.Name = "dataGridView";
            this.dataGridView.ReadOnly = true;
            this.dataGridView.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("宋体", 9F);
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dataGridView.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dataGridView.RowsDefaultCellStyle = dataGridViewCellStyle4;
            this.dataGridView.RowTemplate.Height = 23;
            this.dataGridView.RowsRemoved += new System.Windows.Forms.DataGridViewRowsRemovedEventHandler(this.dataGridView_RowsRemoved);
            // 
            // dataContextMenuStrip
            // 
            this.dataContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.deleteToolStripMenuItem});
            this.dataContextMenuStrip.Name = "dataContextMenuStrip";
            resources.ApplyResources(this.dataContextMenuStrip, "dataContextMenuStrip");
            this.dataContextMenuStrip.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.dataContextMenuStrip_ItemClicked);
            // 
            // deleteToolStripMenuItem
            // 
            this.deleteToolStripMenuItem.Name = "deleteToolStripMenuItem";
            resources.ApplyResources(this.deleteToolStripMenuItem, "deleteToolStripMenuItem");
            // 
            // chart3
            // 
            chartArea2.Name = "ChartArea1";
            this.chart3.ChartAreas.Add(chartArea2);
            legend2.Alignment = System.Drawing.StringAlignment.Far;
            legend2.Docking = System.Windows.Forms.DataVisualization.Charting.Docking.Top;
            legend2.Name = "Legend1";
            this.chart3.Legends.Add(legend2);
            resources.ApplyResources(this.chart3, "chart3");
            this.chart3.Name = "chart3";
            series2.ChartArea = "ChartArea1";
            series2.Legend = "Legend1";
            series2.Name = "Series1";
            series2.XValueType = System.Windows.Forms.DataVisualization.Charting.ChartValueType.DateTime;
            this.chart3.Series.Add(series2);
            this.chart3.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.chart3_MouseDoubleClick);
            // 
            // progressBar1
            // 
            resources.ApplyResources(this.progressBar1, "progressBar1");
            this.progressBar1.Name = "progressBar1";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.tabControl1);
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Name = "panel2";
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            resources.ApplyResources(this.tabControl1, "tabControl1");
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.dataGridView);
            resources.ApplyResources(this.tabPage1, "tabPage1");
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.LightGray;
            this.panel3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel3.Controls.Add(this.labelMark);
            this.panel3.Controls.Add(this.btprint);
            this.panel3.Controls.Add(this.progressBar1);
            this.panel3.Controls.Add(this.btprintview);
            this.panel3.Controls.Add(this.labelState);
            resources.ApplyResources(this.panel3, "panel3");
            this.panel3.Name = "panel3";
            // 
            // labelMark
            // 
            resources.ApplyResources(this.labelMark, "labelMark");
            this.labelMark.Name = "labelMark";
            // 
            // btprint
            // 
            this.btprint.FlatAppearance.BorderSize = 0;
            resources.ApplyResources(this.btprint, "btprint");
            this.btprint.Name = "btprint";
            this.btprint.UseVisualStyleBackColor = true;
            this.btprint.Click += new System.EventHandler(this.btprint_Click);
            // 
            // btprintview
            // 
            this.btprintview.FlatAppearance.BorderSize = 0;
            resources.ApplyResources(this.btprintview, "btprintview");
            this.btprintview.Name = "btprintview";
            this.btprintview.UseVisualStyleBackColor = true;
            this.btprintview.Click += new System.EventHandler(this.printview_Click);
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.menuStrip1);
            resources.ApplyResources(this.panel4, "panel4");
            this.panel4.Name = "panel4";
            // 
            // checkBoxZoom1
            // 
            resources.ApplyResources(this.checkBoxZoom1, "checkBoxZoom1");
            this.checkBoxZoom1.Name = "checkBoxZoom1";
            this.checkBoxZoom1.UseVisualStyleBackColor = true;
            this.checkBoxZoom1.CheckedChanged += new System.EventHandler(this.checkBoxZoom1_CheckedChanged);
            // 
            // checkBoxZoom3
            // 
            resources.ApplyResources(this.checkBoxZoom3, "checkBoxZoom3");
            this.checkBoxZoom3.Name = "checkBoxZoom3";
            this.checkBoxZoom3.UseVisualStyleBackColor = true;
            this.checkBoxZoom3.CheckedChanged += new System.EventHandler(this.checkBoxZoom3_CheckedChanged);
            // 
            // labelLoad1
            // 
            resources.ApplyResources(this.labelLoad1, "labelLoad1");
            this.labelLoad1.ForeColor = System.Drawing.SystemColors.Highlight;
            this.labelLoad1.Name = "labelLoad1";
            // 
            // labelLoad3
            // 
            resources.ApplyResources(this.labelLoad3, "labelLoad3");
            this.labelLoad3.ForeColor = System.Drawing.SystemColors.Highlight;
            this.labelLoad3.Name = "labelLoad3";
            // 
            // usb
            // 
            this.usb.ProductId = 0;
            this.usb.VendorId = 0;
            // 
            // Form1
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.checkBoxZoom1);
            this.Controls.Add(this.labelLoad3);
            this.Controls.Add(this.labelLoad1);
            this.Controls.Add(this.checkBoxZoom3);
            this.Controls.Add(this.panel4);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.chart3);
            this.Controls.Add(this.chart1);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panelDisplay);
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "Form1";
            this.ShowIcon = false;
            this.Load += new System.EventHandler(this.Form1_Load);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chart1)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panelDisplay.ResumeLayout(false);
            this.panelDisplay.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView)).EndInit();
            this.dataContextMenuStrip.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.chart3)).EndInit();
            this.panel2.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private bool Firsttemp = true;
        private System.Windows.Forms.Label labelState;
        private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem openToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem importToolStripMenuItem;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem optionToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
        private System.Windows.Forms.Timer timerSend;
        private System.Windows.Forms.DataVisualization.Charting.Chart chart1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label labelHold;
        private System.Windows.Forms.Label labelMax;
        private System.Windows.Forms.Panel panelDisplay;
        private System.Windows.Forms.DataGridView dataGridView;
        private System.Windows.Forms.DataVisualization.Charting.Chart chart3;
        private System.Windows.Forms.Label labelx100;
        private System.Windows.Forms.Label labelUnit;
        private System.Windows.Forms.Label label3max;
        private System.Windows.Forms.Label labelWing;
        private System.Windows.Forms.Label labelfeng;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.Label labelAreaTemp;
        private System.Windows.Forms.Label labelArea;
        private System.Windows.Forms.Label labelT;
        private System.Windows.Forms.Label labelAreaUnit;
        private System.Windows.Forms.Label labelRH;
        private System.Windows.Forms.Label labelAngleTitle;
        private System.Windows.Forms.Label labelAngle;
        private System.Windows.Forms.ToolStripMenuItem settingtToolStripMenuItem;
        private System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.ToolStripMenuItem langToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemChinese;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemFChinese;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemEnglish;
        private System.Windows.Forms.ToolStripMenuItem exportToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem startPageToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem quitToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem checkToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel3;

        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Button btprintview;
        private System.Windows.Forms.Button btprint;
        private System.Windows.Forms.CheckBox checkBoxZoom1;
        private System.Windows.Forms.CheckBox checkBoxZoom3;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.ToolTip toolTip2;
        private System.Windows.Forms.Label labelLoad1;
        private System.Windows.Forms.Label labelLoad3;
        private System.Windows.Forms.Label labelMark;
        private byte Savei;
        private System.Windows.Forms.Button btStartTimer;
        private System.Windows.Forms.Button btStop;
        private System.Windows.Forms.Button btImport;
        private System.Windows.Forms.Button btExport;
        private System.Windows.Forms.Button btConfig;
        private System.Windows.Forms.Button btClear;
        private System.Windows.Forms.Button btOpen;
        private System.Windows.Forms.Button btQuit;
        private System.Windows.Forms.Button btSave;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.ToolStripMenuItem saveasToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem AneToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem xlsToolStripMenuItem;
        private System.Windows.Forms.ContextMenuStrip dataContextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem deleteToolStripMenuItem;
        private System.Windows.Forms.Button btClose;
    }
}
