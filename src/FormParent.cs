/*
 * Hosts the device windows as MDI children and keeps one list row for each window. OpenFormMain
 * numbers each FormMain from formMainCount. That number, as a string, is the key of the window's
 * row: UpdateLvwInfo adds the row the first time it fills it, and the window's FormClosed handler
 * removes it. A 500 ms timer calls UpdateToFormParentLvwInfo on each FormMain child, and the
 * toolbar buttons pass upload and login to each child in turn. The language texts are read in the
 * constructor, and the first window opens on Load.
 */
using System;
using System.Collections;
using System.Windows.Forms;

namespace TEMPerLive
{
    // The main window: it holds one window a logger and lists them with their state.
    public class FormParent : Form
    {
        public string languageDefault;
        /// <summary>
        /// Holds the texts listed under FormMain in Language.txt for languageDefault, keyed by
        /// lower-case key; they are read once, in the constructor.
        /// </summary>
        public Hashtable languageHashTable;
        /// <summary>
        /// Only grows, so IDs of closed windows are not reused and a new window never takes the key
        /// of a row that still exists.
        /// </summary>
        private int formMainCount = 0;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ToolStrip toolStripMain;
        private System.Windows.Forms.ToolStripButton btnNewDevice;
        private System.Windows.Forms.ToolStripButton btnUploadAll;
        private System.Windows.Forms.ToolStripButton btnLoginAll;
        private System.Windows.Forms.ToolStripTextBox txtLoginAllPassword;
        private System.Windows.Forms.ListView lvwInfo;
        private System.Windows.Forms.Timer timerRefresh;

        public FormParent()
        {
            languageDefault = LanguageConfig.ReadDefaultLanguage();
            languageHashTable = LanguageConfig.ReadResourceShowText("FormMain", languageDefault);
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.toolStripMain = new System.Windows.Forms.ToolStrip();
            this.btnNewDevice = new System.Windows.Forms.ToolStripButton();
            this.btnUploadAll = new System.Windows.Forms.ToolStripButton();
            this.btnLoginAll = new System.Windows.Forms.ToolStripButton();
            this.txtLoginAllPassword = new System.Windows.Forms.ToolStripTextBox();
            this.lvwInfo = new System.Windows.Forms.ListView();
            this.timerRefresh = new System.Windows.Forms.Timer(this.components);
            this.toolStripMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStripMain
            // 
            this.toolStripMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnNewDevice,
            this.btnUploadAll,
            this.btnLoginAll,
            this.txtLoginAllPassword});
            this.toolStripMain.Name = "toolStripMain";
            // 
            // btnNewDevice
            // 
            this.btnNewDevice.Name = "btnNewDevice";
            this.btnNewDevice.Text = "New device window";
            this.btnNewDevice.Click += new System.EventHandler(this.btnNewDevice_Click);
            // 
            // btnUploadAll
            // 
            this.btnUploadAll.Name = "btnUploadAll";
            this.btnUploadAll.Text = "Upload all";
            this.btnUploadAll.Click += new System.EventHandler(this.btnUploadAll_Click);
            // 
            // btnLoginAll
            // 
            this.btnLoginAll.Name = "btnLoginAll";
            this.btnLoginAll.Text = "Login all with password:";
            this.btnLoginAll.Click += new System.EventHandler(this.btnLoginAll_Click);
            // 
            // txtLoginAllPassword
            // 
            this.txtLoginAllPassword.MaxLength = 4;
            this.txtLoginAllPassword.Name = "txtLoginAllPassword";
            this.txtLoginAllPassword.TextBox.MinimumSize = new System.Drawing.Size(60, 0);
            // 
            // lvwInfo
            // 
            this.lvwInfo.Columns.Add("ID", 40);
            this.lvwInfo.Columns.Add("Port", 120);
            this.lvwInfo.Columns.Add("Device", 180);
            this.lvwInfo.Columns.Add("State", 300);
            this.lvwInfo.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lvwInfo.FullRowSelect = true;
            this.lvwInfo.GridLines = true;
            this.lvwInfo.Name = "lvwInfo";
            this.lvwInfo.Size = new System.Drawing.Size(820, 100);
            this.lvwInfo.View = System.Windows.Forms.View.Details;
            // 
            // timerRefresh
            // 
            this.timerRefresh.Enabled = true;
            this.timerRefresh.Interval = 500;
            this.timerRefresh.Tick += new System.EventHandler(this.timerRefresh_Tick);
            // 
            // FormParent
            // 
            this.ClientSize = new System.Drawing.Size(820, 720);
            this.Controls.Add(this.lvwInfo);
            this.Controls.Add(this.toolStripMain);
            this.IsMdiContainer = true;
            this.Name = "FormParent";
            this.Text = "Thermograph";
            this.Load += new System.EventHandler(this.FormParent_Load);
            this.toolStripMain.ResumeLayout(false);
            this.toolStripMain.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void FormParent_Load(object sender, EventArgs e)
        {
            OpenFormMain();
        }

        public FormMain OpenFormMain()
        {
            FormMain formMain = new FormMain(this);
            formMain.MdiParent = this;
            // Pre-increment: the first window gets ID 1.
            formMain.SetFormMainID(++formMainCount);
            string key = formMainCount.ToString();
            // Captures key for this window alone; RemoveByKey does nothing when the row was never
            // added.
            formMain.FormClosed += delegate { lvwInfo.Items.RemoveByKey(key); };
            formMain.Show();
            return formMain;
        }

        // Shows the window's port, device number and state in its line of the list.
        public void UpdateLvwInfo(int id, string state)
        {
            foreach (Form child in MdiChildren)
            {
                FormMain formMain = child as FormMain;
                if (formMain == null || formMain.GetFormMainID() != id)
                    continue;
                // Indexing by a key that no row has gives null, so the row is built on the first
                // update for this ID.
                ListViewItem item = lvwInfo.Items[id.ToString()];
                if (item == null)
                {
                    item = lvwInfo.Items.Add(id.ToString(), id.ToString(), 0);
                    // The three blank subitems make indexes 1 to 3 exist before they are set.
                    item.SubItems.AddRange(new string[] { "", "", "" });
                }
                item.SubItems[1].Text = formMain.GetCOMName();
                item.SubItems[2].Text = formMain.getID();
                item.SubItems[3].Text = state;
            }
        }

        private void timerRefresh_Tick(object sender, EventArgs e)
        {
            foreach (Form child in MdiChildren)
            {
                if (child is FormMain)
                    ((FormMain)child).UpdateToFormParentLvwInfo();
            }
        }

        private void btnNewDevice_Click(object sender, EventArgs e)
        {
            OpenFormMain();
        }

        private void btnUploadAll_Click(object sender, EventArgs e)
        {
            foreach (Form child in MdiChildren)
            {
                if (child is FormMain)
                    ((FormMain)child).UploadAll();
            }
        }

        // Windows that don't wait at their login panel ignore the click of their OK button.
        private void btnLoginAll_Click(object sender, EventArgs e)
        {
            foreach (Form child in MdiChildren)
            {
                if (child is FormMain)
                    ((FormMain)child).AutoLogin(txtLoginAllPassword.Text);
            }
        }
    }
}
