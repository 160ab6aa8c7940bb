/*
 * Lets the user enter a rated age for each software entry and writes the edited values back into
 * the list passed in by the caller. The constructor copies each list entry into a grid row. While
 * editing, CellValidating keeps a rated-age cell from losing focus if it is zero, unparsable or
 * below currentAge. Save re-checks every row, then clears the caller's list and refills it from
 * the grid before closing. The caller reads the results from that same list object, and closing
 * without saving leaves it unchanged.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using System.Collections.Generic;
using GALVOMEX.Data;

namespace GALVOMEX
{
    public class frmQuoteRatedAge : Form
    {
        public List<SoftwareList> softwareList;
        /// <summary>
        /// Lower bound for every rated age; a value below it is refused both while editing and on
        /// save.
        /// </summary>
        int currentAge;
        public int test;

        private KryptonGroupBox kryptonGroupBox1;
        private KryptonDataGridView gridRatedAge;
        private DataGridViewTextBoxColumn colSoftwareName;
        private DataGridViewTextBoxColumn colRatedAge;
        private DataGridViewTextBoxColumn colSoftwareId;
        private ToolStrip toolStrip;
        private ToolStripButton saveToolStripButton;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripButton toolStripButton1;
        private ErrorProvider errorProvider1;
        private IContainer components = null;

        public frmQuoteRatedAge(List<SoftwareList> list, int currentAge)
        {
            InitializeComponent();
            softwareList = list;
            this.currentAge = currentAge;
            // Runs after InitializeComponent because filling rows needs the grid columns to exist.
            fillRatedAgeGrid();
        }

        private void saveToolStripButton_Click(object sender, EventArgs e)
        {
        }

        private void toolStripButton1_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void fillRatedAgeGrid()
        {
            foreach (SoftwareList s in softwareList)
            {
                // Adds one empty row and fills it through the last index, so grid order matches
                // list order.
                gridRatedAge.Rows.Add(1);
                DataGridViewRow newRow = gridRatedAge.Rows[gridRatedAge.Rows.Count - 1];
                newRow.Cells["colSoftwareName"].Value = s.softwareName;
                newRow.Cells["colRatedAge"].Value = s.ratedAge;
                newRow.Cells["colSoftwareId"].Value = s.softwareId;
            }
        }

        private void saveToolStripButton_Click_1(object sender, EventArgs e)
        {
            // A toolbar button takes no focus, so the cell being typed in is committed here.
            gridRatedAge.EndEdit();
            if (validateForm())
            {
                // Cleared only after validation passes, so a refused save leaves the caller's list
                // as it was.
                softwareList.Clear();

                int softwareId = 0;
                int ratedAge = 0;
                String softwareName = String.Empty;

                SoftwareList s;

                foreach (DataGridViewRow row in gridRatedAge.Rows)
                {
                    s = new SoftwareList();

                    // A cell that fails to parse yields 0 here; rows are read back in grid order,
                    // which matches the original list order.
                    int.TryParse(row.Cells["colRatedAge"].Value.ToString(), out ratedAge);
                    int.TryParse(row.Cells["colSoftwareId"].Value.ToString(), out softwareId);
                    softwareName = row.Cells["colSoftwareName"].Value.ToString();

                    s.softwareId = softwareId;
                    s.softwareName = softwareName;
                    s.ratedAge = ratedAge;

                    softwareList.Add(s);
                }
                Close();
            }
        }

        private bool validateForm()
        {
            bool retVal = true;
            int ratedAge;
            foreach (DataGridViewRow row in gridRatedAge.Rows)
            {
                int.TryParse(row.Cells["colRatedAge"].Value.ToString(), out ratedAge);
                // Stops at the first offending row; with currentAge 45, a row holding 40 shows the
                // message naming that software, and the form stays open.
                if (ratedAge < currentAge)
                {
                    KryptonMessageBox.Show("Rated age should not be less than present age. Please check for " + row.Cells["colSoftwareName"].Value.ToString(), "RATED AGE", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
            }
            return retVal;
        }

        private void gridRatedAge_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            if (gridRatedAge.Rows.Count > 0)
            {
                if (gridRatedAge.Columns[e.ColumnIndex].Name == "colRatedAge")
                {
                    int ratedAge = 0;
                    
                    if (e.FormattedValue != null)
                    {
                        int.TryParse(e.FormattedValue.ToString(), out ratedAge);
                    }
                    
                    // Zero also covers text that does not parse, because TryParse then sets 0.
                    // With currentAge 45, entering "abc" or 40 cancels and keeps the cell active,
                    // while 50 is accepted.
                    if (ratedAge == 0)
                    {
                        e.Cancel = true;
                    }

                    if (ratedAge < currentAge)
                    {
                        e.Cancel = true;
                    }
                }
            }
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
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(frmQuoteRatedAge));
            this.kryptonGroupBox1 = new KryptonGroupBox();
            this.gridRatedAge = new KryptonDataGridView();
            this.colSoftwareName = new DataGridViewTextBoxColumn();
            this.colRatedAge = new DataGridViewTextBoxColumn();
            this.colSoftwareId = new DataGridViewTextBoxColumn();
            this.toolStrip = new ToolStrip();
            this.saveToolStripButton = new ToolStripButton();
            this.toolStripSeparator1 = new ToolStripSeparator();
            this.toolStripButton1 = new ToolStripButton();
            this.errorProvider1 = new ErrorProvider(this.components);
            ((ISupportInitialize)(this.kryptonGroupBox1)).BeginInit();
            ((ISupportInitialize)(this.kryptonGroupBox1.Panel)).BeginInit();
            this.kryptonGroupBox1.Panel.SuspendLayout();
            this.kryptonGroupBox1.SuspendLayout();
            ((ISupportInitialize)(this.gridRatedAge)).BeginInit();
            this.toolStrip.SuspendLayout();
            ((ISupportInitialize)(this.errorProvider1)).BeginInit();
            this.SuspendLayout();
            // 
            // kryptonGroupBox1
            // 
            this.kryptonGroupBox1.Dock = DockStyle.Fill;
            this.kryptonGroupBox1.Location = new Point(0, 25);
            this.kryptonGroupBox1.Name = "kryptonGroupBox1";
            this.kryptonGroupBox1.Panel.Controls.Add(this.gridRatedAge);
            this.kryptonGroupBox1.Size = new Size(284, 252);
            this.kryptonGroupBox1.TabIndex = 0;
            this.kryptonGroupBox1.Values.Heading = "Enter Rated Age";
            // 
            // gridRatedAge
            // 
            this.gridRatedAge.AllowUserToAddRows = false;
            this.gridRatedAge.Columns.AddRange(new DataGridViewColumn[] {
                this.colSoftwareName,
                this.colRatedAge,
                this.colSoftwareId});
            this.gridRatedAge.Dock = DockStyle.Fill;
            this.gridRatedAge.EditMode = DataGridViewEditMode.EditOnEnter;
            this.gridRatedAge.Location = new Point(0, 0);
            this.gridRatedAge.Name = "gridRatedAge";
            this.gridRatedAge.RowHeadersVisible = false;
            this.gridRatedAge.Size = new Size(280, 228);
            this.gridRatedAge.TabIndex = 0;
            this.gridRatedAge.CellValidating += new DataGridViewCellValidatingEventHandler(this.gridRatedAge_CellValidating);
            // 
            // colSoftwareName
            // 
            this.colSoftwareName.HeaderText = "Life Company Name";
            this.colSoftwareName.Name = "colSoftwareName";
            this.colSoftwareName.ReadOnly = true;
            this.colSoftwareName.Width = 150;
            // 
            // colRatedAge
            // 
            this.colRatedAge.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.colRatedAge.HeaderText = "Rated Age";
            this.colRatedAge.Name = "colRatedAge";
            // 
            // colSoftwareId
            // 
            this.colSoftwareId.HeaderText = "SoftwareId";
            this.colSoftwareId.Name = "colSoftwareId";
            this.colSoftwareId.Visible = false;
            // 
            // toolStrip
            // 
            this.toolStrip.Font = new Font("Segoe UI", 9F);
            this.toolStrip.Items.AddRange(new ToolStripItem[] {
                this.saveToolStripButton,
                this.toolStripSeparator1,
                this.toolStripButton1});
            this.toolStrip.Location = new Point(0, 0);
            this.toolStrip.Name = "toolStrip";
            this.toolStrip.Size = new Size(284, 25);
            this.toolStrip.TabIndex = 1;
            this.toolStrip.TabStop = true;
            this.toolStrip.Text = "ToolStrip";
            // 
            // saveToolStripButton
            // 
            this.saveToolStripButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.saveToolStripButton.Image = ((Image)(resources.GetObject("saveToolStripButton.Image")));
            this.saveToolStripButton.ImageTransparentColor = Color.Black;
            this.saveToolStripButton.Name = "saveToolStripButton";
            this.saveToolStripButton.Size = new Size(23, 22);
            this.saveToolStripButton.Text = "Save";
            this.saveToolStripButton.Click += new EventHandler(this.saveToolStripButton_Click_1);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new Size(6, 25);
            // 
            // toolStripButton1
            // 
            this.toolStripButton1.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.toolStripButton1.Image = GALVOMEX.Properties.Resources.cancel;
            this.toolStripButton1.ImageTransparentColor = Color.Magenta;
            this.toolStripButton1.Name = "toolStripButton1";
            this.toolStripButton1.Size = new Size(23, 22);
            this.toolStripButton1.Text = "Close";
            this.toolStripButton1.Click += new EventHandler(this.toolStripButton1_Click);
            // 
            // errorProvider1
            // 
            this.errorProvider1.ContainerControl = this;
            // 
            // frmQuoteRatedAge
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(284, 277);
            this.Controls.Add(this.kryptonGroupBox1);
            this.Controls.Add(this.toolStrip);
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmQuoteRatedAge";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "RATED AGE";
            ((ISupportInitialize)(this.kryptonGroupBox1.Panel)).EndInit();
            this.kryptonGroupBox1.Panel.ResumeLayout(false);
            ((ISupportInitialize)(this.kryptonGroupBox1)).EndInit();
            this.kryptonGroupBox1.ResumeLayout(false);
            ((ISupportInitialize)(this.gridRatedAge)).EndInit();
            this.toolStrip.ResumeLayout(false);
            this.toolStrip.PerformLayout();
            ((ISupportInitialize)(this.errorProvider1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
