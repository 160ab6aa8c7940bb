/*
 * Lists brokers from getUserCommissionList in the top grid, and the current row drives brokerId,
 * the name label, the rate box and the history grid. brokerId is shared state: showSelectedBroker
 * sets it and Save reads it. Save passes brokerId and the typed rate to saveCommission. On success
 * it rebinds the list and reselects the same broker by user_id, so the new current rate and its
 * history appear.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using GALVOMEX.Data;

namespace GALVOMEX
{
    /// <summary>
    /// The brokers with their current commission rate. Selecting one shows its rate history; Save
    /// records a new rate for it.
    /// </summary>
    public class frmBrokerCommission : KryptonForm
    {
        private KryptonDataGridView gridBrokers;
        private KryptonPanel kryptonPanel1;
        private KryptonLabel lblBroker;
        private KryptonLabel lblCommission;
        private KryptonTextBox txtCommission;
        private KryptonButton btnSave;
        private KryptonDataGridView gridHistory;
        private IContainer components = null;

        /// <summary>
        /// user_id of the selected broker; 0 when none is selected.
        /// </summary>
        int brokerId = 0;

        public frmBrokerCommission()
        {
            InitializeComponent();
        }

        private void frmBrokerCommission_Load(object sender, EventArgs e)
        {
            fillBrokers();
        }

        /// <summary>
        /// Rebinds the broker list and selects the broker that was selected before, if still listed.
        /// </summary>
        private void fillBrokers()
        {
            // Copied first because rebinding can move the current row and, through
            // SelectionChanged, overwrite brokerId before the old selection is looked up.
            int selected = brokerId;
            gridBrokers.DataSource = new UserCommission().getUserCommissionList();
            foreach (DataGridViewRow row in gridBrokers.Rows)
            {
                // Ids are compared as strings; with no match the current row stays where binding
                // left it.
                if (row.Cells["user_id"].Value.ToString() == selected.ToString())
                    gridBrokers.CurrentCell = row.Cells["name"];
            }
            // Called directly so the label, rate and history refresh even when the reselection
            // raised no SelectionChanged.
            showSelectedBroker();
        }

        private void gridBrokers_SelectionChanged(object sender, EventArgs e)
        {
            showSelectedBroker();
        }

        private void showSelectedBroker()
        {
            if (gridBrokers.CurrentRow == null)
                return;
            // A value that does not parse sets brokerId to 0.
            int.TryParse(gridBrokers.CurrentRow.Cells["user_id"].Value.ToString(), out brokerId);
            lblBroker.Values.Text = gridBrokers.CurrentRow.Cells["name"].Value.ToString();
            txtCommission.Text = gridBrokers.CurrentRow.Cells["commission"].Value.ToString();
            gridHistory.DataSource = new UserCommission().getBrokerCommissionHistory(brokerId);
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            double commission;
            // Text that does not parse leaves commission at 0. The form does no check of its own,
            // so only a false result from saveCommission produces the message.
            double.TryParse(txtCommission.Text, out commission);
            if (!new UserCommission().saveCommission(brokerId, commission))
            {
                KryptonMessageBox.Show("Select a broker and enter a commission above 0.", "BROKER COMMISSION", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }
            fillBrokers();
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
            this.gridBrokers = new KryptonDataGridView();
            this.kryptonPanel1 = new KryptonPanel();
            this.lblBroker = new KryptonLabel();
            this.lblCommission = new KryptonLabel();
            this.txtCommission = new KryptonTextBox();
            this.btnSave = new KryptonButton();
            this.gridHistory = new KryptonDataGridView();
            ((ISupportInitialize)(this.gridBrokers)).BeginInit();
            ((ISupportInitialize)(this.gridHistory)).BeginInit();
            this.kryptonPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // gridBrokers
            // 
            this.gridBrokers.AllowUserToAddRows = false;
            this.gridBrokers.AllowUserToDeleteRows = false;
            this.gridBrokers.Dock = DockStyle.Top;
            this.gridBrokers.MultiSelect = false;
            this.gridBrokers.Name = "gridBrokers";
            this.gridBrokers.ReadOnly = true;
            this.gridBrokers.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.gridBrokers.Size = new Size(600, 180);
            this.gridBrokers.TabIndex = 0;
            this.gridBrokers.SelectionChanged += new EventHandler(this.gridBrokers_SelectionChanged);
            // 
            // kryptonPanel1
            // 
            this.kryptonPanel1.Controls.Add(this.lblBroker);
            this.kryptonPanel1.Controls.Add(this.lblCommission);
            this.kryptonPanel1.Controls.Add(this.txtCommission);
            this.kryptonPanel1.Controls.Add(this.btnSave);
            this.kryptonPanel1.Dock = DockStyle.Top;
            this.kryptonPanel1.Name = "kryptonPanel1";
            this.kryptonPanel1.PaletteMode = PaletteMode.Office2007Blue;
            this.kryptonPanel1.Size = new Size(600, 44);
            // 
            // lblBroker
            // 
            this.lblBroker.Location = new Point(10, 14);
            this.lblBroker.Name = "lblBroker";
            // 
            // lblCommission
            // 
            this.lblCommission.Location = new Point(200, 14);
            this.lblCommission.Name = "lblCommission";
            this.lblCommission.Values.Text = "Commission %";
            // 
            // txtCommission
            // 
            this.txtCommission.Location = new Point(300, 12);
            this.txtCommission.Name = "txtCommission";
            this.txtCommission.Size = new Size(70, 20);
            this.txtCommission.TabIndex = 1;
            // 
            // btnSave
            // 
            this.btnSave.Location = new Point(385, 9);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new Size(85, 26);
            this.btnSave.TabIndex = 2;
            this.btnSave.Values.Text = "Save";
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            // 
            // gridHistory
            // 
            this.gridHistory.AllowUserToAddRows = false;
            this.gridHistory.AllowUserToDeleteRows = false;
            this.gridHistory.Dock = DockStyle.Fill;
            this.gridHistory.Name = "gridHistory";
            this.gridHistory.ReadOnly = true;
            this.gridHistory.TabIndex = 3;
            // 
            // frmBrokerCommission
            // 
            this.AcceptButton = this.btnSave;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(600, 420);
            this.Controls.Add(this.gridHistory);
            this.Controls.Add(this.kryptonPanel1);
            this.Controls.Add(this.gridBrokers);
            this.Name = "frmBrokerCommission";
            this.Text = "Broker Commission";
            this.Load += new EventHandler(this.frmBrokerCommission_Load);
            ((ISupportInitialize)(this.gridBrokers)).EndInit();
            ((ISupportInitialize)(this.gridHistory)).EndInit();
            this.kryptonPanel1.ResumeLayout(false);
            this.kryptonPanel1.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
