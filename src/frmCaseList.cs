/*
 * Searches cases and opens them. Search, also triggered by Enter, passes the chosen field name and
 * the trimmed text to Cases.searchCases and shows the returned table. Double-clicking a data row
 * opens that case maximized in a new frmCases window under the same MDI parent.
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
    /// A plain case list: searches cases through Cases.searchCases and opens the chosen case in a
    /// case window (double-click).
    /// </summary>
    public class frmCaseList : KryptonForm
    {
        private Label lblSearchBy;
        private KryptonComboBox cmbSearchBy;
        private KryptonTextBox txtSearchValue;
        private KryptonButton cmdSearch;
        private KryptonDataGridView gridCases;
        private Panel panelSearch;
        private IContainer components = null;

        public frmCaseList()
        {
            InitializeComponent();
        }

        private void cmdSearch_Click(object sender, EventArgs e)
        {
            Cases c = new Cases();
            // The field is one of CASE_NAME, CASE_NUMBER or CONTACT_NAME; it starts at
            // CASE_NUMBER.
            DataTable dt = c.searchCases(cmbSearchBy.Text, txtSearchValue.Text.Trim());
            // A null result leaves the previous rows in the grid.
            if (dt != null)
            {
                gridCases.DataSource = dt;
            }
        }

        private void gridCases_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Row index -1 is the column header, which has no case.
            if (e.RowIndex >= 0)
            {
                openCase(e.RowIndex);
            }
        }

        private void openCase(int rowIndex)
        {
            frmCases frm = new frmCases();
            // The returned table must include a "case_id" column.
            frm.caseId = Convert.ToInt32(gridCases.Rows[rowIndex].Cells["case_id"].Value);
            // Copying the parent opens the case inside the same MDI container; when this list has
            // no MDI parent, the case window is top-level.
            frm.MdiParent = this.MdiParent;
            frm.WindowState = FormWindowState.Maximized;
            frm.Show();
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
            this.panelSearch = new Panel();
            this.lblSearchBy = new Label();
            this.cmbSearchBy = new KryptonComboBox();
            this.txtSearchValue = new KryptonTextBox();
            this.cmdSearch = new KryptonButton();
            this.gridCases = new KryptonDataGridView();
            this.panelSearch.Dock = DockStyle.Top;
            this.panelSearch.Size = new Size(800, 36);
            this.panelSearch.Name = "panelSearch";
            this.lblSearchBy.AutoSize = true;
            this.lblSearchBy.Location = new Point(8, 11);
            this.lblSearchBy.Name = "lblSearchBy";
            this.lblSearchBy.Text = "Search by";
            this.cmbSearchBy.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbSearchBy.Items.AddRange(new object[] { "CASE_NAME", "CASE_NUMBER", "CONTACT_NAME" });
            this.cmbSearchBy.SelectedIndex = 1;
            this.cmbSearchBy.Location = new Point(70, 8);
            this.cmbSearchBy.Size = new Size(140, 21);
            this.cmbSearchBy.Name = "cmbSearchBy";
            this.txtSearchValue.Location = new Point(220, 8);
            this.txtSearchValue.Size = new Size(200, 20);
            this.txtSearchValue.Name = "txtSearchValue";
            this.cmdSearch.Location = new Point(430, 6);
            this.cmdSearch.Size = new Size(90, 25);
            this.cmdSearch.Name = "cmdSearch";
            this.cmdSearch.Text = "Search";
            this.cmdSearch.Click += new EventHandler(this.cmdSearch_Click);
            this.gridCases.Dock = DockStyle.Fill;
            this.gridCases.Name = "gridCases";
            this.gridCases.AllowUserToAddRows = false;
            this.gridCases.AllowUserToDeleteRows = false;
            this.gridCases.ReadOnly = true;
            this.gridCases.RowHeadersVisible = false;
            this.gridCases.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.gridCases.MultiSelect = false;
            this.gridCases.CellDoubleClick += new DataGridViewCellEventHandler(this.gridCases_CellDoubleClick);
            this.panelSearch.Controls.Add(this.lblSearchBy);
            this.panelSearch.Controls.Add(this.cmbSearchBy);
            this.panelSearch.Controls.Add(this.txtSearchValue);
            this.panelSearch.Controls.Add(this.cmdSearch);
            this.Controls.Add(this.gridCases);
            this.Controls.Add(this.panelSearch);
            this.AcceptButton = this.cmdSearch;
            this.ClientSize = new Size(800, 450);
            this.Name = "frmCaseList";
            this.Text = "Case List";
        }
    }
}
