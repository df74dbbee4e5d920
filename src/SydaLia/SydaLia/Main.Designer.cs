namespace SydaLia
{
    partial class Main
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea1 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Series series1 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea2 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Series series2 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea3 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Series series3 = new System.Windows.Forms.DataVisualization.Charting.Series();
            this.serialPort1 = new System.IO.Ports.SerialPort(this.components);
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.timerOT = new System.Windows.Forms.Timer(this.components);
            this.printDocument = new System.Drawing.Printing.PrintDocument();
            this.printDialog = new System.Windows.Forms.PrintDialog();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.readRuntimeInfoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.superUserToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.firmwareUpdateToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.customCurveBrowserToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.enableLocalLogToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exportLogFileToCsvToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.enablePrintToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.userManualToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.webToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.Com1_Status = new System.Windows.Forms.ToolStripStatusLabel();
            this.Program1_Status = new System.Windows.Forms.ToolStripStatusLabel();
            this.Log_DropDownButton = new System.Windows.Forms.ToolStripDropDownButton();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripStatusLabel3 = new System.Windows.Forms.ToolStripStatusLabel();
            this.tabControlMain = new System.Windows.Forms.TabControl();
            this.tabPageCurrent = new System.Windows.Forms.TabPage();
            this.Input_Current_Cu = new System.Windows.Forms.TextBox();
            this.Bu_Read_Cu = new System.Windows.Forms.Button();
            this.Bu_Auto_Cu = new System.Windows.Forms.Button();
            this.tabPageVoltage = new System.Windows.Forms.TabPage();
            this.Input_Voltage_Vo = new System.Windows.Forms.TextBox();
            this.Bu_Read_Vo = new System.Windows.Forms.Button();
            this.Bu_Auto_Vo = new System.Windows.Forms.Button();
            this.Advanced_Setting = new System.Windows.Forms.TabPage();
            this.textBoxLbDUTTYPE = new System.Windows.Forms.TextBox();
            this.textBoxLbSNID = new System.Windows.Forms.TextBox();
            this.buttonMRD = new System.Windows.Forms.Button();
            this.groupBoxCurrent = new System.Windows.Forms.GroupBox();
            this.Current_Ad = new System.Windows.Forms.TextBox();
            this.groupBoxVoltage = new System.Windows.Forms.GroupBox();
            this.Voltage_Ad = new System.Windows.Forms.TextBox();
            this.groupBoxDALI = new System.Windows.Forms.GroupBox();
            this.DALIAdd_Ad = new System.Windows.Forms.TextBox();
            this.groupBoxDMX = new System.Windows.Forms.GroupBox();
            this.DmxAddress_Ad = new System.Windows.Forms.TextBox();
            this.Terminal_Yes = new System.Windows.Forms.RadioButton();
            this.Terminal_No = new System.Windows.Forms.RadioButton();
            this.groupBoxDIM = new System.Windows.Forms.GroupBox();
            this.Percent_Ad = new System.Windows.Forms.TextBox();
            this.Dimming_Curve_Ad = new System.Windows.Forms.ComboBox();
            this.pictureBoxCurve = new System.Windows.Forms.PictureBox();
            this.Curve_Browser = new System.Windows.Forms.Button();
            this.groupBoxMultCH = new System.Windows.Forms.GroupBox();
            this.Channel_Browser = new System.Windows.Forms.Button();
            this.Bu_Program_Ad = new System.Windows.Forms.Button();
            this.Bu_Clear_Ad = new System.Windows.Forms.Button();
            this.Bu_Save_Ad = new System.Windows.Forms.Button();
            this.buttonAutoProg = new System.Windows.Forms.Button();
            this.progressBarM = new System.Windows.Forms.ProgressBar();
            this.panelDataProbe = new System.Windows.Forms.Panel();
            this.textBoxEEP = new System.Windows.Forms.TextBox();
            this.buttonProbeRead = new System.Windows.Forms.Button();
            this.richTextBoxProbe = new System.Windows.Forms.RichTextBox();
            this.buttonS1 = new System.Windows.Forms.Button();
            this.textBoxPrinter = new System.Windows.Forms.TextBox();
            this.buttonS2 = new System.Windows.Forms.Button();
            this.buttonS3 = new System.Windows.Forms.Button();
            this.labelf22 = new System.Windows.Forms.Label();
            this.numericUpDownFF = new System.Windows.Forms.NumericUpDown();
            this.button1PrtParaLabel = new System.Windows.Forms.Button();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.Runtime_Total = new System.Windows.Forms.TabPage();
            this.Bu_ReadTime_Rt = new System.Windows.Forms.Button();
            this.Runtime_Rt = new System.Windows.Forms.TextBox();
            this.Time_Unit = new System.Windows.Forms.Label();
            this.Runtime_Ot = new System.Windows.Forms.TextBox();
            this.Time_Unit2 = new System.Windows.Forms.Label();
            this.labelCurrentTemp = new System.Windows.Forms.Label();
            this.Bu_GETEM_Time = new System.Windows.Forms.Button();
            this.textBoxEMTime = new System.Windows.Forms.TextBox();
            this.textBoxEMCycles = new System.Windows.Forms.TextBox();
            this.chart1 = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.Scan_SNID = new System.Windows.Forms.TabPage();
            this.textBoxSNwrt = new System.Windows.Forms.TextBox();
            this.buttonWriteSNID = new System.Windows.Forms.Button();
            this.checkBoxCC = new System.Windows.Forms.CheckBox();
            this.progressBarSNID = new System.Windows.Forms.ProgressBar();
            this.OTP = new System.Windows.Forms.TabPage();
            this.textBoxOTP1 = new System.Windows.Forms.TextBox();
            this.textBoxOTP2 = new System.Windows.Forms.TextBox();
            this.textBoxOTP3 = new System.Windows.Forms.TextBox();
            this.buttonOTPRead = new System.Windows.Forms.Button();
            this.buttonOTPProg = new System.Windows.Forms.Button();
            this.chartOTP = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.textBoxNTC1 = new System.Windows.Forms.TextBox();
            this.textBoxNTC2 = new System.Windows.Forms.TextBox();
            this.textBoxNTC3 = new System.Windows.Forms.TextBox();
            this.buttonNTCRead = new System.Windows.Forms.Button();
            this.buttonNTCProg = new System.Windows.Forms.Button();
            this.chartNTC = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.buttonEMRead = new System.Windows.Forms.Button();
            this.buttonEMProg = new System.Windows.Forms.Button();
            this.labelEMP = new System.Windows.Forms.Label();
            this.textBoxEMPower = new System.Windows.Forms.TextBox();
            this.label24W = new System.Windows.Forms.Label();
            this.labelEMSelfD = new System.Windows.Forms.Label();
            this.comboBoxEMSelfD = new System.Windows.Forms.ComboBox();
            this.menuStrip1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.tabControlMain.SuspendLayout();
            this.tabPageCurrent.SuspendLayout();
            this.tabPageVoltage.SuspendLayout();
            this.Advanced_Setting.SuspendLayout();
            this.groupBoxCurrent.SuspendLayout();
            this.groupBoxVoltage.SuspendLayout();
            this.groupBoxDALI.SuspendLayout();
            this.groupBoxDMX.SuspendLayout();
            this.groupBoxDIM.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxCurve)).BeginInit();
            this.groupBoxMultCH.SuspendLayout();
            this.panelDataProbe.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownFF)).BeginInit();
            this.Runtime_Total.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chart1)).BeginInit();
            this.Scan_SNID.SuspendLayout();
            this.OTP.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chartOTP)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chartNTC)).BeginInit();
            this.SuspendLayout();
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Interval = 20;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // timerOT
            // 
            this.timerOT.Interval = 30000;
            this.timerOT.Tick += new System.EventHandler(this.timerOT_Tick);
            // 
            // printDocument
            // 
            this.printDocument.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.printDocument_PrintPage);
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.toolsToolStripMenuItem,
            this.helpToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(820, 24);
            this.menuStrip1.TabIndex = 0;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.openToolStripMenuItem,
            this.saveToolStripMenuItem,
            this.exitToolStripMenuItem});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Size = new System.Drawing.Size(37, 20);
            this.fileToolStripMenuItem.Text = "File";
            // 
            // openToolStripMenuItem
            // 
            this.openToolStripMenuItem.Name = "openToolStripMenuItem";
            this.openToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.openToolStripMenuItem.Text = "Open";
            this.openToolStripMenuItem.Click += new System.EventHandler(this.openToolStripMenuItem_Click);
            // 
            // saveToolStripMenuItem
            // 
            this.saveToolStripMenuItem.Name = "saveToolStripMenuItem";
            this.saveToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.saveToolStripMenuItem.Text = "Save";
            this.saveToolStripMenuItem.Click += new System.EventHandler(this.saveToolStripMenuItem_Click);
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.exitToolStripMenuItem.Text = "Exit";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // toolsToolStripMenuItem
            // 
            this.toolsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.readRuntimeInfoToolStripMenuItem,
            this.superUserToolStripMenuItem,
            this.firmwareUpdateToolStripMenuItem,
            this.customCurveBrowserToolStripMenuItem,
            this.enableLocalLogToolStripMenuItem,
            this.exportLogFileToCsvToolStripMenuItem,
            this.enablePrintToolStripMenuItem});
            this.toolsToolStripMenuItem.Name = "toolsToolStripMenuItem";
            this.toolsToolStripMenuItem.Size = new System.Drawing.Size(46, 20);
            this.toolsToolStripMenuItem.Text = "Tools";
            // 
            // readRuntimeInfoToolStripMenuItem
            // 
            this.readRuntimeInfoToolStripMenuItem.Name = "readRuntimeInfoToolStripMenuItem";
            this.readRuntimeInfoToolStripMenuItem.Size = new System.Drawing.Size(200, 22);
            this.readRuntimeInfoToolStripMenuItem.Text = "Read Runtime Info";
            this.readRuntimeInfoToolStripMenuItem.Click += new System.EventHandler(this.readRuntimeInfoToolStripMenuItem_Click);
            // 
            // superUserToolStripMenuItem
            // 
            this.superUserToolStripMenuItem.Name = "superUserToolStripMenuItem";
            this.superUserToolStripMenuItem.Size = new System.Drawing.Size(200, 22);
            this.superUserToolStripMenuItem.Text = "Super User";
            this.superUserToolStripMenuItem.Click += new System.EventHandler(this.superUserToolStripMenuItem_Click);
            // 
            // firmwareUpdateToolStripMenuItem
            // 
            this.firmwareUpdateToolStripMenuItem.Enabled = false;
            this.firmwareUpdateToolStripMenuItem.Name = "firmwareUpdateToolStripMenuItem";
            this.firmwareUpdateToolStripMenuItem.Size = new System.Drawing.Size(200, 22);
            this.firmwareUpdateToolStripMenuItem.Text = "Firmware Update";
            this.firmwareUpdateToolStripMenuItem.Click += new System.EventHandler(this.firmwareUpdateToolStripMenuItem_Click);
            // 
            // customCurveBrowserToolStripMenuItem
            // 
            this.customCurveBrowserToolStripMenuItem.Name = "customCurveBrowserToolStripMenuItem";
            this.customCurveBrowserToolStripMenuItem.Size = new System.Drawing.Size(200, 22);
            this.customCurveBrowserToolStripMenuItem.Text = "Custom Curve Browser";
            this.customCurveBrowserToolStripMenuItem.Click += new System.EventHandler(this.customCurveBrowserToolStripMenuItem_Click);
            // 
            // enableLocalLogToolStripMenuItem
            // 
            this.enableLocalLogToolStripMenuItem.Name = "enableLocalLogToolStripMenuItem";
            this.enableLocalLogToolStripMenuItem.Size = new System.Drawing.Size(200, 22);
            this.enableLocalLogToolStripMenuItem.Text = "Enable Local Log";
            this.enableLocalLogToolStripMenuItem.Click += new System.EventHandler(this.enableLocalLogToolStripMenuItem_Click);
            // 
            // exportLogFileToCsvToolStripMenuItem
            // 
            this.exportLogFileToCsvToolStripMenuItem.Name = "exportLogFileToCsvToolStripMenuItem";
            this.exportLogFileToCsvToolStripMenuItem.Size = new System.Drawing.Size(200, 22);
            this.exportLogFileToCsvToolStripMenuItem.Text = "Export Log File to CSV";
            this.exportLogFileToCsvToolStripMenuItem.Click += new System.EventHandler(this.exportLogFileToCsvToolStripMenuItem_Click);
            // 
            // enablePrintToolStripMenuItem
            // 
            this.enablePrintToolStripMenuItem.Name = "enablePrintToolStripMenuItem";
            this.enablePrintToolStripMenuItem.Size = new System.Drawing.Size(200, 22);
            this.enablePrintToolStripMenuItem.Text = "Enable Print";
            this.enablePrintToolStripMenuItem.Click += new System.EventHandler(this.enablePrintToolStripMenuItem_Click);
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.userManualToolStripMenuItem,
            this.webToolStripMenuItem,
            this.aboutToolStripMenuItem1});
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.Size = new System.Drawing.Size(44, 20);
            this.helpToolStripMenuItem.Text = "Help";
            // 
            // userManualToolStripMenuItem
            // 
            this.userManualToolStripMenuItem.Name = "userManualToolStripMenuItem";
            this.userManualToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.userManualToolStripMenuItem.Text = "User Manual";
            this.userManualToolStripMenuItem.Click += new System.EventHandler(this.userManualToolStripMenuItem_Click);
            // 
            // webToolStripMenuItem
            // 
            this.webToolStripMenuItem.Name = "webToolStripMenuItem";
            this.webToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.webToolStripMenuItem.Text = "Web Site";
            this.webToolStripMenuItem.Click += new System.EventHandler(this.webToolStripMenuItem_Click);
            // 
            // aboutToolStripMenuItem1
            // 
            this.aboutToolStripMenuItem1.Name = "aboutToolStripMenuItem1";
            this.aboutToolStripMenuItem1.Size = new System.Drawing.Size(180, 22);
            this.aboutToolStripMenuItem1.Text = "About";
            this.aboutToolStripMenuItem1.Click += new System.EventHandler(this.aboutToolStripMenuItem1_Click);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.Com1_Status,
            this.Program1_Status,
            this.Log_DropDownButton,
            this.toolStripStatusLabel3});
            this.statusStrip1.Location = new System.Drawing.Point(0, 578);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(820, 22);
            this.statusStrip1.TabIndex = 2;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // Com1_Status
            // 
            this.Com1_Status.Image = global::SydaLia.Properties.Resources.connect_lightning16_disconnect;
            this.Com1_Status.Name = "Com1_Status";
            this.Com1_Status.Size = new System.Drawing.Size(96, 17);
            this.Com1_Status.Text = "Disconnected.";
            // 
            // Program1_Status
            // 
            this.Program1_Status.Name = "Program1_Status";
            this.Program1_Status.Size = new System.Drawing.Size(571, 17);
            this.Program1_Status.Spring = true;
            // 
            // Log_DropDownButton
            // 
            this.Log_DropDownButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.Log_DropDownButton.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem2,
            this.toolStripMenuItem3});
            this.Log_DropDownButton.Name = "Log_DropDownButton";
            this.Log_DropDownButton.Size = new System.Drawing.Size(108, 20);
            this.Log_DropDownButton.Text = "Log File Disabled";
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(112, 22);
            this.toolStripMenuItem2.Text = "Enable";
            this.toolStripMenuItem2.Click += new System.EventHandler(this.toolStripMenuItem2_Click);
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.Size = new System.Drawing.Size(112, 22);
            this.toolStripMenuItem3.Text = "Disable";
            this.toolStripMenuItem3.Click += new System.EventHandler(this.toolStripMenuItem3_Click);
            // 
            // toolStripStatusLabel3
            // 
            this.toolStripStatusLabel3.Name = "toolStripStatusLabel3";
            this.toolStripStatusLabel3.Size = new System.Drawing.Size(40, 17);
            this.toolStripStatusLabel3.Text = "About";
            this.toolStripStatusLabel3.Click += new System.EventHandler(this.toolStripStatusLabel3_Click);
            // 
            // tabControlMain
            // 
            this.tabControlMain.Controls.Add(this.tabPageCurrent);
            this.tabControlMain.Controls.Add(this.tabPageVoltage);
            this.tabControlMain.Controls.Add(this.Advanced_Setting);
            this.tabControlMain.Controls.Add(this.Runtime_Total);
            this.tabControlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlMain.Location = new System.Drawing.Point(0, 24);
            this.tabControlMain.Name = "tabControlMain";
            this.tabControlMain.SelectedIndex = 0;
            this.tabControlMain.Size = new System.Drawing.Size(820, 554);
            this.tabControlMain.TabIndex = 1;
            this.tabControlMain.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
            // 
            // tabPageCurrent
            // 
            this.tabPageCurrent.Controls.Add(this.Input_Current_Cu);
            this.tabPageCurrent.Controls.Add(this.Bu_Read_Cu);
            this.tabPageCurrent.Controls.Add(this.Bu_Auto_Cu);
            this.tabPageCurrent.Location = new System.Drawing.Point(4, 22);
            this.tabPageCurrent.Name = "tabPageCurrent";
            this.tabPageCurrent.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageCurrent.Size = new System.Drawing.Size(812, 528);
            this.tabPageCurrent.TabIndex = 0;
            this.tabPageCurrent.Text = "Current";
            // 
            // Input_Current_Cu
            // 
            this.Input_Current_Cu.Location = new System.Drawing.Point(20, 20);
            this.Input_Current_Cu.Name = "Input_Current_Cu";
            this.Input_Current_Cu.Size = new System.Drawing.Size(150, 20);
            this.Input_Current_Cu.TabIndex = 0;
            // 
            // Bu_Read_Cu
            // 
            this.Bu_Read_Cu.Location = new System.Drawing.Point(180, 18);
            this.Bu_Read_Cu.Name = "Bu_Read_Cu";
            this.Bu_Read_Cu.Size = new System.Drawing.Size(100, 25);
            this.Bu_Read_Cu.TabIndex = 1;
            this.Bu_Read_Cu.Text = "Read";
            this.Bu_Read_Cu.Click += new System.EventHandler(this.Bu_Read_Cu_Click);
            // 
            // Bu_Auto_Cu
            // 
            this.Bu_Auto_Cu.Location = new System.Drawing.Point(290, 18);
            this.Bu_Auto_Cu.Name = "Bu_Auto_Cu";
            this.Bu_Auto_Cu.Size = new System.Drawing.Size(100, 25);
            this.Bu_Auto_Cu.TabIndex = 2;
            this.Bu_Auto_Cu.Text = "Auto Program";
            this.Bu_Auto_Cu.Click += new System.EventHandler(this.Bu_Auto_Cu_Click);
            // 
            // tabPageVoltage
            // 
            this.tabPageVoltage.Controls.Add(this.Input_Voltage_Vo);
            this.tabPageVoltage.Controls.Add(this.Bu_Read_Vo);
            this.tabPageVoltage.Controls.Add(this.Bu_Auto_Vo);
            this.tabPageVoltage.Location = new System.Drawing.Point(4, 22);
            this.tabPageVoltage.Name = "tabPageVoltage";
            this.tabPageVoltage.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageVoltage.Size = new System.Drawing.Size(812, 528);
            this.tabPageVoltage.TabIndex = 1;
            this.tabPageVoltage.Text = "Voltage";
            // 
            // Input_Voltage_Vo
            // 
            this.Input_Voltage_Vo.Location = new System.Drawing.Point(20, 20);
            this.Input_Voltage_Vo.Name = "Input_Voltage_Vo";
            this.Input_Voltage_Vo.Size = new System.Drawing.Size(150, 20);
            this.Input_Voltage_Vo.TabIndex = 0;
            // 
            // Bu_Read_Vo
            // 
            this.Bu_Read_Vo.Location = new System.Drawing.Point(180, 18);
            this.Bu_Read_Vo.Name = "Bu_Read_Vo";
            this.Bu_Read_Vo.Size = new System.Drawing.Size(100, 25);
            this.Bu_Read_Vo.TabIndex = 1;
            this.Bu_Read_Vo.Text = "Read";
            this.Bu_Read_Vo.Click += new System.EventHandler(this.Bu_Read_Vo_Click);
            // 
            // Bu_Auto_Vo
            // 
            this.Bu_Auto_Vo.Location = new System.Drawing.Point(290, 18);
            this.Bu_Auto_Vo.Name = "Bu_Auto_Vo";
            this.Bu_Auto_Vo.Size = new System.Drawing.Size(100, 25);
            this.Bu_Auto_Vo.TabIndex = 2;
            this.Bu_Auto_Vo.Text = "Auto Program";
            this.Bu_Auto_Vo.Click += new System.EventHandler(this.Bu_Auto_Vo_Click);
            // 
            // Advanced_Setting
            // 
            this.Advanced_Setting.Controls.Add(this.textBoxLbDUTTYPE);
            this.Advanced_Setting.Controls.Add(this.textBoxLbSNID);
            this.Advanced_Setting.Controls.Add(this.buttonMRD);
            this.Advanced_Setting.Controls.Add(this.groupBoxCurrent);
            this.Advanced_Setting.Controls.Add(this.groupBoxVoltage);
            this.Advanced_Setting.Controls.Add(this.groupBoxDALI);
            this.Advanced_Setting.Controls.Add(this.groupBoxDMX);
            this.Advanced_Setting.Controls.Add(this.groupBoxDIM);
            this.Advanced_Setting.Controls.Add(this.groupBoxMultCH);
            this.Advanced_Setting.Controls.Add(this.Bu_Program_Ad);
            this.Advanced_Setting.Controls.Add(this.Bu_Clear_Ad);
            this.Advanced_Setting.Controls.Add(this.Bu_Save_Ad);
            this.Advanced_Setting.Controls.Add(this.buttonAutoProg);
            this.Advanced_Setting.Controls.Add(this.progressBarM);
            this.Advanced_Setting.Controls.Add(this.panelDataProbe);
            this.Advanced_Setting.Controls.Add(this.buttonS1);
            this.Advanced_Setting.Controls.Add(this.textBoxPrinter);
            this.Advanced_Setting.Controls.Add(this.buttonS2);
            this.Advanced_Setting.Controls.Add(this.buttonS3);
            this.Advanced_Setting.Controls.Add(this.labelf22);
            this.Advanced_Setting.Controls.Add(this.numericUpDownFF);
            this.Advanced_Setting.Controls.Add(this.button1PrtParaLabel);
            this.Advanced_Setting.Controls.Add(this.textBox1);
            this.Advanced_Setting.Location = new System.Drawing.Point(4, 22);
            this.Advanced_Setting.Name = "Advanced_Setting";
            this.Advanced_Setting.Padding = new System.Windows.Forms.Padding(3);
            this.Advanced_Setting.Size = new System.Drawing.Size(812, 528);
            this.Advanced_Setting.TabIndex = 2;
            this.Advanced_Setting.Text = "Advanced Setting";
            // 
            // textBoxLbDUTTYPE
            // 
            this.textBoxLbDUTTYPE.Location = new System.Drawing.Point(10, 12);
            this.textBoxLbDUTTYPE.Name = "textBoxLbDUTTYPE";
            this.textBoxLbDUTTYPE.ReadOnly = true;
            this.textBoxLbDUTTYPE.Size = new System.Drawing.Size(250, 20);
            this.textBoxLbDUTTYPE.TabIndex = 0;
            // 
            // textBoxLbSNID
            // 
            this.textBoxLbSNID.Location = new System.Drawing.Point(270, 12);
            this.textBoxLbSNID.Name = "textBoxLbSNID";
            this.textBoxLbSNID.ReadOnly = true;
            this.textBoxLbSNID.Size = new System.Drawing.Size(330, 20);
            this.textBoxLbSNID.TabIndex = 1;
            // 
            // buttonMRD
            // 
            this.buttonMRD.Enabled = false;
            this.buttonMRD.Location = new System.Drawing.Point(620, 10);
            this.buttonMRD.Name = "buttonMRD";
            this.buttonMRD.Size = new System.Drawing.Size(180, 25);
            this.buttonMRD.TabIndex = 2;
            this.buttonMRD.Text = "Read DUT";
            this.buttonMRD.Click += new System.EventHandler(this.buttonMRD_Click);
            // 
            // groupBoxCurrent
            // 
            this.groupBoxCurrent.Controls.Add(this.Current_Ad);
            this.groupBoxCurrent.Location = new System.Drawing.Point(10, 45);
            this.groupBoxCurrent.Name = "groupBoxCurrent";
            this.groupBoxCurrent.Size = new System.Drawing.Size(250, 50);
            this.groupBoxCurrent.TabIndex = 3;
            this.groupBoxCurrent.TabStop = false;
            this.groupBoxCurrent.Text = "Current (mA)";
            // 
            // Current_Ad
            // 
            this.Current_Ad.Location = new System.Drawing.Point(10, 20);
            this.Current_Ad.Name = "Current_Ad";
            this.Current_Ad.Size = new System.Drawing.Size(230, 20);
            this.Current_Ad.TabIndex = 0;
            this.Current_Ad.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Ad_KeyPress);
            // 
            // groupBoxVoltage
            // 
            this.groupBoxVoltage.Controls.Add(this.Voltage_Ad);
            this.groupBoxVoltage.Location = new System.Drawing.Point(10, 100);
            this.groupBoxVoltage.Name = "groupBoxVoltage";
            this.groupBoxVoltage.Size = new System.Drawing.Size(250, 50);
            this.groupBoxVoltage.TabIndex = 4;
            this.groupBoxVoltage.TabStop = false;
            this.groupBoxVoltage.Text = "Voltage (V)";
            // 
            // Voltage_Ad
            // 
            this.Voltage_Ad.Location = new System.Drawing.Point(10, 20);
            this.Voltage_Ad.Name = "Voltage_Ad";
            this.Voltage_Ad.Size = new System.Drawing.Size(230, 20);
            this.Voltage_Ad.TabIndex = 0;
            this.Voltage_Ad.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Ad_KeyPress);
            // 
            // groupBoxDALI
            // 
            this.groupBoxDALI.Controls.Add(this.DALIAdd_Ad);
            this.groupBoxDALI.Location = new System.Drawing.Point(10, 155);
            this.groupBoxDALI.Name = "groupBoxDALI";
            this.groupBoxDALI.Size = new System.Drawing.Size(250, 50);
            this.groupBoxDALI.TabIndex = 5;
            this.groupBoxDALI.TabStop = false;
            this.groupBoxDALI.Text = "DALI Address";
            // 
            // DALIAdd_Ad
            // 
            this.DALIAdd_Ad.Location = new System.Drawing.Point(10, 20);
            this.DALIAdd_Ad.Name = "DALIAdd_Ad";
            this.DALIAdd_Ad.Size = new System.Drawing.Size(230, 20);
            this.DALIAdd_Ad.TabIndex = 0;
            this.DALIAdd_Ad.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Ad_KeyPress);
            // 
            // groupBoxDMX
            // 
            this.groupBoxDMX.Controls.Add(this.DmxAddress_Ad);
            this.groupBoxDMX.Controls.Add(this.Terminal_Yes);
            this.groupBoxDMX.Controls.Add(this.Terminal_No);
            this.groupBoxDMX.Location = new System.Drawing.Point(10, 210);
            this.groupBoxDMX.Name = "groupBoxDMX";
            this.groupBoxDMX.Size = new System.Drawing.Size(250, 75);
            this.groupBoxDMX.TabIndex = 6;
            this.groupBoxDMX.TabStop = false;
            this.groupBoxDMX.Text = "DMX";
            // 
            // DmxAddress_Ad
            // 
            this.DmxAddress_Ad.Location = new System.Drawing.Point(10, 20);
            this.DmxAddress_Ad.Name = "DmxAddress_Ad";
            this.DmxAddress_Ad.Size = new System.Drawing.Size(230, 20);
            this.DmxAddress_Ad.TabIndex = 0;
            this.DmxAddress_Ad.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Ad_KeyPress);
            // 
            // Terminal_Yes
            // 
            this.Terminal_Yes.AutoSize = true;
            this.Terminal_Yes.Location = new System.Drawing.Point(10, 48);
            this.Terminal_Yes.Name = "Terminal_Yes";
            this.Terminal_Yes.Size = new System.Drawing.Size(86, 17);
            this.Terminal_Yes.TabIndex = 1;
            this.Terminal_Yes.TabStop = true;
            this.Terminal_Yes.Text = "Terminal Yes";
            // 
            // Terminal_No
            // 
            this.Terminal_No.AutoSize = true;
            this.Terminal_No.Location = new System.Drawing.Point(120, 48);
            this.Terminal_No.Name = "Terminal_No";
            this.Terminal_No.Size = new System.Drawing.Size(82, 17);
            this.Terminal_No.TabIndex = 2;
            this.Terminal_No.TabStop = true;
            this.Terminal_No.Text = "Terminal No";
            // 
            // groupBoxDIM
            // 
            this.groupBoxDIM.Controls.Add(this.Percent_Ad);
            this.groupBoxDIM.Controls.Add(this.Dimming_Curve_Ad);
            this.groupBoxDIM.Controls.Add(this.pictureBoxCurve);
            this.groupBoxDIM.Controls.Add(this.Curve_Browser);
            this.groupBoxDIM.Location = new System.Drawing.Point(270, 45);
            this.groupBoxDIM.Name = "groupBoxDIM";
            this.groupBoxDIM.Size = new System.Drawing.Size(330, 185);
            this.groupBoxDIM.TabIndex = 7;
            this.groupBoxDIM.TabStop = false;
            this.groupBoxDIM.Text = "Dimming";
            // 
            // Percent_Ad
            // 
            this.Percent_Ad.Location = new System.Drawing.Point(10, 20);
            this.Percent_Ad.Name = "Percent_Ad";
            this.Percent_Ad.Size = new System.Drawing.Size(100, 20);
            this.Percent_Ad.TabIndex = 0;
            this.Percent_Ad.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Ad_KeyPress);
            // 
            // Dimming_Curve_Ad
            // 
            this.Dimming_Curve_Ad.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Dimming_Curve_Ad.FormattingEnabled = true;
            this.Dimming_Curve_Ad.Items.AddRange(new object[] {
            "Logarithmic",
            "Linear",
            "Custom Curve"});
            this.Dimming_Curve_Ad.Location = new System.Drawing.Point(120, 19);
            this.Dimming_Curve_Ad.Name = "Dimming_Curve_Ad";
            this.Dimming_Curve_Ad.Size = new System.Drawing.Size(200, 21);
            this.Dimming_Curve_Ad.TabIndex = 1;
            this.Dimming_Curve_Ad.SelectedIndexChanged += new System.EventHandler(this.Dimming_Curve_Ad_SelectedIndexChanged);
            // 
            // pictureBoxCurve
            // 
            this.pictureBoxCurve.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBoxCurve.Location = new System.Drawing.Point(10, 50);
            this.pictureBoxCurve.Name = "pictureBoxCurve";
            this.pictureBoxCurve.Size = new System.Drawing.Size(200, 125);
            this.pictureBoxCurve.TabIndex = 2;
            this.pictureBoxCurve.TabStop = false;
            this.pictureBoxCurve.Visible = false;
            this.pictureBoxCurve.Click += new System.EventHandler(this.pictureBoxCurve_Click);
            this.pictureBoxCurve.DoubleClick += new System.EventHandler(this.pictureBoxCurve_DoubleClick);
            // 
            // Curve_Browser
            // 
            this.Curve_Browser.Location = new System.Drawing.Point(220, 50);
            this.Curve_Browser.Name = "Curve_Browser";
            this.Curve_Browser.Size = new System.Drawing.Size(100, 25);
            this.Curve_Browser.TabIndex = 3;
            this.Curve_Browser.Text = "Curve Browser";
            this.Curve_Browser.Click += new System.EventHandler(this.Curve_Browser_Click);
            // 
            // groupBoxMultCH
            // 
            this.groupBoxMultCH.Controls.Add(this.Channel_Browser);
            this.groupBoxMultCH.Location = new System.Drawing.Point(270, 235);
            this.groupBoxMultCH.Name = "groupBoxMultCH";
            this.groupBoxMultCH.Size = new System.Drawing.Size(330, 50);
            this.groupBoxMultCH.TabIndex = 8;
            this.groupBoxMultCH.TabStop = false;
            this.groupBoxMultCH.Text = "Multi Channel";
            // 
            // Channel_Browser
            // 
            this.Channel_Browser.Location = new System.Drawing.Point(10, 18);
            this.Channel_Browser.Name = "Channel_Browser";
            this.Channel_Browser.Size = new System.Drawing.Size(120, 25);
            this.Channel_Browser.TabIndex = 0;
            this.Channel_Browser.Text = "Channel Browser";
            this.Channel_Browser.Click += new System.EventHandler(this.Channel_Browser_Click);
            // 
            // Bu_Program_Ad
            // 
            this.Bu_Program_Ad.Enabled = false;
            this.Bu_Program_Ad.Location = new System.Drawing.Point(620, 45);
            this.Bu_Program_Ad.Name = "Bu_Program_Ad";
            this.Bu_Program_Ad.Size = new System.Drawing.Size(180, 25);
            this.Bu_Program_Ad.TabIndex = 9;
            this.Bu_Program_Ad.Text = "Program";
            this.Bu_Program_Ad.Click += new System.EventHandler(this.Bu_Program_Ad_Click);
            // 
            // Bu_Clear_Ad
            // 
            this.Bu_Clear_Ad.Location = new System.Drawing.Point(620, 75);
            this.Bu_Clear_Ad.Name = "Bu_Clear_Ad";
            this.Bu_Clear_Ad.Size = new System.Drawing.Size(180, 25);
            this.Bu_Clear_Ad.TabIndex = 10;
            this.Bu_Clear_Ad.Text = "Clear";
            // 
            // Bu_Save_Ad
            // 
            this.Bu_Save_Ad.Location = new System.Drawing.Point(620, 105);
            this.Bu_Save_Ad.Name = "Bu_Save_Ad";
            this.Bu_Save_Ad.Size = new System.Drawing.Size(180, 25);
            this.Bu_Save_Ad.TabIndex = 11;
            this.Bu_Save_Ad.Text = "Save";
            this.Bu_Save_Ad.Click += new System.EventHandler(this.Bu_Save_Ad_Click);
            // 
            // buttonAutoProg
            // 
            this.buttonAutoProg.Enabled = false;
            this.buttonAutoProg.Location = new System.Drawing.Point(620, 135);
            this.buttonAutoProg.Name = "buttonAutoProg";
            this.buttonAutoProg.Size = new System.Drawing.Size(180, 25);
            this.buttonAutoProg.TabIndex = 12;
            this.buttonAutoProg.Text = "Auto Program";
            this.buttonAutoProg.Click += new System.EventHandler(this.buttonAutoProg_Click);
            // 
            // progressBarM
            // 
            this.progressBarM.Location = new System.Drawing.Point(10, 292);
            this.progressBarM.Name = "progressBarM";
            this.progressBarM.Size = new System.Drawing.Size(790, 15);
            this.progressBarM.TabIndex = 13;
            this.progressBarM.Visible = false;
            // 
            // panelDataProbe
            // 
            this.panelDataProbe.Controls.Add(this.textBoxEEP);
            this.panelDataProbe.Controls.Add(this.buttonProbeRead);
            this.panelDataProbe.Controls.Add(this.richTextBoxProbe);
            this.panelDataProbe.Location = new System.Drawing.Point(10, 315);
            this.panelDataProbe.Name = "panelDataProbe";
            this.panelDataProbe.Size = new System.Drawing.Size(400, 200);
            this.panelDataProbe.TabIndex = 14;
            this.panelDataProbe.Visible = false;
            // 
            // textBoxEEP
            // 
            this.textBoxEEP.Location = new System.Drawing.Point(3, 3);
            this.textBoxEEP.Name = "textBoxEEP";
            this.textBoxEEP.Size = new System.Drawing.Size(80, 20);
            this.textBoxEEP.TabIndex = 0;
            this.textBoxEEP.Text = "40D0";
            // 
            // buttonProbeRead
            // 
            this.buttonProbeRead.Location = new System.Drawing.Point(89, 1);
            this.buttonProbeRead.Name = "buttonProbeRead";
            this.buttonProbeRead.Size = new System.Drawing.Size(75, 23);
            this.buttonProbeRead.TabIndex = 1;
            this.buttonProbeRead.Text = "Read";
            this.buttonProbeRead.Click += new System.EventHandler(this.buttonProbeRead_Click);
            // 
            // richTextBoxProbe
            // 
            this.richTextBoxProbe.Location = new System.Drawing.Point(3, 29);
            this.richTextBoxProbe.Name = "richTextBoxProbe";
            this.richTextBoxProbe.Size = new System.Drawing.Size(394, 168);
            this.richTextBoxProbe.TabIndex = 2;
            this.richTextBoxProbe.Text = "";
            // 
            // buttonS1
            // 
            this.buttonS1.Location = new System.Drawing.Point(420, 315);
            this.buttonS1.Name = "buttonS1";
            this.buttonS1.Size = new System.Drawing.Size(100, 25);
            this.buttonS1.TabIndex = 15;
            this.buttonS1.Text = "Printer Setup";
            this.buttonS1.Click += new System.EventHandler(this.buttonS1_Click);
            // 
            // textBoxPrinter
            // 
            this.textBoxPrinter.Location = new System.Drawing.Point(526, 317);
            this.textBoxPrinter.Name = "textBoxPrinter";
            this.textBoxPrinter.Size = new System.Drawing.Size(274, 20);
            this.textBoxPrinter.TabIndex = 16;
            this.textBoxPrinter.Visible = false;
            // 
            // buttonS2
            // 
            this.buttonS2.Location = new System.Drawing.Point(420, 345);
            this.buttonS2.Name = "buttonS2";
            this.buttonS2.Size = new System.Drawing.Size(80, 25);
            this.buttonS2.TabIndex = 17;
            this.buttonS2.Text = "Page Setup";
            this.buttonS2.Visible = false;
            this.buttonS2.Click += new System.EventHandler(this.buttonS2_Click);
            // 
            // buttonS3
            // 
            this.buttonS3.Location = new System.Drawing.Point(506, 345);
            this.buttonS3.Name = "buttonS3";
            this.buttonS3.Size = new System.Drawing.Size(80, 25);
            this.buttonS3.TabIndex = 18;
            this.buttonS3.Text = "Preview";
            this.buttonS3.Visible = false;
            this.buttonS3.Click += new System.EventHandler(this.buttonS3_Click);
            // 
            // labelf22
            // 
            this.labelf22.AutoSize = true;
            this.labelf22.Location = new System.Drawing.Point(592, 351);
            this.labelf22.Name = "labelf22";
            this.labelf22.Size = new System.Drawing.Size(49, 13);
            this.labelf22.TabIndex = 19;
            this.labelf22.Text = "Font size";
            this.labelf22.Visible = false;
            // 
            // numericUpDownFF
            // 
            this.numericUpDownFF.Location = new System.Drawing.Point(650, 348);
            this.numericUpDownFF.Name = "numericUpDownFF";
            this.numericUpDownFF.Size = new System.Drawing.Size(60, 20);
            this.numericUpDownFF.TabIndex = 20;
            this.numericUpDownFF.Value = new decimal(new int[] {
            12,
            0,
            0,
            0});
            this.numericUpDownFF.Visible = false;
            // 
            // button1PrtParaLabel
            // 
            this.button1PrtParaLabel.Enabled = false;
            this.button1PrtParaLabel.Location = new System.Drawing.Point(420, 375);
            this.button1PrtParaLabel.Name = "button1PrtParaLabel";
            this.button1PrtParaLabel.Size = new System.Drawing.Size(100, 25);
            this.button1PrtParaLabel.TabIndex = 21;
            this.button1PrtParaLabel.Text = "Test Print";
            this.button1PrtParaLabel.Click += new System.EventHandler(this.button1PrtParaLabel_Click);
            // 
            // textBox1
            // 
            this.textBox1.Location = new System.Drawing.Point(420, 405);
            this.textBox1.Multiline = true;
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(380, 110);
            this.textBox1.TabIndex = 22;
            // 
            // Runtime_Total
            // 
            this.Runtime_Total.Controls.Add(this.Bu_ReadTime_Rt);
            this.Runtime_Total.Controls.Add(this.Runtime_Rt);
            this.Runtime_Total.Controls.Add(this.Time_Unit);
            this.Runtime_Total.Controls.Add(this.Runtime_Ot);
            this.Runtime_Total.Controls.Add(this.Time_Unit2);
            this.Runtime_Total.Controls.Add(this.labelCurrentTemp);
            this.Runtime_Total.Controls.Add(this.Bu_GETEM_Time);
            this.Runtime_Total.Controls.Add(this.textBoxEMTime);
            this.Runtime_Total.Controls.Add(this.textBoxEMCycles);
            this.Runtime_Total.Controls.Add(this.chart1);
            this.Runtime_Total.Location = new System.Drawing.Point(4, 22);
            this.Runtime_Total.Name = "Runtime_Total";
            this.Runtime_Total.Padding = new System.Windows.Forms.Padding(3);
            this.Runtime_Total.Size = new System.Drawing.Size(812, 528);
            this.Runtime_Total.TabIndex = 3;
            this.Runtime_Total.Text = "Runtime";
            this.Runtime_Total.Paint += new System.Windows.Forms.PaintEventHandler(this.Runtime_Total_Paint);
            // 
            // Bu_ReadTime_Rt
            // 
            this.Bu_ReadTime_Rt.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.Bu_ReadTime_Rt.Location = new System.Drawing.Point(6, 383);
            this.Bu_ReadTime_Rt.Name = "Bu_ReadTime_Rt";
            this.Bu_ReadTime_Rt.Size = new System.Drawing.Size(110, 25);
            this.Bu_ReadTime_Rt.TabIndex = 0;
            this.Bu_ReadTime_Rt.Text = "Read Runtime";
            this.Bu_ReadTime_Rt.Click += new System.EventHandler(this.Bu_ReadTime_Rt_Click);
            // 
            // Runtime_Rt
            // 
            this.Runtime_Rt.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.Runtime_Rt.Location = new System.Drawing.Point(122, 385);
            this.Runtime_Rt.Name = "Runtime_Rt";
            this.Runtime_Rt.ReadOnly = true;
            this.Runtime_Rt.Size = new System.Drawing.Size(80, 20);
            this.Runtime_Rt.TabIndex = 1;
            // 
            // Time_Unit
            // 
            this.Time_Unit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.Time_Unit.Location = new System.Drawing.Point(208, 388);
            this.Time_Unit.Name = "Time_Unit";
            this.Time_Unit.Size = new System.Drawing.Size(60, 13);
            this.Time_Unit.TabIndex = 2;
            // 
            // Runtime_Ot
            // 
            this.Runtime_Ot.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.Runtime_Ot.Location = new System.Drawing.Point(122, 413);
            this.Runtime_Ot.Name = "Runtime_Ot";
            this.Runtime_Ot.ReadOnly = true;
            this.Runtime_Ot.Size = new System.Drawing.Size(80, 20);
            this.Runtime_Ot.TabIndex = 3;
            // 
            // Time_Unit2
            // 
            this.Time_Unit2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.Time_Unit2.Location = new System.Drawing.Point(208, 416);
            this.Time_Unit2.Name = "Time_Unit2";
            this.Time_Unit2.Size = new System.Drawing.Size(60, 13);
            this.Time_Unit2.TabIndex = 4;
            // 
            // labelCurrentTemp
            // 
            this.labelCurrentTemp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelCurrentTemp.AutoSize = true;
            this.labelCurrentTemp.Location = new System.Drawing.Point(6, 443);
            this.labelCurrentTemp.Name = "labelCurrentTemp";
            this.labelCurrentTemp.Size = new System.Drawing.Size(130, 13);
            this.labelCurrentTemp.TabIndex = 5;
            this.labelCurrentTemp.Text = "DUT Current Temperature:";
            // 
            // Bu_GETEM_Time
            // 
            this.Bu_GETEM_Time.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.Bu_GETEM_Time.Location = new System.Drawing.Point(6, 465);
            this.Bu_GETEM_Time.Name = "Bu_GETEM_Time";
            this.Bu_GETEM_Time.Size = new System.Drawing.Size(110, 25);
            this.Bu_GETEM_Time.TabIndex = 6;
            this.Bu_GETEM_Time.Text = "Read EM Time";
            this.Bu_GETEM_Time.Click += new System.EventHandler(this.Bu_GETEM_Time_Click);
            // 
            // textBoxEMTime
            // 
            this.textBoxEMTime.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.textBoxEMTime.Location = new System.Drawing.Point(122, 467);
            this.textBoxEMTime.Name = "textBoxEMTime";
            this.textBoxEMTime.ReadOnly = true;
            this.textBoxEMTime.Size = new System.Drawing.Size(80, 20);
            this.textBoxEMTime.TabIndex = 7;
            // 
            // textBoxEMCycles
            // 
            this.textBoxEMCycles.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.textBoxEMCycles.Location = new System.Drawing.Point(208, 467);
            this.textBoxEMCycles.Name = "textBoxEMCycles";
            this.textBoxEMCycles.ReadOnly = true;
            this.textBoxEMCycles.Size = new System.Drawing.Size(80, 20);
            this.textBoxEMCycles.TabIndex = 8;
            // 
            // chart1
            // 
            this.chart1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            chartArea1.Name = "ChartArea1";
            this.chart1.ChartAreas.Add(chartArea1);
            this.chart1.Location = new System.Drawing.Point(300, 380);
            this.chart1.Name = "chart1";
            series1.ChartArea = "ChartArea1";
            series1.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Column;
            series1.Name = "Series1";
            this.chart1.Series.Add(series1);
            this.chart1.Size = new System.Drawing.Size(500, 140);
            this.chart1.TabIndex = 9;
            // 
            // Scan_SNID
            // 
            this.Scan_SNID.Controls.Add(this.textBoxSNwrt);
            this.Scan_SNID.Controls.Add(this.buttonWriteSNID);
            this.Scan_SNID.Controls.Add(this.checkBoxCC);
            this.Scan_SNID.Controls.Add(this.progressBarSNID);
            this.Scan_SNID.Location = new System.Drawing.Point(4, 22);
            this.Scan_SNID.Name = "Scan_SNID";
            this.Scan_SNID.Padding = new System.Windows.Forms.Padding(3);
            this.Scan_SNID.Size = new System.Drawing.Size(812, 528);
            this.Scan_SNID.TabIndex = 4;
            this.Scan_SNID.Text = "Scan SNID";
            // 
            // textBoxSNwrt
            // 
            this.textBoxSNwrt.Location = new System.Drawing.Point(20, 20);
            this.textBoxSNwrt.Name = "textBoxSNwrt";
            this.textBoxSNwrt.Size = new System.Drawing.Size(400, 20);
            this.textBoxSNwrt.TabIndex = 0;
            this.textBoxSNwrt.MouseClick += new System.Windows.Forms.MouseEventHandler(this.textBoxSNwrt_MouseClick);
            this.textBoxSNwrt.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBoxSNwrt_KeyDown);
            // 
            // buttonWriteSNID
            // 
            this.buttonWriteSNID.Location = new System.Drawing.Point(430, 18);
            this.buttonWriteSNID.Name = "buttonWriteSNID";
            this.buttonWriteSNID.Size = new System.Drawing.Size(100, 25);
            this.buttonWriteSNID.TabIndex = 1;
            this.buttonWriteSNID.Text = "Write SNID";
            this.buttonWriteSNID.Click += new System.EventHandler(this.buttonWriteSNID_Click);
            // 
            // checkBoxCC
            // 
            this.checkBoxCC.AutoSize = true;
            this.checkBoxCC.Location = new System.Drawing.Point(20, 50);
            this.checkBoxCC.Name = "checkBoxCC";
            this.checkBoxCC.Size = new System.Drawing.Size(171, 17);
            this.checkBoxCC.TabIndex = 2;
            this.checkBoxCC.Text = "Program default custom curve";
            // 
            // progressBarSNID
            // 
            this.progressBarSNID.Location = new System.Drawing.Point(20, 80);
            this.progressBarSNID.Name = "progressBarSNID";
            this.progressBarSNID.Size = new System.Drawing.Size(510, 15);
            this.progressBarSNID.TabIndex = 3;
            this.progressBarSNID.Visible = false;
            // 
            // OTP
            // 
            this.OTP.Controls.Add(this.textBoxOTP1);
            this.OTP.Controls.Add(this.textBoxOTP2);
            this.OTP.Controls.Add(this.textBoxOTP3);
            this.OTP.Controls.Add(this.buttonOTPRead);
            this.OTP.Controls.Add(this.buttonOTPProg);
            this.OTP.Controls.Add(this.chartOTP);
            this.OTP.Controls.Add(this.textBoxNTC1);
            this.OTP.Controls.Add(this.textBoxNTC2);
            this.OTP.Controls.Add(this.textBoxNTC3);
            this.OTP.Controls.Add(this.buttonNTCRead);
            this.OTP.Controls.Add(this.buttonNTCProg);
            this.OTP.Controls.Add(this.chartNTC);
            this.OTP.Controls.Add(this.buttonEMRead);
            this.OTP.Controls.Add(this.buttonEMProg);
            this.OTP.Controls.Add(this.labelEMP);
            this.OTP.Controls.Add(this.textBoxEMPower);
            this.OTP.Controls.Add(this.label24W);
            this.OTP.Controls.Add(this.labelEMSelfD);
            this.OTP.Controls.Add(this.comboBoxEMSelfD);
            this.OTP.Location = new System.Drawing.Point(4, 22);
            this.OTP.Name = "OTP";
            this.OTP.Padding = new System.Windows.Forms.Padding(3);
            this.OTP.Size = new System.Drawing.Size(812, 528);
            this.OTP.TabIndex = 5;
            this.OTP.Text = "OTP";
            // 
            // textBoxOTP1
            // 
            this.textBoxOTP1.Location = new System.Drawing.Point(10, 10);
            this.textBoxOTP1.Name = "textBoxOTP1";
            this.textBoxOTP1.Size = new System.Drawing.Size(60, 20);
            this.textBoxOTP1.TabIndex = 0;
            // 
            // textBoxOTP2
            // 
            this.textBoxOTP2.Location = new System.Drawing.Point(76, 10);
            this.textBoxOTP2.Name = "textBoxOTP2";
            this.textBoxOTP2.Size = new System.Drawing.Size(60, 20);
            this.textBoxOTP2.TabIndex = 1;
            // 
            // textBoxOTP3
            // 
            this.textBoxOTP3.Location = new System.Drawing.Point(142, 10);
            this.textBoxOTP3.Name = "textBoxOTP3";
            this.textBoxOTP3.Size = new System.Drawing.Size(60, 20);
            this.textBoxOTP3.TabIndex = 2;
            // 
            // buttonOTPRead
            // 
            this.buttonOTPRead.Location = new System.Drawing.Point(208, 8);
            this.buttonOTPRead.Name = "buttonOTPRead";
            this.buttonOTPRead.Size = new System.Drawing.Size(90, 25);
            this.buttonOTPRead.TabIndex = 3;
            this.buttonOTPRead.Text = "Read OTP";
            this.buttonOTPRead.Click += new System.EventHandler(this.buttonOTPRead_Click);
            // 
            // buttonOTPProg
            // 
            this.buttonOTPProg.Location = new System.Drawing.Point(304, 8);
            this.buttonOTPProg.Name = "buttonOTPProg";
            this.buttonOTPProg.Size = new System.Drawing.Size(90, 25);
            this.buttonOTPProg.TabIndex = 4;
            this.buttonOTPProg.Text = "Program OTP";
            this.buttonOTPProg.Click += new System.EventHandler(this.buttonOTPProg_Click);
            // 
            // chartOTP
            // 
            chartArea2.Name = "ChartArea1";
            this.chartOTP.ChartAreas.Add(chartArea2);
            this.chartOTP.Location = new System.Drawing.Point(10, 40);
            this.chartOTP.Name = "chartOTP";
            series2.ChartArea = "ChartArea1";
            series2.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
            series2.Name = "Series1";
            this.chartOTP.Series.Add(series2);
            this.chartOTP.Size = new System.Drawing.Size(384, 200);
            this.chartOTP.TabIndex = 5;
            // 
            // textBoxNTC1
            // 
            this.textBoxNTC1.Location = new System.Drawing.Point(410, 10);
            this.textBoxNTC1.Name = "textBoxNTC1";
            this.textBoxNTC1.Size = new System.Drawing.Size(60, 20);
            this.textBoxNTC1.TabIndex = 6;
            // 
            // textBoxNTC2
            // 
            this.textBoxNTC2.Location = new System.Drawing.Point(476, 10);
            this.textBoxNTC2.Name = "textBoxNTC2";
            this.textBoxNTC2.Size = new System.Drawing.Size(60, 20);
            this.textBoxNTC2.TabIndex = 7;
            // 
            // textBoxNTC3
            // 
            this.textBoxNTC3.Location = new System.Drawing.Point(542, 10);
            this.textBoxNTC3.Name = "textBoxNTC3";
            this.textBoxNTC3.Size = new System.Drawing.Size(60, 20);
            this.textBoxNTC3.TabIndex = 8;
            // 
            // buttonNTCRead
            // 
            this.buttonNTCRead.Location = new System.Drawing.Point(608, 8);
            this.buttonNTCRead.Name = "buttonNTCRead";
            this.buttonNTCRead.Size = new System.Drawing.Size(90, 25);
            this.buttonNTCRead.TabIndex = 9;
            this.buttonNTCRead.Text = "Read NTC";
            this.buttonNTCRead.Click += new System.EventHandler(this.buttonNTCRead_Click);
            // 
            // buttonNTCProg
            // 
            this.buttonNTCProg.Location = new System.Drawing.Point(704, 8);
            this.buttonNTCProg.Name = "buttonNTCProg";
            this.buttonNTCProg.Size = new System.Drawing.Size(96, 25);
            this.buttonNTCProg.TabIndex = 10;
            this.buttonNTCProg.Text = "Program NTC";
            this.buttonNTCProg.Click += new System.EventHandler(this.buttonNTCProg_Click);
            // 
            // chartNTC
            // 
            chartArea3.Name = "ChartArea1";
            this.chartNTC.ChartAreas.Add(chartArea3);
            this.chartNTC.Location = new System.Drawing.Point(410, 40);
            this.chartNTC.Name = "chartNTC";
            series3.ChartArea = "ChartArea1";
            series3.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
            series3.Name = "Series1";
            this.chartNTC.Series.Add(series3);
            this.chartNTC.Size = new System.Drawing.Size(390, 200);
            this.chartNTC.TabIndex = 11;
            // 
            // buttonEMRead
            // 
            this.buttonEMRead.Location = new System.Drawing.Point(10, 250);
            this.buttonEMRead.Name = "buttonEMRead";
            this.buttonEMRead.Size = new System.Drawing.Size(90, 25);
            this.buttonEMRead.TabIndex = 12;
            this.buttonEMRead.Text = "Read EM";
            this.buttonEMRead.Click += new System.EventHandler(this.buttonEMRead_Click);
            // 
            // buttonEMProg
            // 
            this.buttonEMProg.Location = new System.Drawing.Point(106, 250);
            this.buttonEMProg.Name = "buttonEMProg";
            this.buttonEMProg.Size = new System.Drawing.Size(90, 25);
            this.buttonEMProg.TabIndex = 13;
            this.buttonEMProg.Text = "Program EM";
            this.buttonEMProg.Visible = false;
            this.buttonEMProg.Click += new System.EventHandler(this.buttonEMProg_Click);
            // 
            // labelEMP
            // 
            this.labelEMP.AutoSize = true;
            this.labelEMP.Location = new System.Drawing.Point(10, 287);
            this.labelEMP.Name = "labelEMP";
            this.labelEMP.Size = new System.Drawing.Size(53, 13);
            this.labelEMP.TabIndex = 14;
            this.labelEMP.Text = "EM Power";
            this.labelEMP.Visible = false;
            // 
            // textBoxEMPower
            // 
            this.textBoxEMPower.Location = new System.Drawing.Point(110, 284);
            this.textBoxEMPower.Name = "textBoxEMPower";
            this.textBoxEMPower.Size = new System.Drawing.Size(60, 20);
            this.textBoxEMPower.TabIndex = 15;
            this.textBoxEMPower.Visible = false;
            // 
            // label24W
            // 
            this.label24W.AutoSize = true;
            this.label24W.Location = new System.Drawing.Point(176, 287);
            this.label24W.Name = "label24W";
            this.label24W.Size = new System.Drawing.Size(18, 13);
            this.label24W.TabIndex = 16;
            this.label24W.Text = "W";
            this.label24W.Visible = false;
            // 
            // labelEMSelfD
            // 
            this.labelEMSelfD.AutoSize = true;
            this.labelEMSelfD.Location = new System.Drawing.Point(10, 313);
            this.labelEMSelfD.Name = "labelEMSelfD";
            this.labelEMSelfD.Size = new System.Drawing.Size(91, 13);
            this.labelEMSelfD.TabIndex = 17;
            this.labelEMSelfD.Text = "EM Self-Diagnose";
            this.labelEMSelfD.Visible = false;
            // 
            // comboBoxEMSelfD
            // 
            this.comboBoxEMSelfD.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxEMSelfD.FormattingEnabled = true;
            this.comboBoxEMSelfD.Items.AddRange(new object[] {
            "0 off",
            "1 on"});
            this.comboBoxEMSelfD.Location = new System.Drawing.Point(110, 310);
            this.comboBoxEMSelfD.Name = "comboBoxEMSelfD";
            this.comboBoxEMSelfD.Size = new System.Drawing.Size(86, 21);
            this.comboBoxEMSelfD.TabIndex = 18;
            this.comboBoxEMSelfD.Visible = false;
            // 
            // Main
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(820, 600);
            this.Controls.Add(this.tabControlMain);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.menuStrip1);
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "Main";
            this.Text = "Valnera Setting Tool";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form1_FormClosing);
            this.Load += new System.EventHandler(this.Form1_Load);
            this.SizeChanged += new System.EventHandler(this.Form1_SizeChanged);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.tabControlMain.ResumeLayout(false);
            this.tabPageCurrent.ResumeLayout(false);
            this.tabPageCurrent.PerformLayout();
            this.tabPageVoltage.ResumeLayout(false);
            this.tabPageVoltage.PerformLayout();
            this.Advanced_Setting.ResumeLayout(false);
            this.Advanced_Setting.PerformLayout();
            this.groupBoxCurrent.ResumeLayout(false);
            this.groupBoxCurrent.PerformLayout();
            this.groupBoxVoltage.ResumeLayout(false);
            this.groupBoxVoltage.PerformLayout();
            this.groupBoxDALI.ResumeLayout(false);
            this.groupBoxDALI.PerformLayout();
            this.groupBoxDMX.ResumeLayout(false);
            this.groupBoxDMX.PerformLayout();
            this.groupBoxDIM.ResumeLayout(false);
            this.groupBoxDIM.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxCurve)).EndInit();
            this.groupBoxMultCH.ResumeLayout(false);
            this.panelDataProbe.ResumeLayout(false);
            this.panelDataProbe.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownFF)).EndInit();
            this.Runtime_Total.ResumeLayout(false);
            this.Runtime_Total.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chart1)).EndInit();
            this.Scan_SNID.ResumeLayout(false);
            this.Scan_SNID.PerformLayout();
            this.OTP.ResumeLayout(false);
            this.OTP.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chartOTP)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chartNTC)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.IO.Ports.SerialPort serialPort1;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Timer timerOT;
        private System.Drawing.Printing.PrintDocument printDocument;
        private System.Windows.Forms.PrintDialog printDialog;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem openToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem saveToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toolsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem readRuntimeInfoToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem superUserToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem firmwareUpdateToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem customCurveBrowserToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem enableLocalLogToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exportLogFileToCsvToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem enablePrintToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem userManualToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem webToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem1;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel Com1_Status;
        private System.Windows.Forms.ToolStripStatusLabel Program1_Status;
        private System.Windows.Forms.ToolStripDropDownButton Log_DropDownButton;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem3;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel3;
        private System.Windows.Forms.TabControl tabControlMain;
        private System.Windows.Forms.TabPage tabPageCurrent;
        private System.Windows.Forms.TextBox Input_Current_Cu;
        private System.Windows.Forms.Button Bu_Read_Cu;
        private System.Windows.Forms.Button Bu_Auto_Cu;
        private System.Windows.Forms.TabPage tabPageVoltage;
        private System.Windows.Forms.TextBox Input_Voltage_Vo;
        private System.Windows.Forms.Button Bu_Read_Vo;
        private System.Windows.Forms.Button Bu_Auto_Vo;
        private System.Windows.Forms.TabPage Advanced_Setting;
        private System.Windows.Forms.TextBox textBoxLbDUTTYPE;
        private System.Windows.Forms.TextBox textBoxLbSNID;
        private System.Windows.Forms.Button buttonMRD;
        private System.Windows.Forms.GroupBox groupBoxCurrent;
        private System.Windows.Forms.TextBox Current_Ad;
        private System.Windows.Forms.GroupBox groupBoxVoltage;
        private System.Windows.Forms.TextBox Voltage_Ad;
        private System.Windows.Forms.GroupBox groupBoxDALI;
        private System.Windows.Forms.TextBox DALIAdd_Ad;
        private System.Windows.Forms.GroupBox groupBoxDMX;
        private System.Windows.Forms.TextBox DmxAddress_Ad;
        private System.Windows.Forms.RadioButton Terminal_Yes;
        private System.Windows.Forms.RadioButton Terminal_No;
        private System.Windows.Forms.GroupBox groupBoxDIM;
        private System.Windows.Forms.TextBox Percent_Ad;
        private System.Windows.Forms.ComboBox Dimming_Curve_Ad;
        private System.Windows.Forms.PictureBox pictureBoxCurve;
        private System.Windows.Forms.Button Curve_Browser;
        private System.Windows.Forms.GroupBox groupBoxMultCH;
        private System.Windows.Forms.Button Channel_Browser;
        private System.Windows.Forms.Button Bu_Program_Ad;
        private System.Windows.Forms.Button Bu_Clear_Ad;
        private System.Windows.Forms.Button Bu_Save_Ad;
        private System.Windows.Forms.Button buttonAutoProg;
        private System.Windows.Forms.ProgressBar progressBarM;
        private System.Windows.Forms.Panel panelDataProbe;
        private System.Windows.Forms.TextBox textBoxEEP;
        private System.Windows.Forms.Button buttonProbeRead;
        private System.Windows.Forms.RichTextBox richTextBoxProbe;
        private System.Windows.Forms.Button buttonS1;
        private System.Windows.Forms.TextBox textBoxPrinter;
        private System.Windows.Forms.Button buttonS2;
        private System.Windows.Forms.Button buttonS3;
        private System.Windows.Forms.Label labelf22;
        private System.Windows.Forms.NumericUpDown numericUpDownFF;
        private System.Windows.Forms.Button button1PrtParaLabel;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.TabPage Runtime_Total;
        private System.Windows.Forms.Button Bu_ReadTime_Rt;
        private System.Windows.Forms.TextBox Runtime_Rt;
        private System.Windows.Forms.Label Time_Unit;
        private System.Windows.Forms.TextBox Runtime_Ot;
        private System.Windows.Forms.Label Time_Unit2;
        private System.Windows.Forms.Label labelCurrentTemp;
        private System.Windows.Forms.Button Bu_GETEM_Time;
        private System.Windows.Forms.TextBox textBoxEMTime;
        private System.Windows.Forms.TextBox textBoxEMCycles;
        private System.Windows.Forms.DataVisualization.Charting.Chart chart1;
        private System.Windows.Forms.TabPage Scan_SNID;
        private System.Windows.Forms.TextBox textBoxSNwrt;
        private System.Windows.Forms.Button buttonWriteSNID;
        private System.Windows.Forms.CheckBox checkBoxCC;
        private System.Windows.Forms.ProgressBar progressBarSNID;
        private System.Windows.Forms.TabPage OTP;
        private System.Windows.Forms.TextBox textBoxOTP1;
        private System.Windows.Forms.TextBox textBoxOTP2;
        private System.Windows.Forms.TextBox textBoxOTP3;
        private System.Windows.Forms.Button buttonOTPRead;
        private System.Windows.Forms.Button buttonOTPProg;
        private System.Windows.Forms.DataVisualization.Charting.Chart chartOTP;
        private System.Windows.Forms.TextBox textBoxNTC1;
        private System.Windows.Forms.TextBox textBoxNTC2;
        private System.Windows.Forms.TextBox textBoxNTC3;
        private System.Windows.Forms.Button buttonNTCRead;
        private System.Windows.Forms.Button buttonNTCProg;
        private System.Windows.Forms.DataVisualization.Charting.Chart chartNTC;
        private System.Windows.Forms.Button buttonEMRead;
        private System.Windows.Forms.Button buttonEMProg;
        private System.Windows.Forms.Label labelEMP;
        private System.Windows.Forms.TextBox textBoxEMPower;
        private System.Windows.Forms.Label label24W;
        private System.Windows.Forms.Label labelEMSelfD;
        private System.Windows.Forms.ComboBox comboBoxEMSelfD;
    }
}
