namespace TEMPerLive
{
    partial class FormMain
    {
        private System.ComponentModel.IContainer components = null;
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.picComputer = new System.Windows.Forms.PictureBox();
            this.lblTemperNO = new System.Windows.Forms.Label();
            this.cboPortName = new System.Windows.Forms.ComboBox();
            this.btnConnect = new System.Windows.Forms.Button();
            this.btnDisconnect = new System.Windows.Forms.Button();
            this.btnStopRead = new System.Windows.Forms.Button();
            this.btnExit = new System.Windows.Forms.Button();
            this.panelBattery = new System.Windows.Forms.Panel();
            this.plLogin = new System.Windows.Forms.Panel();
            this.txtLoginPassword = new System.Windows.Forms.TextBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.labLoginMessage = new System.Windows.Forms.Label();
            this.labFogotPassword = new System.Windows.Forms.Label();
            this.plAdminMain = new System.Windows.Forms.Panel();
            this.chbAdminLED1 = new System.Windows.Forms.CheckBox();
            this.chbAdminLED2 = new System.Windows.Forms.CheckBox();
            this.btnAdminInit = new System.Windows.Forms.Button();
            this.labAdminInitInfo = new System.Windows.Forms.Label();
            this.btnTestRecord = new System.Windows.Forms.Button();
            this.labTestRecord = new System.Windows.Forms.Label();
            this.radAdminEEPORM1 = new System.Windows.Forms.RadioButton();
            this.radAdminWritEEPORM1 = new System.Windows.Forms.RadioButton();
            this.radAdminEEPORM2 = new System.Windows.Forms.RadioButton();
            this.radAdminWritEEPORM2 = new System.Windows.Forms.RadioButton();
            this.radAdminEEPORM3 = new System.Windows.Forms.RadioButton();
            this.radAdminWritEEPORM3 = new System.Windows.Forms.RadioButton();
            this.btnAdminERead = new System.Windows.Forms.Button();
            this.btnAdminEwrit = new System.Windows.Forms.Button();
            this.btnAdminColse = new System.Windows.Forms.Button();
            this.tabMain = new System.Windows.Forms.TabControl();
            this.tabPagePreset = new System.Windows.Forms.TabPage();
            this.tabPageUpload = new System.Windows.Forms.TabPage();
            this.tabPageCurve = new System.Windows.Forms.TabPage();
            this.tabPageRealTime = new System.Windows.Forms.TabPage();
            this.tabPageDevice = new System.Windows.Forms.TabPage();
            this.tabPageSetting = new System.Windows.Forms.TabPage();
            this.tabPageFormat = new System.Windows.Forms.TabPage();
            this.tabPageTools = new System.Windows.Forms.TabPage();
            this.tabPageAbout = new System.Windows.Forms.TabPage();
            this.labShowInterval = new System.Windows.Forms.Label();
            this.lstIntervalH = new System.Windows.Forms.NumericUpDown();
            this.lstIntervalM = new System.Windows.Forms.NumericUpDown();
            this.lstIntervalS = new System.Windows.Forms.NumericUpDown();
            this.labMaxTime = new System.Windows.Forms.Label();
            this.NupUpLimit = new System.Windows.Forms.NumericUpDown();
            this.labUint = new System.Windows.Forms.Label();
            this.NupDown = new System.Windows.Forms.NumericUpDown();
            this.labUnitTow = new System.Windows.Forms.Label();
            this.RBunitC = new System.Windows.Forms.RadioButton();
            this.RBunitF = new System.Windows.Forms.RadioButton();
            this.lstLED1interval = new System.Windows.Forms.NumericUpDown();
            this.dateTimePicker1 = new System.Windows.Forms.DateTimePicker();
            this.btnStartSave = new System.Windows.Forms.Button();
            this.labLife = new System.Windows.Forms.Label();
            this.labTimes = new System.Windows.Forms.Label();
            this.labHourAndTimes = new System.Windows.Forms.Label();
            this.btnUpload = new System.Windows.Forms.Button();
            this.btnStopUpload = new System.Windows.Forms.Button();
            this.lblPlan = new System.Windows.Forms.Label();
            this.btnExportData = new System.Windows.Forms.Button();
            this.btnPrint = new System.Windows.Forms.Button();
            this.labSetTime = new System.Windows.Forms.Label();
            this.labDelay = new System.Windows.Forms.Label();
            this.LabStartTime = new System.Windows.Forms.Label();
            this.labRecordEndTime = new System.Windows.Forms.Label();
            this.LabRecordINT = new System.Windows.Forms.Label();
            this.labTotalTime = new System.Windows.Forms.Label();
            this.LabMaxTEMP = new System.Windows.Forms.Label();
            this.LabAverageTemp = new System.Windows.Forms.Label();
            this.LabMinTemp = new System.Windows.Forms.Label();
            this.LabLEDread1 = new System.Windows.Forms.Label();
            this.LabTotalLog = new System.Windows.Forms.Label();
            this.plPrint = new System.Windows.Forms.Panel();
            this.txtPrintTitle = new System.Windows.Forms.TextBox();
            this.txtPrintFont = new System.Windows.Forms.TextBox();
            this.btnPrintFontSelec = new System.Windows.Forms.Button();
            this.cboPrint = new System.Windows.Forms.ComboBox();
            this.button2 = new System.Windows.Forms.Button();
            this.btnPrintPerView = new System.Windows.Forms.Button();
            this.btnPrintAPage = new System.Windows.Forms.Button();
            this.btnClosePrint = new System.Windows.Forms.Button();
            this.dgvShowTemperature = new System.Windows.Forms.DataGridView();
            this.radHistory = new System.Windows.Forms.RadioButton();
            this.radioButton2 = new System.Windows.Forms.RadioButton();
            this.btnStartCurve = new System.Windows.Forms.Button();
            this.btnStopReal = new System.Windows.Forms.Button();
            this.btnBrowse = new System.Windows.Forms.Button();
            this.axTChart1 = new AxTeeChart.AxTChart();
            this.plBatteryValue = new System.Windows.Forms.Panel();
            this.rabCurrent = new System.Windows.Forms.RadioButton();
            this.rabVolt = new System.Windows.Forms.RadioButton();
            this.axTChart2 = new AxTeeChart.AxTChart();
            this.NUPledFlash = new System.Windows.Forms.NumericUpDown();
            this.NUPreadS = new System.Windows.Forms.NumericUpDown();
            this.NUPreadMS = new System.Windows.Forms.NumericUpDown();
            this.btnReadNow = new System.Windows.Forms.Button();
            this.lvwRealTime = new System.Windows.Forms.ListView();
            this.labMaxTemprature = new System.Windows.Forms.Label();
            this.labLimit = new System.Windows.Forms.Label();
            this.labelUse = new System.Windows.Forms.Label();
            this.lblPercent = new System.Windows.Forms.Label();
            this.proEEpormPercent = new System.Windows.Forms.ProgressBar();
            this.labelTotal = new System.Windows.Forms.Label();
            this.cboLanguageSetting = new System.Windows.Forms.ComboBox();
            this.cboStartPage = new System.Windows.Forms.ComboBox();
            this.txtTEMPerNO = new System.Windows.Forms.TextBox();
            this.btnUpdateTEMPerNO = new System.Windows.Forms.Button();
            this.chbPassword = new System.Windows.Forms.CheckBox();
            this.txtRepair = new System.Windows.Forms.TextBox();
            this.btnAppReapir = new System.Windows.Forms.Button();
            this.rabPasswordEnable = new System.Windows.Forms.RadioButton();
            this.rabPasswordDisable = new System.Windows.Forms.RadioButton();
            this.btnDelete = new System.Windows.Forms.Button();
            this.txtAddress = new System.Windows.Forms.TextBox();
            this.txtAddValue = new System.Windows.Forms.TextBox();
            this.btnWriteValue = new System.Windows.Forms.Button();
            this.btnReadValue = new System.Windows.Forms.Button();
            this.btnManulReset = new System.Windows.Forms.Button();
            this.btnAdmin = new System.Windows.Forms.Button();
            this.labAbout = new System.Windows.Forms.Label();
            this.RTB1 = new System.Windows.Forms.RichTextBox();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolLabMain = new System.Windows.Forms.ToolStripStatusLabel();
            this.SP = new System.IO.Ports.SerialPort(this.components);
            this.timerSaveInfo = new System.Windows.Forms.Timer(this.components);
            this.timerLogin = new System.Windows.Forms.Timer(this.components);
            this.timerDeviceInfo = new System.Windows.Forms.Timer(this.components);
            this.timerRealTime = new System.Windows.Forms.Timer(this.components);
            this.timerBattery = new System.Windows.Forms.Timer(this.components);
            this.errPwdLength = new System.Windows.Forms.ErrorProvider(this.components);
            this.saveFileDialogSaveData = new System.Windows.Forms.SaveFileDialog();
            this.opendialog = new System.Windows.Forms.OpenFileDialog();
            this.fontDialogPrint = new System.Windows.Forms.FontDialog();
            this.printDocumentMain = new System.Drawing.Printing.PrintDocument();
            this.pageSetupDialogMain = new System.Windows.Forms.PageSetupDialog();
            this.printDialogMain = new System.Windows.Forms.PrintDialog();
            this.printPreviewDialogMain = new System.Windows.Forms.PrintPreviewDialog();
            this.panelBattery.SuspendLayout();
            this.plLogin.SuspendLayout();
            this.plAdminMain.SuspendLayout();
            this.tabMain.SuspendLayout();
            this.tabPagePreset.SuspendLayout();
            this.tabPageUpload.SuspendLayout();
            this.tabPageCurve.SuspendLayout();
            this.tabPageRealTime.SuspendLayout();
            this.tabPageDevice.SuspendLayout();
            this.tabPageSetting.SuspendLayout();
            this.tabPageFormat.SuspendLayout();
            this.tabPageTools.SuspendLayout();
            this.tabPageAbout.SuspendLayout();
            this.plPrint.SuspendLayout();
            this.plBatteryValue.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picComputer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstIntervalH)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstIntervalM)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstIntervalS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NupUpLimit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NupDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstLED1interval)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvShowTemperature)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUPledFlash)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUPreadS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUPreadMS)).BeginInit();
            this.SuspendLayout();
            // 
            // picComputer
            // 
            this.picComputer.Location = new System.Drawing.Point(8, 8);
            this.picComputer.Name = "picComputer";
            this.picComputer.Size = new System.Drawing.Size(24, 24);
            // 
            // lblTemperNO
            // 
            this.lblTemperNO.AutoSize = true;
            this.lblTemperNO.Location = new System.Drawing.Point(40, 13);
            this.lblTemperNO.Name = "lblTemperNO";
            this.lblTemperNO.Text = "NO:";
            this.lblTemperNO.MouseEnter += new System.EventHandler(this.lblTemperNO_MouseEnter);
            this.lblTemperNO.MouseLeave += new System.EventHandler(this.lblTemperNO_MouseLeave);
            // 
            // cboPortName
            // 
            this.cboPortName.Location = new System.Drawing.Point(250, 9);
            this.cboPortName.Name = "cboPortName";
            this.cboPortName.Size = new System.Drawing.Size(150, 20);
            // 
            // btnConnect
            // 
            this.btnConnect.Location = new System.Drawing.Point(410, 8);
            this.btnConnect.Name = "btnConnect";
            this.btnConnect.Size = new System.Drawing.Size(75, 25);
            this.btnConnect.Click += new System.EventHandler(this.btnConnect_Click);
            // 
            // btnDisconnect
            // 
            this.btnDisconnect.Enabled = false;
            this.btnDisconnect.Location = new System.Drawing.Point(490, 8);
            this.btnDisconnect.Name = "btnDisconnect";
            this.btnDisconnect.Size = new System.Drawing.Size(75, 25);
            this.btnDisconnect.MouseEnter += new System.EventHandler(this.btnDisconnect_MouseEnter);
            this.btnDisconnect.MouseLeave += new System.EventHandler(this.btnDisconnect_MouseLeave);
            this.btnDisconnect.Click += new System.EventHandler(this.btnDisconnect_Click);
            // 
            // btnStopRead
            // 
            this.btnStopRead.Enabled = false;
            this.btnStopRead.Location = new System.Drawing.Point(570, 8);
            this.btnStopRead.Name = "btnStopRead";
            this.btnStopRead.Size = new System.Drawing.Size(75, 25);
            this.btnStopRead.MouseEnter += new System.EventHandler(this.btnStopRead_MouseEnter);
            this.btnStopRead.MouseLeave += new System.EventHandler(this.btnStopRead_MouseLeave);
            this.btnStopRead.Click += new System.EventHandler(this.btnStopRead_Click);
            // 
            // btnExit
            // 
            this.btnExit.Location = new System.Drawing.Point(650, 8);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(75, 25);
            this.btnExit.MouseEnter += new System.EventHandler(this.btnExit_MouseEnter);
            this.btnExit.MouseLeave += new System.EventHandler(this.btnExit_MouseLeave);
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // panelBattery
            // 
            this.panelBattery.BackColor = System.Drawing.Color.LimeGreen;
            this.panelBattery.Location = new System.Drawing.Point(740, 10);
            this.panelBattery.Name = "panelBattery";
            this.panelBattery.Size = new System.Drawing.Size(40, 20);
            this.panelBattery.Click += new System.EventHandler(this.panelBattery_Click);
            // 
            // plLogin
            // 
            this.plLogin.Controls.Add(this.txtLoginPassword);
            this.plLogin.Controls.Add(this.btnOK);
            this.plLogin.Controls.Add(this.btnCancel);
            this.plLogin.Controls.Add(this.labLoginMessage);
            this.plLogin.Controls.Add(this.labFogotPassword);
            this.plLogin.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.plLogin.Location = new System.Drawing.Point(240, 150);
            this.plLogin.Name = "plLogin";
            this.plLogin.Size = new System.Drawing.Size(320, 130);
            this.plLogin.Visible = false;
            // 
            // txtLoginPassword
            // 
            this.txtLoginPassword.Location = new System.Drawing.Point(120, 12);
            this.txtLoginPassword.Name = "txtLoginPassword";
            this.txtLoginPassword.PasswordChar = '*';
            this.txtLoginPassword.Size = new System.Drawing.Size(100, 21);
            this.txtLoginPassword.TextChanged += new System.EventHandler(this.txtLoginPassword_TextChanged);
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(20, 50);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(90, 25);
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(130, 50);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(90, 25);
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // labLoginMessage
            // 
            this.labLoginMessage.AutoSize = true;
            this.labLoginMessage.Location = new System.Drawing.Point(10, 85);
            this.labLoginMessage.Name = "labLoginMessage";
            this.labLoginMessage.Text = "";
            // 
            // labFogotPassword
            // 
            this.labFogotPassword.AutoSize = true;
            this.labFogotPassword.Enabled = false;
            this.labFogotPassword.Location = new System.Drawing.Point(10, 105);
            this.labFogotPassword.Name = "labFogotPassword";
            this.labFogotPassword.Visible = false;
            this.labFogotPassword.Click += new System.EventHandler(this.labFogotPassword_Click);
            this.labFogotPassword.MouseEnter += new System.EventHandler(this.labFogotPassword_MouseEnter);
            this.labFogotPassword.MouseLeave += new System.EventHandler(this.labFogotPassword_MouseLeave);
            // 
            // plAdminMain
            // 
            this.plAdminMain.Controls.Add(this.chbAdminLED1);
            this.plAdminMain.Controls.Add(this.chbAdminLED2);
            this.plAdminMain.Controls.Add(this.btnAdminInit);
            this.plAdminMain.Controls.Add(this.labAdminInitInfo);
            this.plAdminMain.Controls.Add(this.btnTestRecord);
            this.plAdminMain.Controls.Add(this.labTestRecord);
            this.plAdminMain.Controls.Add(this.radAdminEEPORM1);
            this.plAdminMain.Controls.Add(this.radAdminWritEEPORM1);
            this.plAdminMain.Controls.Add(this.radAdminEEPORM2);
            this.plAdminMain.Controls.Add(this.radAdminWritEEPORM2);
            this.plAdminMain.Controls.Add(this.radAdminEEPORM3);
            this.plAdminMain.Controls.Add(this.radAdminWritEEPORM3);
            this.plAdminMain.Controls.Add(this.btnAdminERead);
            this.plAdminMain.Controls.Add(this.btnAdminEwrit);
            this.plAdminMain.Controls.Add(this.btnAdminColse);
            this.plAdminMain.Location = new System.Drawing.Point(240, 120);
            this.plAdminMain.Name = "plAdminMain";
            this.plAdminMain.Size = new System.Drawing.Size(320, 200);
            this.plAdminMain.Visible = false;
            // 
            // chbAdminLED1
            // 
            this.chbAdminLED1.AutoSize = true;
            this.chbAdminLED1.Location = new System.Drawing.Point(10, 10);
            this.chbAdminLED1.Name = "chbAdminLED1";
            this.chbAdminLED1.Text = "LED1";
            this.chbAdminLED1.CheckedChanged += new System.EventHandler(this.chbAdminLED1_CheckedChanged);
            // 
            // chbAdminLED2
            // 
            this.chbAdminLED2.AutoSize = true;
            this.chbAdminLED2.Location = new System.Drawing.Point(120, 10);
            this.chbAdminLED2.Name = "chbAdminLED2";
            this.chbAdminLED2.Text = "LED2";
            this.chbAdminLED2.CheckedChanged += new System.EventHandler(this.chbAdminLED2_CheckedChanged);
            // 
            // btnAdminInit
            // 
            this.btnAdminInit.Location = new System.Drawing.Point(10, 40);
            this.btnAdminInit.Name = "btnAdminInit";
            this.btnAdminInit.Size = new System.Drawing.Size(90, 25);
            this.btnAdminInit.Click += new System.EventHandler(this.btnAdminInit_Click);
            // 
            // labAdminInitInfo
            // 
            this.labAdminInitInfo.AutoSize = true;
            this.labAdminInitInfo.Location = new System.Drawing.Point(110, 40);
            this.labAdminInitInfo.Name = "labAdminInitInfo";
            this.labAdminInitInfo.Text = "";
            // 
            // btnTestRecord
            // 
            this.btnTestRecord.Location = new System.Drawing.Point(10, 70);
            this.btnTestRecord.Name = "btnTestRecord";
            this.btnTestRecord.Size = new System.Drawing.Size(90, 25);
            this.btnTestRecord.Click += new System.EventHandler(this.btnTestRecord_Click);
            // 
            // labTestRecord
            // 
            this.labTestRecord.AutoSize = true;
            this.labTestRecord.Location = new System.Drawing.Point(110, 75);
            this.labTestRecord.Name = "labTestRecord";
            this.labTestRecord.Text = "";
            // 
            // radAdminEEPORM1
            // 
            this.radAdminEEPORM1.AutoSize = true;
            this.radAdminEEPORM1.Checked = true;
            this.radAdminEEPORM1.Location = new System.Drawing.Point(10, 100);
            this.radAdminEEPORM1.Name = "radAdminEEPORM1";
            this.radAdminEEPORM1.Text = "EEPORM1";
            // 
            // radAdminWritEEPORM1
            // 
            this.radAdminWritEEPORM1.AutoSize = true;
            this.radAdminWritEEPORM1.Location = new System.Drawing.Point(120, 100);
            this.radAdminWritEEPORM1.Name = "radAdminWritEEPORM1";
            this.radAdminWritEEPORM1.Text = "EEPORM1";
            // 
            // radAdminEEPORM2
            // 
            this.radAdminEEPORM2.AutoSize = true;
            this.radAdminEEPORM2.Location = new System.Drawing.Point(10, 130);
            this.radAdminEEPORM2.Name = "radAdminEEPORM2";
            this.radAdminEEPORM2.Text = "EEPORM2";
            // 
            // radAdminWritEEPORM2
            // 
            this.radAdminWritEEPORM2.AutoSize = true;
            this.radAdminWritEEPORM2.Location = new System.Drawing.Point(120, 130);
            this.radAdminWritEEPORM2.Name = "radAdminWritEEPORM2";
            this.radAdminWritEEPORM2.Text = "EEPORM2";
            // 
            // radAdminEEPORM3
            // 
            this.radAdminEEPORM3.AutoSize = true;
            this.radAdminEEPORM3.Location = new System.Drawing.Point(10, 160);
            this.radAdminEEPORM3.Name = "radAdminEEPORM3";
            this.radAdminEEPORM3.Text = "EEPORM3";
            // 
            // radAdminWritEEPORM3
            // 
            this.radAdminWritEEPORM3.AutoSize = true;
            this.radAdminWritEEPORM3.Location = new System.Drawing.Point(120, 160);
            this.radAdminWritEEPORM3.Name = "radAdminWritEEPORM3";
            this.radAdminWritEEPORM3.Text = "EEPORM3";
            // 
            // btnAdminERead
            // 
            this.btnAdminERead.Location = new System.Drawing.Point(230, 100);
            this.btnAdminERead.Name = "btnAdminERead";
            this.btnAdminERead.Size = new System.Drawing.Size(80, 25);
            this.btnAdminERead.Click += new System.EventHandler(this.btnAdminERead_Click);
            // 
            // btnAdminEwrit
            // 
            this.btnAdminEwrit.Location = new System.Drawing.Point(230, 130);
            this.btnAdminEwrit.Name = "btnAdminEwrit";
            this.btnAdminEwrit.Size = new System.Drawing.Size(80, 25);
            this.btnAdminEwrit.Click += new System.EventHandler(this.btnAdminEwrit_Click);
            // 
            // btnAdminColse
            // 
            this.btnAdminColse.Location = new System.Drawing.Point(230, 170);
            this.btnAdminColse.Name = "btnAdminColse";
            this.btnAdminColse.Size = new System.Drawing.Size(80, 25);
            this.btnAdminColse.Click += new System.EventHandler(this.btnAdminColse_Click);
            // 
            // tabMain
            // 
            this.tabMain.Controls.Add(this.tabPagePreset);
            this.tabMain.Controls.Add(this.tabPageUpload);
            this.tabMain.Controls.Add(this.tabPageCurve);
            this.tabMain.Controls.Add(this.tabPageRealTime);
            this.tabMain.Controls.Add(this.tabPageDevice);
            this.tabMain.Controls.Add(this.tabPageSetting);
            this.tabMain.Controls.Add(this.tabPageFormat);
            this.tabMain.Controls.Add(this.tabPageTools);
            this.tabMain.Controls.Add(this.tabPageAbout);
            this.tabMain.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.tabMain.Location = new System.Drawing.Point(8, 40);
            this.tabMain.Name = "tabMain";
            this.tabMain.Size = new System.Drawing.Size(784, 430);
            this.tabMain.SelectedIndexChanged += new System.EventHandler(this.tabMain_SelectedIndexChanged);
            // 
            // tabPagePreset
            // 
            this.tabPagePreset.Controls.Add(this.labShowInterval);
            this.tabPagePreset.Controls.Add(this.lstIntervalH);
            this.tabPagePreset.Controls.Add(this.lstIntervalM);
            this.tabPagePreset.Controls.Add(this.lstIntervalS);
            this.tabPagePreset.Controls.Add(this.labMaxTime);
            this.tabPagePreset.Controls.Add(this.NupUpLimit);
            this.tabPagePreset.Controls.Add(this.labUint);
            this.tabPagePreset.Controls.Add(this.NupDown);
            this.tabPagePreset.Controls.Add(this.labUnitTow);
            this.tabPagePreset.Controls.Add(this.RBunitC);
            this.tabPagePreset.Controls.Add(this.RBunitF);
            this.tabPagePreset.Controls.Add(this.lstLED1interval);
            this.tabPagePreset.Controls.Add(this.dateTimePicker1);
            this.tabPagePreset.Controls.Add(this.btnStartSave);
            this.tabPagePreset.Controls.Add(this.labLife);
            this.tabPagePreset.Controls.Add(this.labTimes);
            this.tabPagePreset.Controls.Add(this.labHourAndTimes);
            this.tabPagePreset.Name = "tabPagePreset";
            // 
            // tabPageUpload
            // 
            this.tabPageUpload.Controls.Add(this.plPrint);
            this.tabPageUpload.Controls.Add(this.btnUpload);
            this.tabPageUpload.Controls.Add(this.btnStopUpload);
            this.tabPageUpload.Controls.Add(this.lblPlan);
            this.tabPageUpload.Controls.Add(this.btnExportData);
            this.tabPageUpload.Controls.Add(this.btnPrint);
            this.tabPageUpload.Controls.Add(this.labSetTime);
            this.tabPageUpload.Controls.Add(this.labDelay);
            this.tabPageUpload.Controls.Add(this.LabStartTime);
            this.tabPageUpload.Controls.Add(this.labRecordEndTime);
            this.tabPageUpload.Controls.Add(this.LabRecordINT);
            this.tabPageUpload.Controls.Add(this.labTotalTime);
            this.tabPageUpload.Controls.Add(this.LabMaxTEMP);
            this.tabPageUpload.Controls.Add(this.LabAverageTemp);
            this.tabPageUpload.Controls.Add(this.LabMinTemp);
            this.tabPageUpload.Controls.Add(this.LabLEDread1);
            this.tabPageUpload.Controls.Add(this.LabTotalLog);
            this.tabPageUpload.Controls.Add(this.dgvShowTemperature);
            this.tabPageUpload.Name = "tabPageUpload";
            // 
            // tabPageCurve
            // 
            this.tabPageCurve.Controls.Add(this.radHistory);
            this.tabPageCurve.Controls.Add(this.radioButton2);
            this.tabPageCurve.Controls.Add(this.btnStartCurve);
            this.tabPageCurve.Controls.Add(this.btnStopReal);
            this.tabPageCurve.Controls.Add(this.btnBrowse);
            this.tabPageCurve.Controls.Add(this.axTChart1);
            this.tabPageCurve.Controls.Add(this.plBatteryValue);
            this.tabPageCurve.Controls.Add(this.axTChart2);
            this.tabPageCurve.Name = "tabPageCurve";
            // 
            // tabPageRealTime
            // 
            this.tabPageRealTime.Controls.Add(this.NUPledFlash);
            this.tabPageRealTime.Controls.Add(this.NUPreadS);
            this.tabPageRealTime.Controls.Add(this.NUPreadMS);
            this.tabPageRealTime.Controls.Add(this.btnReadNow);
            this.tabPageRealTime.Controls.Add(this.lvwRealTime);
            this.tabPageRealTime.Name = "tabPageRealTime";
            // 
            // tabPageDevice
            // 
            this.tabPageDevice.Controls.Add(this.labMaxTemprature);
            this.tabPageDevice.Controls.Add(this.labLimit);
            this.tabPageDevice.Controls.Add(this.labelUse);
            this.tabPageDevice.Controls.Add(this.lblPercent);
            this.tabPageDevice.Controls.Add(this.proEEpormPercent);
            this.tabPageDevice.Controls.Add(this.labelTotal);
            this.tabPageDevice.Name = "tabPageDevice";
            // 
            // tabPageSetting
            // 
            this.tabPageSetting.Controls.Add(this.cboLanguageSetting);
            this.tabPageSetting.Controls.Add(this.cboStartPage);
            this.tabPageSetting.Controls.Add(this.txtTEMPerNO);
            this.tabPageSetting.Controls.Add(this.btnUpdateTEMPerNO);
            this.tabPageSetting.Controls.Add(this.chbPassword);
            this.tabPageSetting.Controls.Add(this.txtRepair);
            this.tabPageSetting.Controls.Add(this.btnAppReapir);
            this.tabPageSetting.Controls.Add(this.rabPasswordEnable);
            this.tabPageSetting.Controls.Add(this.rabPasswordDisable);
            this.tabPageSetting.Name = "tabPageSetting";
            // 
            // tabPageFormat
            // 
            this.tabPageFormat.Controls.Add(this.btnDelete);
            this.tabPageFormat.Name = "tabPageFormat";
            // 
            // tabPageTools
            // 
            this.tabPageTools.Controls.Add(this.txtAddress);
            this.tabPageTools.Controls.Add(this.txtAddValue);
            this.tabPageTools.Controls.Add(this.btnWriteValue);
            this.tabPageTools.Controls.Add(this.btnReadValue);
            this.tabPageTools.Controls.Add(this.btnManulReset);
            this.tabPageTools.Controls.Add(this.btnAdmin);
            this.tabPageTools.Name = "tabPageTools";
            // 
            // tabPageAbout
            // 
            this.tabPageAbout.Controls.Add(this.labAbout);
            this.tabPageAbout.Name = "tabPageAbout";
            // 
            // labShowInterval
            // 
            this.labShowInterval.AutoSize = true;
            this.labShowInterval.Location = new System.Drawing.Point(10, 15);
            this.labShowInterval.Name = "labShowInterval";
            this.labShowInterval.Text = "";
            // 
            // lstIntervalH
            // 
            this.lstIntervalH.Location = new System.Drawing.Point(10, 40);
            this.lstIntervalH.Maximum = new decimal(new int[] { 100, 0, 0, 0 });
            this.lstIntervalH.Minimum = new decimal(new int[] { 0, 0, 0, 0 });
            this.lstIntervalH.Name = "lstIntervalH";
            this.lstIntervalH.Size = new System.Drawing.Size(60, 21);
            this.lstIntervalH.ValueChanged += new System.EventHandler(this.lstIntervalH_ValueChanged);
            // 
            // lstIntervalM
            // 
            this.lstIntervalM.Location = new System.Drawing.Point(75, 40);
            this.lstIntervalM.Maximum = new decimal(new int[] { 59, 0, 0, 0 });
            this.lstIntervalM.Minimum = new decimal(new int[] { 0, 0, 0, 0 });
            this.lstIntervalM.Name = "lstIntervalM";
            this.lstIntervalM.Size = new System.Drawing.Size(60, 21);
            this.lstIntervalM.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.lstIntervalM.ValueChanged += new System.EventHandler(this.lstIntervalM_ValueChanged);
            // 
            // lstIntervalS
            // 
            this.lstIntervalS.Location = new System.Drawing.Point(140, 40);
            this.lstIntervalS.Maximum = new decimal(new int[] { 59, 0, 0, 0 });
            this.lstIntervalS.Minimum = new decimal(new int[] { 0, 0, 0, 0 });
            this.lstIntervalS.Name = "lstIntervalS";
            this.lstIntervalS.Size = new System.Drawing.Size(60, 21);
            this.lstIntervalS.ValueChanged += new System.EventHandler(this.lstIntervalS_ValueChanged);
            // 
            // labMaxTime
            // 
            this.labMaxTime.AutoSize = true;
            this.labMaxTime.Location = new System.Drawing.Point(210, 43);
            this.labMaxTime.Name = "labMaxTime";
            this.labMaxTime.Text = "";
            // 
            // NupUpLimit
            // 
            this.NupUpLimit.Location = new System.Drawing.Point(10, 80);
            this.NupUpLimit.Maximum = new decimal(new int[] { 200, 0, 0, 0 });
            this.NupUpLimit.Minimum = new decimal(new int[] { 40, 0, 0, -2147483648 });
            this.NupUpLimit.Name = "NupUpLimit";
            this.NupUpLimit.Size = new System.Drawing.Size(60, 21);
            this.NupUpLimit.Value = new decimal(new int[] { 30, 0, 0, 0 });
            this.NupUpLimit.ValueChanged += new System.EventHandler(this.NupUpLimit_ValueChanged);
            this.NupUpLimit.MouseClick += new System.Windows.Forms.MouseEventHandler(this.NupUpLimit_MouseClick);
            this.NupUpLimit.Move += new System.EventHandler(this.NupUpLimit_Move);
            // 
            // labUint
            // 
            this.labUint.AutoSize = true;
            this.labUint.Location = new System.Drawing.Point(75, 83);
            this.labUint.Name = "labUint";
            this.labUint.Text = "C";
            // 
            // NupDown
            // 
            this.NupDown.Location = new System.Drawing.Point(110, 80);
            this.NupDown.Maximum = new decimal(new int[] { 200, 0, 0, 0 });
            this.NupDown.Minimum = new decimal(new int[] { 40, 0, 0, -2147483648 });
            this.NupDown.Name = "NupDown";
            this.NupDown.Size = new System.Drawing.Size(60, 21);
            this.NupDown.Value = new decimal(new int[] { 10, 0, 0, 0 });
            this.NupDown.ValueChanged += new System.EventHandler(this.NupDown_ValueChanged);
            this.NupDown.MouseClick += new System.Windows.Forms.MouseEventHandler(this.NupDown_MouseClick);
            this.NupDown.Move += new System.EventHandler(this.NupDown_Move);
            // 
            // labUnitTow
            // 
            this.labUnitTow.AutoSize = true;
            this.labUnitTow.Location = new System.Drawing.Point(175, 83);
            this.labUnitTow.Name = "labUnitTow";
            this.labUnitTow.Text = "C";
            // 
            // RBunitC
            // 
            this.RBunitC.AutoSize = true;
            this.RBunitC.Checked = true;
            this.RBunitC.Location = new System.Drawing.Point(10, 115);
            this.RBunitC.Name = "RBunitC";
            this.RBunitC.CheckedChanged += new System.EventHandler(this.RBunitC_CheckedChanged);
            // 
            // RBunitF
            // 
            this.RBunitF.AutoSize = true;
            this.RBunitF.Location = new System.Drawing.Point(130, 115);
            this.RBunitF.Name = "RBunitF";
            // 
            // lstLED1interval
            // 
            this.lstLED1interval.Location = new System.Drawing.Point(10, 150);
            this.lstLED1interval.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.lstLED1interval.Minimum = new decimal(new int[] { 0, 0, 0, 0 });
            this.lstLED1interval.Name = "lstLED1interval";
            this.lstLED1interval.Size = new System.Drawing.Size(60, 21);
            this.lstLED1interval.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.lstLED1interval.ValueChanged += new System.EventHandler(this.lstLED1interval_ValueChanged);
            // 
            // dateTimePicker1
            // 
            this.dateTimePicker1.CustomFormat = "yyyy-MM-dd HH:mm:ss";
            this.dateTimePicker1.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePicker1.Location = new System.Drawing.Point(10, 185);
            this.dateTimePicker1.Name = "dateTimePicker1";
            this.dateTimePicker1.Size = new System.Drawing.Size(200, 21);
            this.dateTimePicker1.MouseEnter += new System.EventHandler(this.dateTimePicker1_MouseEnter);
            this.dateTimePicker1.MouseLeave += new System.EventHandler(this.dateTimePicker1_MouseLeave);
            // 
            // btnStartSave
            // 
            this.btnStartSave.Location = new System.Drawing.Point(10, 225);
            this.btnStartSave.Name = "btnStartSave";
            this.btnStartSave.Size = new System.Drawing.Size(150, 25);
            this.btnStartSave.Click += new System.EventHandler(this.btnStartSave_Click);
            // 
            // labLife
            // 
            this.labLife.AutoSize = true;
            this.labLife.Location = new System.Drawing.Point(300, 80);
            this.labLife.Name = "labLife";
            this.labLife.Text = "0h";
            this.labLife.MouseEnter += new System.EventHandler(this.labLife_MouseEnter);
            this.labLife.MouseLeave += new System.EventHandler(this.labLife_MouseLeave);
            // 
            // labTimes
            // 
            this.labTimes.AutoSize = true;
            this.labTimes.Location = new System.Drawing.Point(300, 105);
            this.labTimes.Name = "labTimes";
            this.labTimes.Text = "0x";
            this.labTimes.MouseEnter += new System.EventHandler(this.labTimes_MouseEnter);
            this.labTimes.MouseLeave += new System.EventHandler(this.labTimes_MouseLeave);
            // 
            // labHourAndTimes
            // 
            this.labHourAndTimes.AutoSize = true;
            this.labHourAndTimes.Location = new System.Drawing.Point(300, 130);
            this.labHourAndTimes.Name = "labHourAndTimes";
            this.labHourAndTimes.Text = "";
            // 
            // btnUpload
            // 
            this.btnUpload.Location = new System.Drawing.Point(10, 10);
            this.btnUpload.Name = "btnUpload";
            this.btnUpload.Size = new System.Drawing.Size(85, 25);
            this.btnUpload.Click += new System.EventHandler(this.btnUpload_Click);
            // 
            // btnStopUpload
            // 
            this.btnStopUpload.Enabled = false;
            this.btnStopUpload.Location = new System.Drawing.Point(100, 10);
            this.btnStopUpload.Name = "btnStopUpload";
            this.btnStopUpload.Size = new System.Drawing.Size(85, 25);
            this.btnStopUpload.Click += new System.EventHandler(this.btnStopUpload_Click);
            this.btnStopUpload.MouseEnter += new System.EventHandler(this.btnStopUpload_MouseEnter);
            this.btnStopUpload.MouseLeave += new System.EventHandler(this.btnStopUpload_MouseLeave);
            // 
            // lblPlan
            // 
            this.lblPlan.AutoSize = true;
            this.lblPlan.Location = new System.Drawing.Point(190, 15);
            this.lblPlan.Name = "lblPlan";
            this.lblPlan.Text = "";
            // 
            // btnExportData
            // 
            this.btnExportData.Location = new System.Drawing.Point(300, 10);
            this.btnExportData.Name = "btnExportData";
            this.btnExportData.Size = new System.Drawing.Size(85, 25);
            this.btnExportData.Click += new System.EventHandler(this.btnExportData_Click);
            this.btnExportData.MouseLeave += new System.EventHandler(this.btnExportData_MouseLeave);
            // 
            // btnPrint
            // 
            this.btnPrint.Location = new System.Drawing.Point(390, 10);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(85, 25);
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // labSetTime
            // 
            this.labSetTime.AutoSize = true;
            this.labSetTime.Location = new System.Drawing.Point(10, 45);
            this.labSetTime.Name = "labSetTime";
            // 
            // labDelay
            // 
            this.labDelay.AutoSize = true;
            this.labDelay.Location = new System.Drawing.Point(10, 65);
            this.labDelay.Name = "labDelay";
            // 
            // LabStartTime
            // 
            this.LabStartTime.AutoSize = true;
            this.LabStartTime.Location = new System.Drawing.Point(10, 85);
            this.LabStartTime.Name = "LabStartTime";
            // 
            // labRecordEndTime
            // 
            this.labRecordEndTime.AutoSize = true;
            this.labRecordEndTime.Location = new System.Drawing.Point(10, 105);
            this.labRecordEndTime.Name = "labRecordEndTime";
            // 
            // LabRecordINT
            // 
            this.LabRecordINT.AutoSize = true;
            this.LabRecordINT.Location = new System.Drawing.Point(10, 125);
            this.LabRecordINT.Name = "LabRecordINT";
            // 
            // labTotalTime
            // 
            this.labTotalTime.AutoSize = true;
            this.labTotalTime.Location = new System.Drawing.Point(10, 145);
            this.labTotalTime.Name = "labTotalTime";
            // 
            // LabMaxTEMP
            // 
            this.LabMaxTEMP.AutoSize = true;
            this.LabMaxTEMP.Location = new System.Drawing.Point(380, 45);
            this.LabMaxTEMP.Name = "LabMaxTEMP";
            // 
            // LabAverageTemp
            // 
            this.LabAverageTemp.AutoSize = true;
            this.LabAverageTemp.Location = new System.Drawing.Point(380, 65);
            this.LabAverageTemp.Name = "LabAverageTemp";
            // 
            // LabMinTemp
            // 
            this.LabMinTemp.AutoSize = true;
            this.LabMinTemp.Location = new System.Drawing.Point(380, 85);
            this.LabMinTemp.Name = "LabMinTemp";
            // 
            // LabLEDread1
            // 
            this.LabLEDread1.AutoSize = true;
            this.LabLEDread1.Location = new System.Drawing.Point(380, 105);
            this.LabLEDread1.Name = "LabLEDread1";
            // 
            // LabTotalLog
            // 
            this.LabTotalLog.AutoSize = true;
            this.LabTotalLog.Location = new System.Drawing.Point(380, 125);
            this.LabTotalLog.Name = "LabTotalLog";
            // 
            // plPrint
            // 
            this.plPrint.Controls.Add(this.txtPrintTitle);
            this.plPrint.Controls.Add(this.txtPrintFont);
            this.plPrint.Controls.Add(this.btnPrintFontSelec);
            this.plPrint.Controls.Add(this.cboPrint);
            this.plPrint.Controls.Add(this.button2);
            this.plPrint.Controls.Add(this.btnPrintPerView);
            this.plPrint.Controls.Add(this.btnPrintAPage);
            this.plPrint.Controls.Add(this.btnClosePrint);
            this.plPrint.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.plPrint.Location = new System.Drawing.Point(200, 100);
            this.plPrint.Name = "plPrint";
            this.plPrint.Size = new System.Drawing.Size(380, 160);
            this.plPrint.Visible = false;
            // 
            // txtPrintTitle
            // 
            this.txtPrintTitle.Location = new System.Drawing.Point(10, 10);
            this.txtPrintTitle.Name = "txtPrintTitle";
            this.txtPrintTitle.Size = new System.Drawing.Size(250, 21);
            // 
            // txtPrintFont
            // 
            this.txtPrintFont.Location = new System.Drawing.Point(10, 40);
            this.txtPrintFont.Name = "txtPrintFont";
            this.txtPrintFont.ReadOnly = true;
            this.txtPrintFont.Size = new System.Drawing.Size(250, 21);
            // 
            // btnPrintFontSelec
            // 
            this.btnPrintFontSelec.Location = new System.Drawing.Point(270, 38);
            this.btnPrintFontSelec.Name = "btnPrintFontSelec";
            this.btnPrintFontSelec.Size = new System.Drawing.Size(95, 25);
            this.btnPrintFontSelec.Click += new System.EventHandler(this.btnPrintFontSelec_Click);
            // 
            // cboPrint
            // 
            this.cboPrint.Location = new System.Drawing.Point(10, 70);
            this.cboPrint.Name = "cboPrint";
            this.cboPrint.Size = new System.Drawing.Size(80, 20);
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(100, 68);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(95, 25);
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // btnPrintPerView
            // 
            this.btnPrintPerView.Location = new System.Drawing.Point(10, 110);
            this.btnPrintPerView.Name = "btnPrintPerView";
            this.btnPrintPerView.Size = new System.Drawing.Size(95, 25);
            this.btnPrintPerView.Click += new System.EventHandler(this.btnPrintPerView_Click);
            // 
            // btnPrintAPage
            // 
            this.btnPrintAPage.Location = new System.Drawing.Point(120, 110);
            this.btnPrintAPage.Name = "btnPrintAPage";
            this.btnPrintAPage.Size = new System.Drawing.Size(95, 25);
            this.btnPrintAPage.Click += new System.EventHandler(this.btnPrintAPage_Click);
            // 
            // btnClosePrint
            // 
            this.btnClosePrint.Location = new System.Drawing.Point(230, 110);
            this.btnClosePrint.Name = "btnClosePrint";
            this.btnClosePrint.Size = new System.Drawing.Size(95, 25);
            this.btnClosePrint.Click += new System.EventHandler(this.btnClosePrint_Click);
            // 
            // dgvShowTemperature
            // 
            this.dgvShowTemperature.AllowUserToAddRows = false;
            this.dgvShowTemperature.Location = new System.Drawing.Point(10, 170);
            this.dgvShowTemperature.Name = "dgvShowTemperature";
            this.dgvShowTemperature.ReadOnly = true;
            this.dgvShowTemperature.Size = new System.Drawing.Size(755, 225);
            // 
            // radHistory
            // 
            this.radHistory.AutoSize = true;
            this.radHistory.Checked = true;
            this.radHistory.Location = new System.Drawing.Point(10, 10);
            this.radHistory.Name = "radHistory";
            this.radHistory.MouseEnter += new System.EventHandler(this.radHistory_MouseEnter);
            this.radHistory.MouseLeave += new System.EventHandler(this.radHistory_MouseLeave);
            // 
            // radioButton2
            // 
            this.radioButton2.AutoSize = true;
            this.radioButton2.Location = new System.Drawing.Point(130, 10);
            this.radioButton2.Name = "radioButton2";
            this.radioButton2.MouseEnter += new System.EventHandler(this.radioButton2_MouseEnter);
            this.radioButton2.MouseLeave += new System.EventHandler(this.radioButton2_MouseLeave);
            // 
            // btnStartCurve
            // 
            this.btnStartCurve.Location = new System.Drawing.Point(250, 7);
            this.btnStartCurve.Name = "btnStartCurve";
            this.btnStartCurve.Size = new System.Drawing.Size(90, 25);
            this.btnStartCurve.Click += new System.EventHandler(this.btnStartCurve_Click);
            // 
            // btnStopReal
            // 
            this.btnStopReal.Location = new System.Drawing.Point(345, 7);
            this.btnStopReal.Name = "btnStopReal";
            this.btnStopReal.Size = new System.Drawing.Size(90, 25);
            this.btnStopReal.Visible = false;
            this.btnStopReal.Click += new System.EventHandler(this.btnStopReal_Click);
            // 
            // btnBrowse
            // 
            this.btnBrowse.Location = new System.Drawing.Point(440, 7);
            this.btnBrowse.Name = "btnBrowse";
            this.btnBrowse.Size = new System.Drawing.Size(90, 25);
            this.btnBrowse.Click += new System.EventHandler(this.btnImport_Click);
            this.btnBrowse.MouseEnter += new System.EventHandler(this.btnBrowse_MouseEnter);
            this.btnBrowse.MouseLeave += new System.EventHandler(this.btnBrowse_MouseLeave);
            // 
            // axTChart1
            // 
            this.axTChart1.Location = new System.Drawing.Point(10, 40);
            this.axTChart1.Name = "axTChart1";
            this.axTChart1.Size = new System.Drawing.Size(755, 235);
            // 
            // plBatteryValue
            // 
            this.plBatteryValue.Controls.Add(this.rabCurrent);
            this.plBatteryValue.Controls.Add(this.rabVolt);
            this.plBatteryValue.Location = new System.Drawing.Point(10, 278);
            this.plBatteryValue.Name = "plBatteryValue";
            this.plBatteryValue.Size = new System.Drawing.Size(300, 24);
            // 
            // rabCurrent
            // 
            this.rabCurrent.AutoSize = true;
            this.rabCurrent.Checked = true;
            this.rabCurrent.Location = new System.Drawing.Point(0, 4);
            this.rabCurrent.Name = "rabCurrent";
            this.rabCurrent.CheckedChanged += new System.EventHandler(this.rabCurrent_CheckedChanged);
            this.rabCurrent.MouseEnter += new System.EventHandler(this.rabCurrent_MouseEnter);
            this.rabCurrent.MouseLeave += new System.EventHandler(this.rabCurrent_MouseLeave);
            // 
            // rabVolt
            // 
            this.rabVolt.AutoSize = true;
            this.rabVolt.Location = new System.Drawing.Point(120, 4);
            this.rabVolt.Name = "rabVolt";
            this.rabVolt.MouseEnter += new System.EventHandler(this.rabVolt_MouseEnter);
            this.rabVolt.MouseLeave += new System.EventHandler(this.rabVolt_MouseLeave);
            // 
            // axTChart2
            // 
            this.axTChart2.Location = new System.Drawing.Point(10, 305);
            this.axTChart2.Name = "axTChart2";
            this.axTChart2.Size = new System.Drawing.Size(755, 90);
            this.axTChart2.OnMouseMove += new AxTeeChart.ITChartEvents_OnMouseMoveEventHandler(this.axTChart2_OnMouseMove);
            // 
            // NUPledFlash
            // 
            this.NUPledFlash.Location = new System.Drawing.Point(10, 10);
            this.NUPledFlash.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.NUPledFlash.Minimum = new decimal(new int[] { 0, 0, 0, 0 });
            this.NUPledFlash.Name = "NUPledFlash";
            this.NUPledFlash.Size = new System.Drawing.Size(60, 21);
            this.NUPledFlash.ValueChanged += new System.EventHandler(this.NUPledFlash_ValueChanged);
            // 
            // NUPreadS
            // 
            this.NUPreadS.Location = new System.Drawing.Point(80, 10);
            this.NUPreadS.Maximum = new decimal(new int[] { 3600, 0, 0, 0 });
            this.NUPreadS.Minimum = new decimal(new int[] { 0, 0, 0, 0 });
            this.NUPreadS.Name = "NUPreadS";
            this.NUPreadS.Size = new System.Drawing.Size(60, 21);
            this.NUPreadS.ValueChanged += new System.EventHandler(this.NUPreadS_ValueChanged);
            // 
            // NUPreadMS
            // 
            this.NUPreadMS.Increment = new decimal(new int[] { 100, 0, 0, 0 });
            this.NUPreadMS.Location = new System.Drawing.Point(150, 10);
            this.NUPreadMS.Maximum = new decimal(new int[] { 999, 0, 0, 0 });
            this.NUPreadMS.Minimum = new decimal(new int[] { 0, 0, 0, 0 });
            this.NUPreadMS.Name = "NUPreadMS";
            this.NUPreadMS.Size = new System.Drawing.Size(60, 21);
            this.NUPreadMS.ValueChanged += new System.EventHandler(this.NUPreadMS_ValueChanged);
            // 
            // btnReadNow
            // 
            this.btnReadNow.Location = new System.Drawing.Point(230, 8);
            this.btnReadNow.Name = "btnReadNow";
            this.btnReadNow.Size = new System.Drawing.Size(90, 25);
            this.btnReadNow.Click += new System.EventHandler(this.btnReadNow_Click);
            this.btnReadNow.MouseLeave += new System.EventHandler(this.btnReadNow_MouseLeave);
            // 
            // lvwRealTime
            // 
            this.lvwRealTime.Location = new System.Drawing.Point(10, 40);
            this.lvwRealTime.Name = "lvwRealTime";
            this.lvwRealTime.Size = new System.Drawing.Size(755, 355);
            // 
            // labMaxTemprature
            // 
            this.labMaxTemprature.AutoSize = true;
            this.labMaxTemprature.Location = new System.Drawing.Point(10, 15);
            this.labMaxTemprature.Name = "labMaxTemprature";
            this.labMaxTemprature.Text = "";
            // 
            // labLimit
            // 
            this.labLimit.AutoSize = true;
            this.labLimit.Location = new System.Drawing.Point(10, 40);
            this.labLimit.Name = "labLimit";
            // 
            // labelUse
            // 
            this.labelUse.AutoSize = true;
            this.labelUse.Location = new System.Drawing.Point(10, 65);
            this.labelUse.Name = "labelUse";
            // 
            // lblPercent
            // 
            this.lblPercent.AutoSize = true;
            this.lblPercent.Location = new System.Drawing.Point(250, 65);
            this.lblPercent.Name = "lblPercent";
            this.lblPercent.Text = "";
            // 
            // proEEpormPercent
            // 
            this.proEEpormPercent.Location = new System.Drawing.Point(10, 90);
            this.proEEpormPercent.Name = "proEEpormPercent";
            this.proEEpormPercent.Size = new System.Drawing.Size(300, 20);
            // 
            // labelTotal
            // 
            this.labelTotal.AutoSize = true;
            this.labelTotal.Location = new System.Drawing.Point(10, 120);
            this.labelTotal.Name = "labelTotal";
            this.labelTotal.Text = "";
            // 
            // cboLanguageSetting
            // 
            this.cboLanguageSetting.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboLanguageSetting.Items.AddRange(new object[] {
            "English",
            "Chinese"});
            this.cboLanguageSetting.Location = new System.Drawing.Point(10, 10);
            this.cboLanguageSetting.Name = "cboLanguageSetting";
            this.cboLanguageSetting.Size = new System.Drawing.Size(150, 20);
            this.cboLanguageSetting.SelectedIndexChanged += new System.EventHandler(this.cboLanguageSetting_SelectedIndexChanged);
            // 
            // cboStartPage
            // 
            this.cboStartPage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboStartPage.Location = new System.Drawing.Point(10, 40);
            this.cboStartPage.Name = "cboStartPage";
            this.cboStartPage.Size = new System.Drawing.Size(150, 20);
            this.cboStartPage.SelectedIndexChanged += new System.EventHandler(this.cboStartPage_SelectedIndexChanged);
            this.cboStartPage.MouseEnter += new System.EventHandler(this.cboStartPage_MouseEnter);
            this.cboStartPage.MouseLeave += new System.EventHandler(this.cboStartPage_MouseLeave);
            // 
            // txtTEMPerNO
            // 
            this.txtTEMPerNO.Location = new System.Drawing.Point(10, 70);
            this.txtTEMPerNO.MaxLength = 20;
            this.txtTEMPerNO.Name = "txtTEMPerNO";
            this.txtTEMPerNO.Size = new System.Drawing.Size(200, 21);
            // 
            // btnUpdateTEMPerNO
            // 
            this.btnUpdateTEMPerNO.Location = new System.Drawing.Point(220, 68);
            this.btnUpdateTEMPerNO.Name = "btnUpdateTEMPerNO";
            this.btnUpdateTEMPerNO.Size = new System.Drawing.Size(120, 25);
            this.btnUpdateTEMPerNO.Click += new System.EventHandler(this.btnUpdateTEMPerNO_Click);
            this.btnUpdateTEMPerNO.MouseEnter += new System.EventHandler(this.btnUpdateTEMPerNO_MouseEnter);
            this.btnUpdateTEMPerNO.MouseLeave += new System.EventHandler(this.btnUpdateTEMPerNO_MouseLeave);
            // 
            // chbPassword
            // 
            this.chbPassword.AutoSize = true;
            this.chbPassword.Location = new System.Drawing.Point(10, 100);
            this.chbPassword.Name = "chbPassword";
            this.chbPassword.CheckedChanged += new System.EventHandler(this.chbPassword_CheckedChanged);
            this.chbPassword.MouseEnter += new System.EventHandler(this.chbPassword_MouseEnter);
            this.chbPassword.MouseLeave += new System.EventHandler(this.chbPassword_MouseLeave);
            // 
            // txtRepair
            // 
            this.txtRepair.Location = new System.Drawing.Point(10, 130);
            this.txtRepair.Name = "txtRepair";
            this.txtRepair.Size = new System.Drawing.Size(60, 21);
            // 
            // btnAppReapir
            // 
            this.btnAppReapir.Location = new System.Drawing.Point(80, 128);
            this.btnAppReapir.Name = "btnAppReapir";
            this.btnAppReapir.Size = new System.Drawing.Size(120, 25);
            this.btnAppReapir.Click += new System.EventHandler(this.btnAppReapir_Click);
            // 
            // rabPasswordEnable
            // 
            this.rabPasswordEnable.AutoSize = true;
            this.rabPasswordEnable.Location = new System.Drawing.Point(10, 160);
            this.rabPasswordEnable.Name = "rabPasswordEnable";
            // 
            // rabPasswordDisable
            // 
            this.rabPasswordDisable.AutoSize = true;
            this.rabPasswordDisable.Location = new System.Drawing.Point(200, 160);
            this.rabPasswordDisable.Name = "rabPasswordDisable";
            this.rabPasswordDisable.CheckedChanged += new System.EventHandler(this.rabPasswordDisable_CheckedChanged);
            // 
            // btnDelete
            // 
            this.btnDelete.Location = new System.Drawing.Point(10, 10);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(150, 25);
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            this.btnDelete.MouseEnter += new System.EventHandler(this.btnDelete_MouseEnter);
            this.btnDelete.MouseLeave += new System.EventHandler(this.btnDelete_MouseLeave);
            // 
            // txtAddress
            // 
            this.txtAddress.Location = new System.Drawing.Point(10, 10);
            this.txtAddress.Name = "txtAddress";
            this.txtAddress.Size = new System.Drawing.Size(60, 21);
            // 
            // txtAddValue
            // 
            this.txtAddValue.Location = new System.Drawing.Point(80, 10);
            this.txtAddValue.Name = "txtAddValue";
            this.txtAddValue.Size = new System.Drawing.Size(60, 21);
            // 
            // btnWriteValue
            // 
            this.btnWriteValue.Location = new System.Drawing.Point(150, 8);
            this.btnWriteValue.Name = "btnWriteValue";
            this.btnWriteValue.Size = new System.Drawing.Size(75, 25);
            this.btnWriteValue.Click += new System.EventHandler(this.btnWriteValue_Click);
            // 
            // btnReadValue
            // 
            this.btnReadValue.Location = new System.Drawing.Point(230, 8);
            this.btnReadValue.Name = "btnReadValue";
            this.btnReadValue.Size = new System.Drawing.Size(75, 25);
            this.btnReadValue.Click += new System.EventHandler(this.btnReadValue_Click);
            // 
            // btnManulReset
            // 
            this.btnManulReset.Location = new System.Drawing.Point(10, 40);
            this.btnManulReset.Name = "btnManulReset";
            this.btnManulReset.Size = new System.Drawing.Size(120, 25);
            this.btnManulReset.Click += new System.EventHandler(this.btnManulReset_Click);
            // 
            // btnAdmin
            // 
            this.btnAdmin.Location = new System.Drawing.Point(10, 70);
            this.btnAdmin.Name = "btnAdmin";
            this.btnAdmin.Size = new System.Drawing.Size(120, 25);
            this.btnAdmin.Click += new System.EventHandler(this.btnAdmin_Click);
            // 
            // labAbout
            // 
            this.labAbout.AutoSize = true;
            this.labAbout.Location = new System.Drawing.Point(10, 10);
            this.labAbout.Name = "labAbout";
            // 
            // RTB1
            // 
            this.RTB1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.RTB1.Location = new System.Drawing.Point(8, 475);
            this.RTB1.Name = "RTB1";
            this.RTB1.ReadOnly = true;
            this.RTB1.Size = new System.Drawing.Size(784, 55);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolLabMain});
            this.statusStrip1.Name = "statusStrip1";
            // 
            // toolLabMain
            // 
            this.toolLabMain.Name = "toolLabMain";
            // 
            // SP
            // 
            // 
            // timerSaveInfo
            // 
            this.timerSaveInfo.Interval = 100;
            this.timerSaveInfo.Tick += new System.EventHandler(this.timerSaveInfo_Tick);
            // 
            // timerLogin
            // 
            this.timerLogin.Interval = 300;
            this.timerLogin.Tick += new System.EventHandler(this.timerLogin_Tick);
            // 
            // timerDeviceInfo
            // 
            this.timerDeviceInfo.Enabled = true;
            this.timerDeviceInfo.Interval = 200;
            this.timerDeviceInfo.Tick += new System.EventHandler(this.timerDeviceInfo_Tick);
            // 
            // timerRealTime
            // 
            this.timerRealTime.Tick += new System.EventHandler(this.timerRealTime_Tick);
            // 
            // timerBattery
            // 
            this.timerBattery.Interval = 300000;
            this.timerBattery.Tick += new System.EventHandler(this.timerBattery_Tick);
            // 
            // errPwdLength
            // 
            this.errPwdLength.ContainerControl = this;
            // 
            // saveFileDialogSaveData
            // 
            // 
            // opendialog
            // 
            // 
            // fontDialogPrint
            // 
            // 
            // printDocumentMain
            // 
            this.printDocumentMain.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.printDocumentMain_PrintPage);
            // 
            // pageSetupDialogMain
            // 
            // 
            // printDialogMain
            // 
            // 
            // printPreviewDialogMain
            // 
            // 
            // FormMain
            // 
            this.ClientSize = new System.Drawing.Size(800, 560);
            this.Controls.Add(this.picComputer);
            this.Controls.Add(this.lblTemperNO);
            this.Controls.Add(this.cboPortName);
            this.Controls.Add(this.btnConnect);
            this.Controls.Add(this.btnDisconnect);
            this.Controls.Add(this.btnStopRead);
            this.Controls.Add(this.btnExit);
            this.Controls.Add(this.panelBattery);
            this.Controls.Add(this.plLogin);
            this.Controls.Add(this.plAdminMain);
            this.Controls.Add(this.tabMain);
            this.Controls.Add(this.RTB1);
            this.Controls.Add(this.statusStrip1);
            this.Name = "FormMain";
            this.Load += new System.EventHandler(this.FormMain_Load);
            ((System.ComponentModel.ISupportInitialize)(this.picComputer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstIntervalH)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstIntervalM)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstIntervalS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NupUpLimit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NupDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstLED1interval)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvShowTemperature)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUPledFlash)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUPreadS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUPreadMS)).EndInit();
            this.panelBattery.ResumeLayout(false);
            this.panelBattery.PerformLayout();
            this.plLogin.ResumeLayout(false);
            this.plLogin.PerformLayout();
            this.plAdminMain.ResumeLayout(false);
            this.plAdminMain.PerformLayout();
            this.tabMain.ResumeLayout(false);
            this.tabMain.PerformLayout();
            this.tabPagePreset.ResumeLayout(false);
            this.tabPagePreset.PerformLayout();
            this.tabPageUpload.ResumeLayout(false);
            this.tabPageUpload.PerformLayout();
            this.tabPageCurve.ResumeLayout(false);
            this.tabPageCurve.PerformLayout();
            this.tabPageRealTime.ResumeLayout(false);
            this.tabPageRealTime.PerformLayout();
            this.tabPageDevice.ResumeLayout(false);
            this.tabPageDevice.PerformLayout();
            this.tabPageSetting.ResumeLayout(false);
            this.tabPageSetting.PerformLayout();
            this.tabPageFormat.ResumeLayout(false);
            this.tabPageFormat.PerformLayout();
            this.tabPageTools.ResumeLayout(false);
            this.tabPageTools.PerformLayout();
            this.tabPageAbout.ResumeLayout(false);
            this.tabPageAbout.PerformLayout();
            this.plPrint.ResumeLayout(false);
            this.plPrint.PerformLayout();
            this.plBatteryValue.ResumeLayout(false);
            this.plBatteryValue.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.PictureBox picComputer;
        private System.Windows.Forms.Label lblTemperNO;
        private System.Windows.Forms.ComboBox cboPortName;
        private System.Windows.Forms.Button btnConnect;
        private System.Windows.Forms.Button btnDisconnect;
        private System.Windows.Forms.Button btnStopRead;
        private System.Windows.Forms.Button btnExit;
        private System.Windows.Forms.Panel panelBattery;
        private System.Windows.Forms.Panel plLogin;
        private System.Windows.Forms.TextBox txtLoginPassword;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Label labLoginMessage;
        private System.Windows.Forms.Label labFogotPassword;
        private System.Windows.Forms.Panel plAdminMain;
        private System.Windows.Forms.CheckBox chbAdminLED1;
        private System.Windows.Forms.CheckBox chbAdminLED2;
        private System.Windows.Forms.Button btnAdminInit;
        private System.Windows.Forms.Label labAdminInitInfo;
        private System.Windows.Forms.Button btnTestRecord;
        private System.Windows.Forms.Label labTestRecord;
        private System.Windows.Forms.RadioButton radAdminEEPORM1;
        private System.Windows.Forms.RadioButton radAdminWritEEPORM1;
        private System.Windows.Forms.RadioButton radAdminEEPORM2;
        private System.Windows.Forms.RadioButton radAdminWritEEPORM2;
        private System.Windows.Forms.RadioButton radAdminEEPORM3;
        private System.Windows.Forms.RadioButton radAdminWritEEPORM3;
        private System.Windows.Forms.Button btnAdminERead;
        private System.Windows.Forms.Button btnAdminEwrit;
        private System.Windows.Forms.Button btnAdminColse;
        private System.Windows.Forms.TabControl tabMain;
        private System.Windows.Forms.TabPage tabPagePreset;
        private System.Windows.Forms.TabPage tabPageUpload;
        private System.Windows.Forms.TabPage tabPageCurve;
        private System.Windows.Forms.TabPage tabPageRealTime;
        private System.Windows.Forms.TabPage tabPageDevice;
        private System.Windows.Forms.TabPage tabPageSetting;
        private System.Windows.Forms.TabPage tabPageFormat;
        private System.Windows.Forms.TabPage tabPageTools;
        private System.Windows.Forms.TabPage tabPageAbout;
        private System.Windows.Forms.Label labShowInterval;
        private System.Windows.Forms.NumericUpDown lstIntervalH;
        private System.Windows.Forms.NumericUpDown lstIntervalM;
        private System.Windows.Forms.NumericUpDown lstIntervalS;
        private System.Windows.Forms.Label labMaxTime;
        private System.Windows.Forms.NumericUpDown NupUpLimit;
        private System.Windows.Forms.Label labUint;
        private System.Windows.Forms.NumericUpDown NupDown;
        private System.Windows.Forms.Label labUnitTow;
        private System.Windows.Forms.RadioButton RBunitC;
        private System.Windows.Forms.RadioButton RBunitF;
        private System.Windows.Forms.NumericUpDown lstLED1interval;
        private System.Windows.Forms.DateTimePicker dateTimePicker1;
        private System.Windows.Forms.Button btnStartSave;
        private System.Windows.Forms.Label labLife;
        private System.Windows.Forms.Label labTimes;
        private System.Windows.Forms.Label labHourAndTimes;
        private System.Windows.Forms.Button btnUpload;
        private System.Windows.Forms.Button btnStopUpload;
        private System.Windows.Forms.Label lblPlan;
        private System.Windows.Forms.Button btnExportData;
        private System.Windows.Forms.Button btnPrint;
        private System.Windows.Forms.Label labSetTime;
        private System.Windows.Forms.Label labDelay;
        private System.Windows.Forms.Label LabStartTime;
        private System.Windows.Forms.Label labRecordEndTime;
        private System.Windows.Forms.Label LabRecordINT;
        private System.Windows.Forms.Label labTotalTime;
        private System.Windows.Forms.Label LabMaxTEMP;
        private System.Windows.Forms.Label LabAverageTemp;
        private System.Windows.Forms.Label LabMinTemp;
        private System.Windows.Forms.Label LabLEDread1;
        private System.Windows.Forms.Label LabTotalLog;
        private System.Windows.Forms.Panel plPrint;
        private System.Windows.Forms.TextBox txtPrintTitle;
        private System.Windows.Forms.TextBox txtPrintFont;
        private System.Windows.Forms.Button btnPrintFontSelec;
        private System.Windows.Forms.ComboBox cboPrint;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Button btnPrintPerView;
        private System.Windows.Forms.Button btnPrintAPage;
        private System.Windows.Forms.Button btnClosePrint;
        private System.Windows.Forms.DataGridView dgvShowTemperature;
        private System.Windows.Forms.RadioButton radHistory;
        private System.Windows.Forms.RadioButton radioButton2;
        private System.Windows.Forms.Button btnStartCurve;
        private System.Windows.Forms.Button btnStopReal;
        private System.Windows.Forms.Button btnBrowse;
        private AxTeeChart.AxTChart axTChart1;
        private System.Windows.Forms.Panel plBatteryValue;
        private System.Windows.Forms.RadioButton rabCurrent;
        private System.Windows.Forms.RadioButton rabVolt;
        private AxTeeChart.AxTChart axTChart2;
        private System.Windows.Forms.NumericUpDown NUPledFlash;
        private System.Windows.Forms.NumericUpDown NUPreadS;
        private System.Windows.Forms.NumericUpDown NUPreadMS;
        private System.Windows.Forms.Button btnReadNow;
        private System.Windows.Forms.ListView lvwRealTime;
        private System.Windows.Forms.Label labMaxTemprature;
        private System.Windows.Forms.Label labLimit;
        private System.Windows.Forms.Label labelUse;
        private System.Windows.Forms.Label lblPercent;
        private System.Windows.Forms.ProgressBar proEEpormPercent;
        private System.Windows.Forms.Label labelTotal;
        private System.Windows.Forms.ComboBox cboLanguageSetting;
        private System.Windows.Forms.ComboBox cboStartPage;
        private System.Windows.Forms.TextBox txtTEMPerNO;
        private System.Windows.Forms.Button btnUpdateTEMPerNO;
        private System.Windows.Forms.CheckBox chbPassword;
        private System.Windows.Forms.TextBox txtRepair;
        private System.Windows.Forms.Button btnAppReapir;
        private System.Windows.Forms.RadioButton rabPasswordEnable;
        private System.Windows.Forms.RadioButton rabPasswordDisable;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.TextBox txtAddress;
        private System.Windows.Forms.TextBox txtAddValue;
        private System.Windows.Forms.Button btnWriteValue;
        private System.Windows.Forms.Button btnReadValue;
        private System.Windows.Forms.Button btnManulReset;
        private System.Windows.Forms.Button btnAdmin;
        private System.Windows.Forms.Label labAbout;
        private System.Windows.Forms.RichTextBox RTB1;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel toolLabMain;
        private System.IO.Ports.SerialPort SP;
        private System.Windows.Forms.Timer timerSaveInfo;
        private System.Windows.Forms.Timer timerLogin;
        private System.Windows.Forms.Timer timerDeviceInfo;
        private System.Windows.Forms.Timer timerRealTime;
        private System.Windows.Forms.Timer timerBattery;
        private System.Windows.Forms.ErrorProvider errPwdLength;
        private System.Windows.Forms.SaveFileDialog saveFileDialogSaveData;
        private System.Windows.Forms.OpenFileDialog opendialog;
        private System.Windows.Forms.FontDialog fontDialogPrint;
        private System.Drawing.Printing.PrintDocument printDocumentMain;
        private System.Windows.Forms.PageSetupDialog pageSetupDialogMain;
        private System.Windows.Forms.PrintDialog printDialogMain;
        private System.Windows.Forms.PrintPreviewDialog printPreviewDialogMain;
    }
}
