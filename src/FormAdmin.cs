/*
 * Provides an admin dialog whose controls drive device operations on a FormMain instance and show
 * the results. Each handler reads its arguments from the controls (the LED checkboxes or an EEPROM
 * radio group), calls one FormMain method, and reports the boolean or string result in a label or
 * message box. All device state lives behind formMain; this form keeps nothing of its own beyond
 * its controls. The Load handler fills the error-repair label once, when the form first loads.
 */
using System;
using System.Threading;
using System.Windows.Forms;
namespace TEMPerLive
{
    public class FormAdmin : Form
    {
        /// <summary>
        /// The form's only link to the device operations; set by the one-argument constructor and
        /// never reassigned in this class.
        /// </summary>
        FormMain formMain;
        /// <summary>
        /// Disposes the designer container only on an explicit dispose (disposing true), then hands
        /// the rest of the cleanup to the base Form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 生けコンポーネント デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.btnColse = new System.Windows.Forms.Button();
            this.btnReadMax = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.labAdminSysRepair = new System.Windows.Forms.Label();
            this.gboxAdminTestRecord = new System.Windows.Forms.GroupBox();
            this.labTestRecord = new System.Windows.Forms.Label();
            this.btnTestRecord = new System.Windows.Forms.Button();
            this.labMaxTemp = new System.Windows.Forms.Label();
            this.gpAdminbinitialization = new System.Windows.Forms.GroupBox();
            this.labAdminInitInfo = new System.Windows.Forms.Label();
            this.btnAdminInit = new System.Windows.Forms.Button();
            this.gboxAdminLED = new System.Windows.Forms.GroupBox();
            this.chbAdminLED2 = new System.Windows.Forms.CheckBox();
            this.chbAdminLED1 = new System.Windows.Forms.CheckBox();
            this.panel3 = new System.Windows.Forms.Panel();
            this.gboxAdminEprom = new System.Windows.Forms.GroupBox();
            this.gboxERead = new System.Windows.Forms.GroupBox();
            this.radAdminWritEEPORM3 = new System.Windows.Forms.RadioButton();
            this.btnAdminEwrit = new System.Windows.Forms.Button();
            this.radAdminWritEEPORM2 = new System.Windows.Forms.RadioButton();
            this.radAdminWritEEPORM1 = new System.Windows.Forms.RadioButton();
            this.gboxAdminEWrite = new System.Windows.Forms.GroupBox();
            this.radAdminEEPORM3 = new System.Windows.Forms.RadioButton();
            this.radAdminEEPORM2 = new System.Windows.Forms.RadioButton();
            this.radAdminEEPORM1 = new System.Windows.Forms.RadioButton();
            this.btnAdminERead = new System.Windows.Forms.Button();
            this.panel1.SuspendLayout();
            this.panel4.SuspendLayout();
            this.gboxAdminTestRecord.SuspendLayout();
            this.gpAdminbinitialization.SuspendLayout();
            this.gboxAdminLED.SuspendLayout();
            this.panel3.SuspendLayout();
            this.gboxAdminEprom.SuspendLayout();
            this.gboxERead.SuspendLayout();
            this.gboxAdminEWrite.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnColse
            // 
            this.btnColse.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.btnColse.Location = new System.Drawing.Point(452, 12);
            this.btnColse.Name = "btnColse";
            this.btnColse.Size = new System.Drawing.Size(75, 23);
            this.btnColse.TabIndex = 0;
            this.btnColse.Text = "&Close";
            this.btnColse.UseVisualStyleBackColor = false;
            this.btnColse.Click += new System.EventHandler(this.btnColse_Click);
            // 
            // btnReadMax
            // 
            this.btnReadMax.Location = new System.Drawing.Point(410, 60);
            this.btnReadMax.Name = "btnReadMax";
            this.btnReadMax.Size = new System.Drawing.Size(91, 23);
            this.btnReadMax.Text = "Read max";
            this.btnReadMax.Click += new System.EventHandler(this.btnReadMax_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.panel4);
            this.panel1.Controls.Add(this.panel3);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(530, 370);
            this.panel1.TabIndex = 1;
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.labAdminSysRepair);
            this.panel4.Controls.Add(this.gboxAdminTestRecord);
            this.panel4.Controls.Add(this.labMaxTemp);
            this.panel4.Controls.Add(this.btnColse);
            this.panel4.Controls.Add(this.btnReadMax);
            this.panel4.Controls.Add(this.gpAdminbinitialization);
            this.panel4.Controls.Add(this.gboxAdminLED);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel4.Location = new System.Drawing.Point(0, 0);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(530, 153);
            this.panel4.TabIndex = 3;
            // 
            // labAdminSysRepair
            // 
            this.labAdminSysRepair.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.labAdminSysRepair.Location = new System.Drawing.Point(233, 125);
            this.labAdminSysRepair.Name = "labAdminSysRepair";
            this.labAdminSysRepair.Size = new System.Drawing.Size(246, 19);
            this.labAdminSysRepair.TabIndex = 3;
            this.labAdminSysRepair.Text = "Error repair:";
            // 
            // gboxAdminTestRecord
            // 
            this.gboxAdminTestRecord.Controls.Add(this.labTestRecord);
            this.gboxAdminTestRecord.Controls.Add(this.btnTestRecord);
            this.gboxAdminTestRecord.Location = new System.Drawing.Point(12, 105);
            this.gboxAdminTestRecord.Name = "gboxAdminTestRecord";
            this.gboxAdminTestRecord.Size = new System.Drawing.Size(215, 45);
            this.gboxAdminTestRecord.TabIndex = 2;
            this.gboxAdminTestRecord.TabStop = false;
            this.gboxAdminTestRecord.Text = "testRecord";
            // 
            // labTestRecord
            // 
            this.labTestRecord.AutoSize = true;
            this.labTestRecord.Location = new System.Drawing.Point(108, 21);
            this.labTestRecord.Name = "labTestRecord";
            this.labTestRecord.Size = new System.Drawing.Size(0, 12);
            this.labTestRecord.TabIndex = 1;
            // 
            // btnTestRecord
            // 
            this.btnTestRecord.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.btnTestRecord.Location = new System.Drawing.Point(11, 16);
            this.btnTestRecord.Name = "btnTestRecord";
            this.btnTestRecord.Size = new System.Drawing.Size(91, 23);
            this.btnTestRecord.TabIndex = 0;
            this.btnTestRecord.Text = "Test record";
            this.btnTestRecord.UseVisualStyleBackColor = false;
            this.btnTestRecord.Click += new System.EventHandler(this.btnTestRecord_Click);
            // 
            // labMaxTemp
            // 
            this.labMaxTemp.AutoSize = true;
            this.labMaxTemp.Location = new System.Drawing.Point(199, 105);
            this.labMaxTemp.Name = "labMaxTemp";
            this.labMaxTemp.Size = new System.Drawing.Size(0, 12);
            this.labMaxTemp.TabIndex = 1;
            // 
            // gpAdminbinitialization
            // 
            this.gpAdminbinitialization.Controls.Add(this.labAdminInitInfo);
            this.gpAdminbinitialization.Controls.Add(this.btnAdminInit);
            this.gpAdminbinitialization.Location = new System.Drawing.Point(143, 12);
            this.gpAdminbinitialization.Name = "gpAdminbinitialization";
            this.gpAdminbinitialization.Size = new System.Drawing.Size(261, 90);
            this.gpAdminbinitialization.TabIndex = 0;
            this.gpAdminbinitialization.TabStop = false;
            this.gpAdminbinitialization.Text = "initialization";
            // 
            // labAdminInitInfo
            // 
            this.labAdminInitInfo.AutoSize = true;
            this.labAdminInitInfo.Font = new System.Drawing.Font("SimSun", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labAdminInitInfo.Location = new System.Drawing.Point(13, 17);
            this.labAdminInitInfo.Name = "labAdminInitInfo";
            this.labAdminInitInfo.Size = new System.Drawing.Size(144, 16);
            this.labAdminInitInfo.TabIndex = 1;
            this.labAdminInitInfo.Text = "Init Information:";
            // 
            // btnAdminInit
            // 
            this.btnAdminInit.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.btnAdminInit.Location = new System.Drawing.Point(16, 63);
            this.btnAdminInit.Name = "btnAdminInit";
            this.btnAdminInit.Size = new System.Drawing.Size(84, 21);
            this.btnAdminInit.TabIndex = 0;
            this.btnAdminInit.Text = "init all";
            this.btnAdminInit.UseVisualStyleBackColor = false;
            this.btnAdminInit.Click += new System.EventHandler(this.btnLife_Click);
            // 
            // gboxAdminLED
            // 
            this.gboxAdminLED.Controls.Add(this.chbAdminLED2);
            this.gboxAdminLED.Controls.Add(this.chbAdminLED1);
            this.gboxAdminLED.Location = new System.Drawing.Point(12, 12);
            this.gboxAdminLED.Name = "gboxAdminLED";
            this.gboxAdminLED.Size = new System.Drawing.Size(125, 90);
            this.gboxAdminLED.TabIndex = 0;
            this.gboxAdminLED.TabStop = false;
            this.gboxAdminLED.Text = "LED test";
            // 
            // chbAdminLED2
            // 
            this.chbAdminLED2.AutoSize = true;
            this.chbAdminLED2.Location = new System.Drawing.Point(72, 42);
            this.chbAdminLED2.Name = "chbAdminLED2";
            this.chbAdminLED2.Size = new System.Drawing.Size(48, 16);
            this.chbAdminLED2.TabIndex = 1;
            this.chbAdminLED2.Text = "LED2";
            this.chbAdminLED2.UseVisualStyleBackColor = true;
            this.chbAdminLED2.CheckedChanged += new System.EventHandler(this.chbLED2_CheckedChanged);
            // 
            // chbAdminLED1
            // 
            this.chbAdminLED1.AutoSize = true;
            this.chbAdminLED1.Location = new System.Drawing.Point(11, 42);
            this.chbAdminLED1.Name = "chbAdminLED1";
            this.chbAdminLED1.Size = new System.Drawing.Size(48, 16);
            this.chbAdminLED1.TabIndex = 1;
            this.chbAdminLED1.Text = "LED1";
            this.chbAdminLED1.UseVisualStyleBackColor = true;
            this.chbAdminLED1.CheckedChanged += new System.EventHandler(this.chbLED1_CheckedChanged);
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.gboxAdminEprom);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(0, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(530, 370);
            this.panel3.TabIndex = 2;
            this.panel3.Paint += new System.Windows.Forms.PaintEventHandler(this.panel3_Paint);
            // 
            // gboxAdminEprom
            // 
            this.gboxAdminEprom.Controls.Add(this.gboxERead);
            this.gboxAdminEprom.Controls.Add(this.gboxAdminEWrite);
            this.gboxAdminEprom.Location = new System.Drawing.Point(12, 159);
            this.gboxAdminEprom.Name = "gboxAdminEprom";
            this.gboxAdminEprom.Size = new System.Drawing.Size(506, 208);
            this.gboxAdminEprom.TabIndex = 0;
            this.gboxAdminEprom.TabStop = false;
            this.gboxAdminEprom.Text = "EEPROM test";
            // 
            // gboxERead
            // 
            this.gboxERead.Controls.Add(this.radAdminWritEEPORM3);
            this.gboxERead.Controls.Add(this.btnAdminEwrit);
            this.gboxERead.Controls.Add(this.radAdminWritEEPORM2);
            this.gboxERead.Controls.Add(this.radAdminWritEEPORM1);
            this.gboxERead.Location = new System.Drawing.Point(259, 20);
            this.gboxERead.Name = "gboxERead";
            this.gboxERead.Size = new System.Drawing.Size(237, 169);
            this.gboxERead.TabIndex = 0;
            this.gboxERead.TabStop = false;
            this.gboxERead.Text = "Writ";
            // 
            // radAdminWritEEPORM3
            // 
            this.radAdminWritEEPORM3.AutoSize = true;
            this.radAdminWritEEPORM3.Location = new System.Drawing.Point(80, 144);
            this.radAdminWritEEPORM3.Name = "radAdminWritEEPORM3";
            this.radAdminWritEEPORM3.Size = new System.Drawing.Size(65, 16);
            this.radAdminWritEEPORM3.TabIndex = 3;
            this.radAdminWritEEPORM3.Text = "EEPORM3";
            this.radAdminWritEEPORM3.UseVisualStyleBackColor = true;
            // 
            // btnAdminEwrit
            // 
            this.btnAdminEwrit.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.btnAdminEwrit.Location = new System.Drawing.Point(69, 18);
            this.btnAdminEwrit.Name = "btnAdminEwrit";
            this.btnAdminEwrit.Size = new System.Drawing.Size(111, 31);
            this.btnAdminEwrit.TabIndex = 0;
            this.btnAdminEwrit.Text = "&Writ EEPROM";
            this.btnAdminEwrit.UseVisualStyleBackColor = false;
            this.btnAdminEwrit.Click += new System.EventHandler(this.btnEwrit_Click);
            // 
            // radAdminWritEEPORM2
            // 
            this.radAdminWritEEPORM2.AutoSize = true;
            this.radAdminWritEEPORM2.Location = new System.Drawing.Point(80, 109);
            this.radAdminWritEEPORM2.Name = "radAdminWritEEPORM2";
            this.radAdminWritEEPORM2.Size = new System.Drawing.Size(65, 16);
            this.radAdminWritEEPORM2.TabIndex = 3;
            this.radAdminWritEEPORM2.Text = "EEPORM2";
            this.radAdminWritEEPORM2.UseVisualStyleBackColor = true;
            // 
            // radAdminWritEEPORM1
            // 
            this.radAdminWritEEPORM1.AutoSize = true;
            this.radAdminWritEEPORM1.Checked = true;
            this.radAdminWritEEPORM1.Location = new System.Drawing.Point(80, 73);
            this.radAdminWritEEPORM1.Name = "radAdminWritEEPORM1";
            this.radAdminWritEEPORM1.Size = new System.Drawing.Size(65, 16);
            this.radAdminWritEEPORM1.TabIndex = 3;
            this.radAdminWritEEPORM1.TabStop = true;
            this.radAdminWritEEPORM1.Text = "EEPORM1";
            this.radAdminWritEEPORM1.UseVisualStyleBackColor = true;
            // 
            // gboxAdminEWrite
            // 
            this.gboxAdminEWrite.Controls.Add(this.radAdminEEPORM3);
            this.gboxAdminEWrite.Controls.Add(this.radAdminEEPORM2);
            this.gboxAdminEWrite.Controls.Add(this.radAdminEEPORM1);
            this.gboxAdminEWrite.Controls.Add(this.btnAdminERead);
            this.gboxAdminEWrite.Location = new System.Drawing.Point(10, 21);
            this.gboxAdminEWrite.Name = "gboxAdminEWrite";
            this.gboxAdminEWrite.Size = new System.Drawing.Size(235, 168);
            this.gboxAdminEWrite.TabIndex = 0;
            this.gboxAdminEWrite.TabStop = false;
            this.gboxAdminEWrite.Text = "Read";
            // 
            // radAdminEEPORM3
            // 
            this.radAdminEEPORM3.AutoSize = true;
            this.radAdminEEPORM3.Location = new System.Drawing.Point(61, 150);
            this.radAdminEEPORM3.Name = "radAdminEEPORM3";
            this.radAdminEEPORM3.Size = new System.Drawing.Size(65, 16);
            this.radAdminEEPORM3.TabIndex = 3;
            this.radAdminEEPORM3.Text = "EEPORM3";
            this.radAdminEEPORM3.UseVisualStyleBackColor = true;
            // 
            // radAdminEEPORM2
            // 
            this.radAdminEEPORM2.AutoSize = true;
            this.radAdminEEPORM2.Location = new System.Drawing.Point(59, 115);
            this.radAdminEEPORM2.Name = "radAdminEEPORM2";
            this.radAdminEEPORM2.Size = new System.Drawing.Size(65, 16);
            this.radAdminEEPORM2.TabIndex = 3;
            this.radAdminEEPORM2.Text = "EEPORM2";
            this.radAdminEEPORM2.UseVisualStyleBackColor = true;
            // 
            // radAdminEEPORM1
            // 
            this.radAdminEEPORM1.AutoSize = true;
            this.radAdminEEPORM1.Checked = true;
            this.radAdminEEPORM1.Location = new System.Drawing.Point(59, 79);
            this.radAdminEEPORM1.Name = "radAdminEEPORM1";
            this.radAdminEEPORM1.Size = new System.Drawing.Size(65, 16);
            this.radAdminEEPORM1.TabIndex = 3;
            this.radAdminEEPORM1.TabStop = true;
            this.radAdminEEPORM1.Text = "EEPORM1";
            this.radAdminEEPORM1.UseVisualStyleBackColor = true;
            // 
            // btnAdminERead
            // 
            this.btnAdminERead.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.btnAdminERead.Location = new System.Drawing.Point(53, 24);
            this.btnAdminERead.Name = "btnAdminERead";
            this.btnAdminERead.Size = new System.Drawing.Size(111, 31);
            this.btnAdminERead.TabIndex = 2;
            this.btnAdminERead.Text = "&Read EEPROM";
            this.btnAdminERead.UseVisualStyleBackColor = false;
            this.btnAdminERead.Click += new System.EventHandler(this.btnERead_Click);
            // 
            // FormAdmin
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.ClientSize = new System.Drawing.Size(530, 370);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "FormAdmin";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "FormAdmin";
            this.Load += new System.EventHandler(this.FormAdmin_Load);
            this.panel1.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.gboxAdminTestRecord.ResumeLayout(false);
            this.gboxAdminTestRecord.PerformLayout();
            this.gpAdminbinitialization.ResumeLayout(false);
            this.gpAdminbinitialization.PerformLayout();
            this.gboxAdminLED.ResumeLayout(false);
            this.gboxAdminLED.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.gboxAdminEprom.ResumeLayout(false);
            this.gboxERead.ResumeLayout(false);
            this.gboxERead.PerformLayout();
            this.gboxAdminEWrite.ResumeLayout(false);
            this.gboxAdminEWrite.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button btnColse;
        private System.Windows.Forms.Button btnReadMax;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.GroupBox gboxAdminLED;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.GroupBox gboxAdminEprom;
        private System.Windows.Forms.GroupBox gboxERead;
        private System.Windows.Forms.GroupBox gboxAdminEWrite;
        private System.Windows.Forms.Button btnAdminEwrit;
        private System.Windows.Forms.Button btnAdminERead;
        private System.Windows.Forms.CheckBox chbAdminLED2;
        private System.Windows.Forms.CheckBox chbAdminLED1;
        private System.Windows.Forms.RadioButton radAdminEEPORM3;
        private System.Windows.Forms.RadioButton radAdminEEPORM2;
        private System.Windows.Forms.RadioButton radAdminEEPORM1;
        private System.Windows.Forms.RadioButton radAdminWritEEPORM3;
        private System.Windows.Forms.RadioButton radAdminWritEEPORM2;
        private System.Windows.Forms.RadioButton radAdminWritEEPORM1;
        private System.Windows.Forms.GroupBox gpAdminbinitialization;
        private System.Windows.Forms.Button btnAdminInit;
        private System.Windows.Forms.Label labMaxTemp;
        private System.Windows.Forms.Label labAdminInitInfo;
        private System.Windows.Forms.GroupBox gboxAdminTestRecord;
        private System.Windows.Forms.Label labTestRecord;
        private System.Windows.Forms.Button btnTestRecord;
        private System.Windows.Forms.Label labAdminSysRepair;





        /// <summary>
        /// Load and every handler read formMain, so the form must be built through this constructor
        /// before it is shown.
        /// </summary>
        public FormAdmin(FormMain formMain)
        {
            this.formMain = formMain;
            InitializeComponent();
        }
        /// <summary>
        /// Builds the controls only and leaves formMain unassigned.
        /// </summary>
        public FormAdmin()
        {
            InitializeComponent();
        }
        private void btnColse_Click(object sender, EventArgs e)
        {
            // Calls Dispose rather than Close, which releases the form together with all its
            // controls.
            Dispose();
        }
        private void chbLED1_CheckedChanged(object sender, EventArgs e)
        {
            // Both LED handlers send the state of both checkboxes, so toggling one also resends
            // the other. For example, checking LED1 while LED2 is already checked sends (true,
            // true).
            formMain.OpenLEd(chbAdminLED1.Checked, chbAdminLED2.Checked);
        }
        private void chbLED2_CheckedChanged(object sender, EventArgs e)
        {
            formMain.OpenLEd(chbAdminLED1.Checked, chbAdminLED2.Checked);
        }
        private void btnERead_Click(object sender, EventArgs e)
        {
            // Starts at 1 and only changes when EEPORM2 or EEPORM3 is checked. The Read group's
            // radio buttons exclude each other, so choosing EEPORM3 gives 3 and choosing EEPORM1
            // keeps 1.
            int index = 1;
            if (radAdminEEPORM2.Checked)
                index = 2;
            else if (radAdminEEPORM3.Checked)
                index = 3;

            if (formMain.EEPORMReadTest(index))
            {
                MessageBox.Show("EEPORM" + index + " read test OK");
            }
            else
            {
                MessageBox.Show("EEPORM" + index + " read error!");
            }
        }
        private void btnEwrit_Click(object sender, EventArgs e)
        {
            // Uses the same mapping but reads the Writ group's buttons. These sit in a different
            // GroupBox, so their choice is independent of the Read group.
            int index = 1;
            if (radAdminWritEEPORM2.Checked)
                index = 2;
            else if (radAdminWritEEPORM3.Checked)
                index = 3;

            if (formMain.EEPORMWritTest(index))
            {
                MessageBox.Show("EEPorm " + index + " writ OK");
            }
            else
            {
                MessageBox.Show("EEPorm " + index + " writ error");
            }
        }
        private void btnReadMax_Click(object sender, EventArgs e)
        {
            // Whatever string FormMain returns is shown unchanged.
            labMaxTemp.Text = formMain.getMaxTemp();
        }
        private void btnLife_Click(object sender, EventArgs e)
        {
            // Four init steps run in this order whether or not earlier steps fail. This first
            // assignment replaces the label text, and each later step appends one line, so the
            // label ends up with exactly four results.
            if (formMain.initalPassword())
            {
                labAdminInitInfo.Text = " password was change \"aaaa\"";
            }
            else
            {
                labAdminInitInfo.Text = " change password error";
            }
            // Blocks the UI thread for 200 ms between steps. Only the first three steps are
            // followed by a pause; InitUseTimes runs straight after InitMaxTemp.
            Thread.Sleep(200);

            if (formMain.ClearUseHistory())
            {
                labAdminInitInfo.Text += "\n life cleared";
            }
            else
            {
                labAdminInitInfo.Text += "\n life clear error";
            }
            Thread.Sleep(200);
            if (formMain.InitMaxTemp())
            {
                labAdminInitInfo.Text += "\n init MaxTemp sucess";
            }
            else
            {
                labAdminInitInfo.Text += "\n init MaxTemp error";
            }
            if (formMain.InitUseTimes())
            {
                labAdminInitInfo.Text += "\n init use tiems";
            }
            else
            {
                labAdminInitInfo.Text += "\n init use times error";
            }
        }
        private void btnTestRecord_Click(object sender, EventArgs e)
        {
            if (formMain.testRecord())
            {
                labTestRecord.Text = "Test record start!";
                // Resets the colour to the default so red from an earlier failed attempt does not
                // carry over to a success.
                labTestRecord.ForeColor = System.Drawing.SystemColors.ControlText;
            }
            else
            {
                labTestRecord.Text = "Test record eror";
                labTestRecord.ForeColor = System.Drawing.Color.Red;
            }
        }

        private void FormAdmin_Load(object sender, EventArgs e)
        {
            // isErrorRepair decides whether errorRepair's value is shown or a not-initialised
            // note. This runs only on load, so later changes are not reflected until the form is
            // opened again.
            if (formMain.isErrorRepair)
            {
                labAdminSysRepair.Text = " Error repair:" + formMain.errorRepair;
            }
            else
            {
                labAdminSysRepair.Text = " Error repair Didn't init";
            }
        }

        private void panel3_Paint(object sender, PaintEventArgs e)
        {

        }
    }
}
