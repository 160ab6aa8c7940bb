/*
 * Provides a Windows Forms screen for listing, adding, editing and deleting lookup records, each
 * with a type, value and meaning, through BRILETECLookup. On load the grid is bound to
 * getLookupAll. Clicking the Edit image cell copies that row into the text boxes and stores its id
 * in lookupId, so the next Save calls editLookup instead of insertLookup. Delete asks for
 * confirmation, then calls deleteLookup. After a successful save or delete the grid is rebound and
 * FillLookupAll is called. clear empties the boxes and resets lookupId to 0, which puts Save back
 * into insert mode.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using GALVOMEX.Data;

namespace GALVOMEX
{
    public class frmLookup : Form
    {
        private KryptonPanel kryptonPanel1;
        private KryptonLabel lblDetailsFor;
        private KryptonGroupBox kryptonGroupBox1;
        private Label label1;
        private Label label17;
        private KryptonTextBox txtLookupMeaning;
        private Label label5;
        private KryptonTextBox txtLookupValue;
        private Label label3;
        private Label label4;
        private KryptonTextBox txtLookupType;
        private Label label2;
        private KryptonButton btnClear;
        private KryptonButton btnSave;
        private KryptonDataGridView gridLookup;
        private DataGridViewImageColumn colEditLoookup;
        private DataGridViewImageColumn colDeleteLookup;
        private DataGridViewTextBoxColumn colLookupType;
        private DataGridViewTextBoxColumn colLookupValue;
        private DataGridViewTextBoxColumn colLookupMeaning;
        private DataGridViewTextBoxColumn colLookupId;
        private ErrorProvider errorProvider1;
        private IContainer components = null;

        /// <summary>
        /// Zero means insert mode, and any positive value makes Save update that id; it is set by
        /// the Edit cell and reset only by clear.
        /// </summary>
        int lookupId = 0;

        public frmLookup()
        {
            InitializeComponent();
        }

        private void frmLookup_Load(object sender, EventArgs e)
        {
            fillGrid();
        }

        private void fillGrid()
        {
            BRILETECLookup db = new BRILETECLookup();
            
                // The text columns bind by DataPropertyName (lookup_type, lookup_value,
                // lookup_meaning, lookup_id), so the returned source must expose those names for
                // the grid and CellClick to find values.
                gridLookup.DataSource = db.getLookupAll();

            

        }

        private void gridLookup_CellMouseEnter(object sender, DataGridViewCellEventArgs e)
        {
            // Shows a hand cursor only over data cells of the two image columns. A header cell
            // (RowIndex -1) resets it to the default, and an empty grid leaves the cursor as it
            // was.
            if (gridLookup.Rows.Count > 0)
            {
                if (e.RowIndex >= 0)
                {
                    if (gridLookup.Columns[e.ColumnIndex].Name == "colEditLoookup" || gridLookup.Columns[e.ColumnIndex] == this.colDeleteLookup)
                    {
                        gridLookup.Cursor = Cursors.Hand;
                    }
                    else
                    {
                        gridLookup.Cursor = Cursors.Default;
                    }
                }
                else
                {
                    gridLookup.Cursor = Cursors.Default;
                }
            }
        }

        private void gridLookup_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (gridLookup.Rows.Count > 0)
            {
                if (e.RowIndex >= 0)
                {


                    // Only the Edit and Delete columns react; clicks on any other column fall
                    // through the switch and do nothing.
                    switch (gridLookup.Columns[e.ColumnIndex].Name)
                    {
                        case "colEditLoookup":
                            // If the hidden id does not parse, TryParse sets lookupId to 0, so a
                            // later Save inserts a new record rather than updating this one.
                            int.TryParse(gridLookup.Rows[e.RowIndex].Cells["colLookupId"].Value.ToString(), out lookupId);

                            txtLookupType.Text = gridLookup.Rows[e.RowIndex].Cells["colLookupType"].Value.ToString();
                            txtLookupMeaning.Text = gridLookup.Rows[e.RowIndex].Cells["colLookupMeaning"].Value.ToString();
                            txtLookupValue.Text = gridLookup.Rows[e.RowIndex].Cells["colLookupValue"].Value.ToString();
                            break;
                        case "colDeleteLookup":
                            // Button2 is the default, so pressing Enter answers No.
                            DialogResult drs = KryptonMessageBox.Show("This will delete the record permanently.\n Do you want to continue?", "Delete Confirm", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                            // Any answer other than Yes returns before the record is touched.
                            if (drs != DialogResult.Yes)
                                return;
                            int deleteLookupId;
                            int.TryParse(gridLookup.Rows[e.RowIndex].Cells["colLookupId"].Value.ToString(), out deleteLookupId);
                            BRILETECLookup db = new BRILETECLookup();
                            bool deleted = db.deleteLookup(deleteLookupId);
                            if (!deleted)
                            {
                                KryptonMessageBox.Show("Error occured! please try agin.", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                return;
                            }
                            else
                            {
                                // The grid is rebound only after deleteLookup reports success; on
                                // failure the message is shown and the grid is left as it was.
                                fillGrid();
                                db.FillLookupAll();
                            }

                            break;
                    }

                }
            }
        }

        private void clear()
        {
            txtLookupMeaning.Text = string.Empty;
            txtLookupType.Text = string.Empty;
            txtLookupValue.Text = string.Empty;
            // Resetting the id here is what returns Save to insert mode after an edit.
            lookupId = 0;

        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            if (validateForm())
            {
                string lookupValue = txtLookupValue.Text.Trim();
                string lookupMeaning = txtLookupMeaning.Text.Trim();
                string lookupType = txtLookupType.Text.Trim();
                BRILETECLookup db = new BRILETECLookup();
                bool saved = false;
                // Example: after Edit on a row with id 7, lookupId is 7 and that record is
                // updated; after clear it is 0 and a new record is inserted.
                if (lookupId > 0)
                {
                    saved = db.editLookup(lookupId, lookupValue, lookupMeaning, lookupType);
                }
                else
                {
                    saved = db.insertLookup(lookupValue, lookupMeaning, lookupType);
                }

                // On failure the entered text and lookupId are kept, so the user can retry the
                // same insert or update.
                if (saved)
                {
                    fillGrid();

                    BRILETECLookup db1 = new BRILETECLookup();
                    db1.FillLookupAll();
                    clear();
                }
                else
                {
                    KryptonMessageBox.Show("Error occured! please try agin.", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    
                }

            }
        }


        private bool validateForm()
        {
            // Clearing first removes an icon left by an earlier attempt. The checks run in the
            // order meaning, type, value and stop at the first empty one. Trim makes
            // whitespace-only count as empty, so a type of "  " with meaning "A" flags only the
            // type box.
            errorProvider1.Clear();
            if (txtLookupMeaning.Text.Trim() == string.Empty)
            {
                errorProvider1.SetError(txtLookupMeaning, "Please enter lookup meaning.");
                return false;
            }
            if (txtLookupType.Text.Trim() == string.Empty)
            {
                errorProvider1.SetError(txtLookupType, "Please enter lookup type.");
                return false;
            }
            if (txtLookupValue.Text.Trim() == string.Empty)
            {
                errorProvider1.SetError(txtLookupValue, "Please enter lookup value.");
                return false;
            }

            return true;
        }

        private void btnClear_Click(object sender, EventArgs e)
        {
            clear();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Docks the header panel and group box to the top and fills the rest with the grid. It
        /// also wires Load, CellClick, CellMouseEnter and both button clicks. colLookupId is hidden
        /// but still read by CellClick, and the red asterisks mark the three required fields.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(frmLookup));
            this.kryptonPanel1 = new KryptonPanel();
            this.lblDetailsFor = new KryptonLabel();
            this.kryptonGroupBox1 = new KryptonGroupBox();
            this.btnClear = new KryptonButton();
            this.btnSave = new KryptonButton();
            this.txtLookupMeaning = new KryptonTextBox();
            this.label5 = new Label();
            this.txtLookupValue = new KryptonTextBox();
            this.label3 = new Label();
            this.label4 = new Label();
            this.txtLookupType = new KryptonTextBox();
            this.label2 = new Label();
            this.label1 = new Label();
            this.label17 = new Label();
            this.gridLookup = new KryptonDataGridView();
            this.colEditLoookup = new DataGridViewImageColumn();
            this.colDeleteLookup = new DataGridViewImageColumn();
            this.colLookupType = new DataGridViewTextBoxColumn();
            this.colLookupValue = new DataGridViewTextBoxColumn();
            this.colLookupMeaning = new DataGridViewTextBoxColumn();
            this.colLookupId = new DataGridViewTextBoxColumn();
            this.errorProvider1 = new ErrorProvider(this.components);
            ((ISupportInitialize)(this.kryptonPanel1)).BeginInit();
            this.kryptonPanel1.SuspendLayout();
            ((ISupportInitialize)(this.kryptonGroupBox1)).BeginInit();
            ((ISupportInitialize)(this.kryptonGroupBox1.Panel)).BeginInit();
            this.kryptonGroupBox1.Panel.SuspendLayout();
            this.kryptonGroupBox1.SuspendLayout();
            ((ISupportInitialize)(this.gridLookup)).BeginInit();
            ((ISupportInitialize)(this.errorProvider1)).BeginInit();
            this.SuspendLayout();
            // 
            // kryptonPanel1
            // 
            this.kryptonPanel1.Controls.Add(this.lblDetailsFor);
            this.kryptonPanel1.Dock = DockStyle.Top;
            this.kryptonPanel1.Location = new Point(0, 0);
            this.kryptonPanel1.Name = "kryptonPanel1";
            this.kryptonPanel1.PaletteMode = PaletteMode.ProfessionalOffice2003;
            this.kryptonPanel1.PanelBackStyle = PaletteBackStyle.PanelAlternate;
            this.kryptonPanel1.Size = new Size(776, 35);
            this.kryptonPanel1.TabIndex = 5;
            // 
            // lblDetailsFor
            // 
            this.lblDetailsFor.LabelStyle = LabelStyle.TitleControl;
            this.lblDetailsFor.Location = new Point(9, 3);
            this.lblDetailsFor.Name = "lblDetailsFor";
            this.lblDetailsFor.PaletteMode = PaletteMode.ProfessionalOffice2003;
            this.lblDetailsFor.Size = new Size(199, 29);
            this.lblDetailsFor.TabIndex = 0;
            this.lblDetailsFor.Values.Text = "Lookup Management";
            // 
            // kryptonGroupBox1
            // 
            this.kryptonGroupBox1.Dock = DockStyle.Top;
            this.kryptonGroupBox1.Location = new Point(0, 35);
            this.kryptonGroupBox1.Name = "kryptonGroupBox1";
            this.kryptonGroupBox1.Panel.Controls.Add(this.btnClear);
            this.kryptonGroupBox1.Panel.Controls.Add(this.btnSave);
            this.kryptonGroupBox1.Panel.Controls.Add(this.txtLookupMeaning);
            this.kryptonGroupBox1.Panel.Controls.Add(this.label5);
            this.kryptonGroupBox1.Panel.Controls.Add(this.txtLookupValue);
            this.kryptonGroupBox1.Panel.Controls.Add(this.label3);
            this.kryptonGroupBox1.Panel.Controls.Add(this.label4);
            this.kryptonGroupBox1.Panel.Controls.Add(this.txtLookupType);
            this.kryptonGroupBox1.Panel.Controls.Add(this.label2);
            this.kryptonGroupBox1.Panel.Controls.Add(this.label1);
            this.kryptonGroupBox1.Panel.Controls.Add(this.label17);
            this.kryptonGroupBox1.Size = new Size(776, 78);
            this.kryptonGroupBox1.TabIndex = 6;
            this.kryptonGroupBox1.Values.Heading = "";
            // 
            // btnClear
            // 
            this.btnClear.Location = new Point(107, 40);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new Size(81, 25);
            this.btnClear.TabIndex = 4;
            this.btnClear.Values.Image = Properties.Resources.refresh_backwards;
            this.btnClear.Values.Text = "&Clear";
            this.btnClear.Click += new EventHandler(this.btnClear_Click);
            // 
            // btnSave
            // 
            this.btnSave.Location = new Point(10, 40);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new Size(81, 25);
            this.btnSave.TabIndex = 3;
            this.btnSave.Values.Image = Properties.Resources.disk;
            this.btnSave.Values.Text = "&Save";
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            // 
            // txtLookupMeaning
            // 
            this.txtLookupMeaning.Location = new Point(616, 11);
            this.txtLookupMeaning.Name = "txtLookupMeaning";
            this.txtLookupMeaning.Size = new Size(142, 22);
            this.txtLookupMeaning.StateActive.Border.DrawBorders = PaletteDrawBorders.All;
            this.txtLookupMeaning.StateActive.Border.Rounding = 4;
            this.txtLookupMeaning.StateCommon.Back.Color1 = SystemColors.Info;
            this.txtLookupMeaning.StateNormal.Back.Color1 = SystemColors.Info;
            this.txtLookupMeaning.TabIndex = 2;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.BackColor = Color.FromArgb(187, 206, 230);
            this.label5.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label5.ForeColor = Color.FromArgb(30, 57, 91);
            this.label5.Location = new Point(516, 14);
            this.label5.Name = "label5";
            this.label5.Size = new Size(101, 13);
            this.label5.TabIndex = 32;
            this.label5.Text = "Lookup Meaning";
            // 
            // txtLookupValue
            // 
            this.txtLookupValue.Location = new Point(350, 11);
            this.txtLookupValue.Name = "txtLookupValue";
            this.txtLookupValue.Size = new Size(142, 22);
            this.txtLookupValue.StateActive.Border.DrawBorders = PaletteDrawBorders.All;
            this.txtLookupValue.StateActive.Border.Rounding = 4;
            this.txtLookupValue.StateCommon.Back.Color1 = SystemColors.Info;
            this.txtLookupValue.StateNormal.Back.Color1 = SystemColors.Info;
            this.txtLookupValue.TabIndex = 1;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = Color.FromArgb(187, 206, 230);
            this.label3.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label3.ForeColor = Color.FromArgb(30, 57, 91);
            this.label3.Location = new Point(267, 14);
            this.label3.Name = "label3";
            this.label3.Size = new Size(85, 13);
            this.label3.TabIndex = 32;
            this.label3.Text = "Lookup Value";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackColor = Color.FromArgb(187, 206, 230);
            this.label4.Font = new Font("Times New Roman", 15.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label4.ForeColor = Color.Red;
            this.label4.Location = new Point(498, 11);
            this.label4.Name = "label4";
            this.label4.Size = new Size(21, 24);
            this.label4.TabIndex = 33;
            this.label4.Text = "*";
            // 
            // txtLookupType
            // 
            this.txtLookupType.Location = new Point(107, 11);
            this.txtLookupType.Name = "txtLookupType";
            this.txtLookupType.Size = new Size(142, 22);
            this.txtLookupType.StateActive.Border.DrawBorders = PaletteDrawBorders.All;
            this.txtLookupType.StateActive.Border.Rounding = 4;
            this.txtLookupType.StateCommon.Back.Color1 = SystemColors.Info;
            this.txtLookupType.StateNormal.Back.Color1 = SystemColors.Info;
            this.txtLookupType.TabIndex = 0;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = Color.FromArgb(187, 206, 230);
            this.label2.Font = new Font("Times New Roman", 15.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label2.ForeColor = Color.Red;
            this.label2.Location = new Point(249, 11);
            this.label2.Name = "label2";
            this.label2.Size = new Size(21, 24);
            this.label2.TabIndex = 33;
            this.label2.Text = "*";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = Color.FromArgb(187, 206, 230);
            this.label1.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = Color.FromArgb(30, 57, 91);
            this.label1.Location = new Point(24, 14);
            this.label1.Name = "label1";
            this.label1.Size = new Size(81, 13);
            this.label1.TabIndex = 32;
            this.label1.Text = "Lookup Type";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.BackColor = Color.FromArgb(187, 206, 230);
            this.label17.Font = new Font("Times New Roman", 15.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label17.ForeColor = Color.Red;
            this.label17.Location = new Point(6, 11);
            this.label17.Name = "label17";
            this.label17.Size = new Size(21, 24);
            this.label17.TabIndex = 33;
            this.label17.Text = "*";
            // 
            // gridLookup
            // 
            this.gridLookup.AllowUserToAddRows = false;
            this.gridLookup.AllowUserToDeleteRows = false;
            this.gridLookup.Columns.AddRange(new DataGridViewColumn[] {
            this.colEditLoookup,
            this.colDeleteLookup,
            this.colLookupType,
            this.colLookupValue,
            this.colLookupMeaning,
            this.colLookupId});
            this.gridLookup.Dock = DockStyle.Fill;
            this.gridLookup.Location = new Point(0, 113);
            this.gridLookup.Name = "gridLookup";
            this.gridLookup.RowHeadersVisible = false;
            this.gridLookup.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.gridLookup.Size = new Size(776, 242);
            this.gridLookup.StateCommon.Background.Color1 = Color.FromArgb(227, 230, 232);
            this.gridLookup.StateCommon.BackStyle = (PaletteBackStyle)40;
            this.gridLookup.TabIndex = 7;
            this.gridLookup.CellClick += new DataGridViewCellEventHandler(this.gridLookup_CellClick);
            this.gridLookup.CellMouseEnter += new DataGridViewCellEventHandler(this.gridLookup_CellMouseEnter);
            // 
            // colEditLoookup
            // 
            this.colEditLoookup.HeaderText = "Edit";
            this.colEditLoookup.Image = Properties.Resources.application_edit;
            this.colEditLoookup.Name = "colEditLoookup";
            this.colEditLoookup.ReadOnly = true;
            this.colEditLoookup.Width = 70;
            // 
            // colDeleteLookup
            // 
            this.colDeleteLookup.HeaderText = "Delete";
            this.colDeleteLookup.Image = Properties.Resources.delete;
            this.colDeleteLookup.Name = "colDeleteLookup";
            this.colDeleteLookup.ReadOnly = true;
            this.colDeleteLookup.Width = 70;
            // 
            // colLookupType
            // 
            this.colLookupType.DataPropertyName = "lookup_type";
            this.colLookupType.HeaderText = "Lookup Type";
            this.colLookupType.Name = "colLookupType";
            this.colLookupType.ReadOnly = true;
            this.colLookupType.Width = 180;
            // 
            // colLookupValue
            // 
            this.colLookupValue.DataPropertyName = "lookup_value";
            this.colLookupValue.HeaderText = "Lookup Value";
            this.colLookupValue.Name = "colLookupValue";
            this.colLookupValue.ReadOnly = true;
            this.colLookupValue.Width = 180;
            // 
            // colLookupMeaning
            // 
            this.colLookupMeaning.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.colLookupMeaning.DataPropertyName = "lookup_meaning";
            this.colLookupMeaning.HeaderText = "Lookup Meaning";
            this.colLookupMeaning.Name = "colLookupMeaning";
            this.colLookupMeaning.ReadOnly = true;
            // 
            // colLookupId
            // 
            this.colLookupId.DataPropertyName = "lookup_id";
            this.colLookupId.HeaderText = "Lookup Id";
            this.colLookupId.Name = "colLookupId";
            this.colLookupId.ReadOnly = true;
            this.colLookupId.Visible = false;
            // 
            // errorProvider1
            // 
            this.errorProvider1.ContainerControl = this;
            // 
            // frmLookup
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(776, 355);
            this.Controls.Add(this.gridLookup);
            this.Controls.Add(this.kryptonGroupBox1);
            this.Controls.Add(this.kryptonPanel1);
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmLookup";
            this.Text = "Lookup";
            this.Load += new EventHandler(this.frmLookup_Load);
            ((ISupportInitialize)(this.kryptonPanel1)).EndInit();
            this.kryptonPanel1.ResumeLayout(false);
            this.kryptonPanel1.PerformLayout();
            ((ISupportInitialize)(this.kryptonGroupBox1.Panel)).EndInit();
            this.kryptonGroupBox1.Panel.ResumeLayout(false);
            this.kryptonGroupBox1.Panel.PerformLayout();
            ((ISupportInitialize)(this.kryptonGroupBox1)).EndInit();
            this.kryptonGroupBox1.ResumeLayout(false);
            ((ISupportInitialize)(this.gridLookup)).EndInit();
            ((ISupportInitialize)(this.errorProvider1)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
