/*
 * Main MDI window. Its constructor reads the signed-in user from ClassGeneral, so the window must
 * be created after those values are set. Menu items open child windows through showChild, which
 * keeps one window per type; New Case is the exception and opens a fresh window each time. The
 * public setters let other windows fill the status bar labels. A timer calls the idle-connection
 * handler, and every close writes the logout time.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using GALVOMEX.Data;

namespace GALVOMEX
{
    /// <summary>
    /// The main window: an MDI container whose menu opens the program's windows. Its status bar
    /// shows the signed-in user and the created/updated values of the record a window has loaded.
    /// </summary>
    public class frmMain : KryptonForm
    {
        private MenuStrip menuMain;
        private ToolStripMenuItem mnuFile;
        private ToolStripMenuItem mnuLogout;
        private ToolStripMenuItem mnuSetup;
        private ToolStripMenuItem mnuLookup;
        private ToolStripMenuItem mnuReports;
        private ToolStripMenuItem mnuBrokerReports;
        private ToolStripMenuItem mnuBrokerCommission;
        private ToolStripMenuItem mnuActivity;
        private ToolStripMenuItem mnuContacts;
        private ToolStripMenuItem mnuContactSearch;
        private ToolStripMenuItem mnuCases;
        private ToolStripMenuItem mnuNewCase;
        private ToolStripMenuItem mnuCaseList;
        private ToolStripMenuItem mnuTasks;
        private ToolStripMenuItem mnuTaskList;
        private ToolStripMenuItem mnuTaskCalendar;
        private StatusStrip statusMain;
        private ToolStripStatusLabel lblUser;
        private ToolStripStatusLabel lblCreatedBy;
        private ToolStripStatusLabel lblCreationDate;
        private ToolStripStatusLabel lblUpdatedBy;
        private ToolStripStatusLabel lblUpdateDate;
        private Timer timerIdleConnection;
        private IContainer components = null;

        public frmMain()
        {
            InitializeComponent();
            // ClassGeneral is read once here, so the label keeps the user shown when the window
            // was built. The role prints as its enum name, or as a number when the value has no
            // name.
            lblUser.Text = "User: " + ClassGeneral.userName + " (" + ClassGeneral.UserRole + ")";
        }

        public void setCreatedBy(string createdBy)
        {
            lblCreatedBy.Text = "Created By: " + createdBy;
        }

        public void setCreationDate(DateTime creationDate)
        {
            // "d" is the current culture's short date pattern, so the time is dropped.
            lblCreationDate.Text = "Creation Date: " + creationDate.ToString("d");
        }

        public void setUpdatedBy(string updatedBy)
        {
            lblUpdatedBy.Text = "Updated By: " + updatedBy;
        }

        public void setUpdateDate(DateTime updateDate)
        {
            lblUpdateDate.Text = "Update Date: " + updateDate.ToString("d");
        }

        /// <summary>
        /// Brings forward the open window of that type, or opens a new one as an MDI child.
        /// </summary>
        private void showChild<T>() where T : Form, new()
        {
            // "is T" also matches subclasses of T. The first match is activated, and no new window
            // is made.
            foreach (Form child in this.MdiChildren)
            {
                if (child is T)
                {
                    child.Activate();
                    return;
                }
            }
            T frm = new T();
            frm.MdiParent = this;
            frm.Show();
        }

        private void mnuLookup_Click(object sender, EventArgs e)
        {
            showChild<frmLookup>();
        }

        private void mnuBrokerReports_Click(object sender, EventArgs e)
        {
            showChild<frmBrokerReports>();
        }

        private void mnuBrokerCommission_Click(object sender, EventArgs e)
        {
            showChild<frmBrokerCommission>();
        }

        private void mnuActivity_Click(object sender, EventArgs e)
        {
            showChild<frmActivity>();
        }

        private void mnuContactSearch_Click(object sender, EventArgs e)
        {
            showChild<frmContactSearch>();
        }

        private void mnuNewCase_Click(object sender, EventArgs e)
        {
            // There is no reuse check here, so each New Case click opens another maximized case
            // window.
            frmCases frm = new frmCases();
            frm.MdiParent = this;
            frm.WindowState = FormWindowState.Maximized;
            frm.Show();
        }

        private void mnuTaskList_Click(object sender, EventArgs e)
        {
            showChild<frmTaskList>();
        }

        private void mnuTaskCalendar_Click(object sender, EventArgs e)
        {
            showChild<frmTaskCal>();
        }

        private void mnuCaseList_Click(object sender, EventArgs e)
        {
            showChild<frmCaseList>();
        }

        private void mnuLogout_Click(object sender, EventArgs e)
        {
            // Closing with Retry sets a logout apart from other ways this window closes;
            // FormClosed runs in both cases.
            this.DialogResult = DialogResult.Retry;
            this.Close();
        }

        private void timerIdleConnection_Tick(object sender, EventArgs e)
        {
            // This runs every 60000 ms, once a minute, from the moment the window is built,
            // because the timer starts enabled.
            new MyCon(MyCon.dataBase.CRD).handleIdelConnection();
        }

        private void frmMain_FormClosed(object sender, FormClosedEventArgs e)
        {
            // This runs on every close, whether it is a logout or not, and passes no id from this
            // form.
            new LoginHistory().updateLogoutTime();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. mnuFile is the MdiWindowListItem, so the File menu also lists the open
        /// child windows. The timer is added to components, so Dispose releases it.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.menuMain = new MenuStrip();
            this.mnuFile = new ToolStripMenuItem();
            this.mnuLogout = new ToolStripMenuItem();
            this.mnuSetup = new ToolStripMenuItem();
            this.mnuLookup = new ToolStripMenuItem();
            this.mnuReports = new ToolStripMenuItem();
            this.mnuBrokerReports = new ToolStripMenuItem();
            this.mnuBrokerCommission = new ToolStripMenuItem();
            this.mnuActivity = new ToolStripMenuItem();
            this.mnuContacts = new ToolStripMenuItem();
            this.mnuContactSearch = new ToolStripMenuItem();
            this.mnuCases = new ToolStripMenuItem();
            this.mnuNewCase = new ToolStripMenuItem();
            this.mnuCaseList = new ToolStripMenuItem();
            this.mnuTasks = new ToolStripMenuItem();
            this.mnuTaskList = new ToolStripMenuItem();
            this.mnuTaskCalendar = new ToolStripMenuItem();
            this.statusMain = new StatusStrip();
            this.lblUser = new ToolStripStatusLabel();
            this.lblCreatedBy = new ToolStripStatusLabel();
            this.lblCreationDate = new ToolStripStatusLabel();
            this.lblUpdatedBy = new ToolStripStatusLabel();
            this.lblUpdateDate = new ToolStripStatusLabel();
            this.timerIdleConnection = new Timer(this.components);
            this.menuMain.SuspendLayout();
            this.statusMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuMain
            // 
            this.menuMain.Items.AddRange(new ToolStripItem[] { this.mnuFile, this.mnuCases, this.mnuContacts, this.mnuTasks, this.mnuSetup, this.mnuReports });
            this.menuMain.MdiWindowListItem = this.mnuFile;
            this.menuMain.Name = "menuMain";
            // 
            // mnuFile
            // 
            this.mnuFile.DropDownItems.AddRange(new ToolStripItem[] { this.mnuLogout });
            this.mnuFile.Name = "mnuFile";
            this.mnuFile.Text = "&File";
            // 
            // mnuLogout
            // 
            this.mnuLogout.Name = "mnuLogout";
            this.mnuLogout.Text = "&Logout";
            this.mnuLogout.Click += new EventHandler(this.mnuLogout_Click);
            // 
            // mnuContacts
            // 
            this.mnuContacts.DropDownItems.AddRange(new ToolStripItem[] { this.mnuContactSearch });
            this.mnuContacts.Name = "mnuContacts";
            this.mnuContacts.Text = "&Contacts";
            // 
            // mnuContactSearch
            // 
            this.mnuContactSearch.Name = "mnuContactSearch";
            this.mnuContactSearch.Text = "Contact &Search";
            this.mnuContactSearch.Click += new EventHandler(this.mnuContactSearch_Click);
            // mnuCases
            // 
            this.mnuCases.DropDownItems.AddRange(new ToolStripItem[] { this.mnuNewCase, this.mnuCaseList });
            this.mnuCases.Name = "mnuCases";
            this.mnuCases.Text = "&Cases";
            this.mnuNewCase.Name = "mnuNewCase";
            this.mnuNewCase.Text = "&New Case";
            this.mnuNewCase.Click += new EventHandler(this.mnuNewCase_Click);
            this.mnuCaseList.Name = "mnuCaseList";
            this.mnuCaseList.Text = "Case &List";
            this.mnuCaseList.Click += new EventHandler(this.mnuCaseList_Click);
            // 
            // mnuTasks
            // 
            this.mnuTasks.DropDownItems.AddRange(new ToolStripItem[] { this.mnuTaskList, this.mnuTaskCalendar });
            this.mnuTasks.Name = "mnuTasks";
            this.mnuTasks.Text = "&Tasks";
            this.mnuTaskList.Name = "mnuTaskList";
            this.mnuTaskList.Text = "Task &List";
            this.mnuTaskList.Click += new EventHandler(this.mnuTaskList_Click);
            this.mnuTaskCalendar.Name = "mnuTaskCalendar";
            this.mnuTaskCalendar.Text = "Task &Calendar";
            this.mnuTaskCalendar.Click += new EventHandler(this.mnuTaskCalendar_Click);
            // 
            // mnuSetup
            // 
            this.mnuSetup.DropDownItems.AddRange(new ToolStripItem[] { this.mnuLookup });
            this.mnuSetup.Name = "mnuSetup";
            this.mnuSetup.Text = "&Setup";
            // 
            // mnuLookup
            // 
            this.mnuLookup.Name = "mnuLookup";
            this.mnuLookup.Text = "&Lookups";
            this.mnuLookup.Click += new EventHandler(this.mnuLookup_Click);
            // 
            // mnuReports
            // 
            this.mnuReports.DropDownItems.AddRange(new ToolStripItem[] { this.mnuBrokerReports, this.mnuBrokerCommission, this.mnuActivity });
            this.mnuReports.Name = "mnuReports";
            this.mnuReports.Text = "&Reports";
            this.mnuBrokerReports.Name = "mnuBrokerReports";
            this.mnuBrokerReports.Text = "&Broker Reports";
            this.mnuBrokerReports.Click += new EventHandler(this.mnuBrokerReports_Click);
            this.mnuBrokerCommission.Name = "mnuBrokerCommission";
            this.mnuBrokerCommission.Text = "Broker &Commission";
            this.mnuBrokerCommission.Click += new EventHandler(this.mnuBrokerCommission_Click);
            this.mnuActivity.Name = "mnuActivity";
            this.mnuActivity.Text = "&Activity";
            this.mnuActivity.Click += new EventHandler(this.mnuActivity_Click);
            // 
            // statusMain
            // 
            this.statusMain.Items.AddRange(new ToolStripItem[] { this.lblUser, this.lblCreatedBy, this.lblCreationDate, this.lblUpdatedBy, this.lblUpdateDate });
            this.statusMain.Name = "statusMain";
            this.lblUser.Name = "lblUser";
            this.lblCreatedBy.Name = "lblCreatedBy";
            this.lblCreationDate.Name = "lblCreationDate";
            this.lblUpdatedBy.Name = "lblUpdatedBy";
            this.lblUpdateDate.Name = "lblUpdateDate";
            // 
            // timerIdleConnection
            // 
            this.timerIdleConnection.Enabled = true;
            this.timerIdleConnection.Interval = 60000;
            this.timerIdleConnection.Tick += new EventHandler(this.timerIdleConnection_Tick);
            // 
            // frmMain
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(1000, 680);
            this.Controls.Add(this.statusMain);
            this.Controls.Add(this.menuMain);
            this.IsMdiContainer = true;
            this.MainMenuStrip = this.menuMain;
            this.Name = "frmMain";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "GALVOMEX";
            this.FormClosed += new FormClosedEventHandler(this.frmMain_FormClosed);
            this.menuMain.ResumeLayout(false);
            this.menuMain.PerformLayout();
            this.statusMain.ResumeLayout(false);
            this.statusMain.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
