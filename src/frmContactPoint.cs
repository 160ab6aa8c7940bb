/*
 * Shows one contact's contact points of a single kind (email, fax, mobile or telephone) in a grid
 * where the user can add rows, edit values, mark one row as primary and delete rows, writing
 * changes through Data.ContactPoints. The caller sets ContactId and setContactPointType before
 * showing the form, because Load runs Init, which reads both to fetch and filter the rows. Init
 * fills three working columns: a hidden id, the value, and a primary flag. On save, a row without
 * an id is inserted and a row with an id above zero is updated. The kind decides which text
 * argument receives the value.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.Linq;

namespace GALVOMEX
{
    public partial class frmContactPoint : Form
    {
        /// <summary>
        /// The kind picks the window title, the value column header, the lookup_value filter in
        /// Init and the lookup name passed on insert: EMAIL uses "Email", FAX "Fax", MOBILE "Cell"
        /// and TELEPHONE "Telephone".
        /// </summary>
        public enum contactPointType
        {
            EMAIL,
            FAX,
            TELEPHONE,
            MOBILE
        }

        /// <summary>
        /// Id of the contact whose points are read in Init and passed to insertContactPoint for new
        /// rows.
        /// </summary>
        private Int32 contactId;
        /// <summary>
        /// Defaults to 0, the first member EMAIL, so a caller that never sets the kind gets the
        /// email view.
        /// </summary>
        contactPointType cpType = 0;

        /// <summary>
        /// The setter is write-only; it must be set before the form is shown, since Init reads
        /// contactId once from Load.
        /// </summary>
        public Int32 ContactId
        {
            set
            {
                contactId = value;
            }
        }

        /// <summary>
        /// Init reads this at Load, and cmdSave reads it again on every save. Setting it after Load
        /// would therefore save rows under a different kind than the one displayed.
        /// </summary>
        public contactPointType setContactPointType
        {
            set
            {
                cpType = value;
            }
        }

        public frmContactPoint()
        {
            InitializeComponent();
        }

        private void Init()
        {
            // Fetches every contact point of the contact, of all kinds; each case of the switch
            // keeps only the rows of its own kind.
            Data.ContactPoints cPoint = new Data.ContactPoints();
            DataTable cpoints = cPoint.getContactPointsByContactId(contactId);
            EnumerableRowCollection<DataRow> query;
            DataTable dt;
            Int32 counter = 0;
            switch (cpType)
            {
                case contactPointType.EMAIL:
                    this.Text = "Email";
                    // Columns[1] is the value column; its designer header "Column1" is replaced
                    // per kind.
                    gridContactPoint.Columns[1].HeaderText = "Email Address";
                    gridContactPoint.Rows.Clear();
                    // Field<string> yields null for a DBNull lookup_value, so such rows match no
                    // kind. The comparison is exact and case-sensitive.
                    query = (from p in cpoints.AsEnumerable() where p.Field<string>("lookup_value") == "Email" select p);
                    // CopyToDataTable throws on an empty sequence, so the count guards it; with no
                    // match the grid stays empty after the Clear above.
                    if (query.Count<DataRow>() > 0)
                    {
                        DataTable dtResult = query.CopyToDataTable();
                        counter = 0;
                        foreach (DataRow row in dtResult.Rows)
                        {
                            // AllowUserToAddRows is off in the designer, so there is no
                            // placeholder row, and counter equals the index Rows.Add just used:
                            // three matched rows fill grid rows 0, 1 and 2.
                            gridContactPoint.Rows.Add();
                            gridContactPoint.Rows[counter].Cells[0].Value = row["contact_point_id"];
                            gridContactPoint.Rows[counter].Cells[1].Value = row["email_address"];
                            // A DBNull field is not null here. Its ToString gives an empty string,
                            // so the flag becomes false. The check box cell shows bools (Mono draws
                            // nothing else as ticked).
                            if (row["set_primary"] != null)
                            {
                                if (row["set_primary"].ToString() == "Y")
                                {
                                    gridContactPoint.Rows[counter].Cells[2].Value = true;
                                }
                                else
                                {
                                    gridContactPoint.Rows[counter].Cells[2].Value = false;
                                }
                            }
                            counter++;
                        }
                    }
                    break;
                case contactPointType.FAX:
                    this.Text = "Fax";
                    gridContactPoint.Columns[1].HeaderText = "Fax";
                    gridContactPoint.Rows.Clear();
                    query = (from p in cpoints.AsEnumerable() where p.Field<string>("lookup_value") == "Fax" select p);
                    if (query.Count<DataRow>() > 0)
                    {
                        DataTable dtResult = query.CopyToDataTable();
                        counter = 0;
                        foreach (DataRow row in dtResult.Rows)
                        {
                            gridContactPoint.Rows.Add();
                            gridContactPoint.Rows[counter].Cells[0].Value = row["contact_point_id"];
                            // The fax value is read from area_code; cmdSave passes it back as the
                            // first text argument of insertContactPoint and updateContactPoint.
                            gridContactPoint.Rows[counter].Cells[1].Value = row["area_code"];
                            if (row["set_primary"] != null)
                            {
                                if (row["set_primary"].ToString() == "Y")
                                {
                                    gridContactPoint.Rows[counter].Cells[2].Value = true;
                                }
                                else
                                {
                                    gridContactPoint.Rows[counter].Cells[2].Value = false;
                                }
                            }
                            counter++;
                        }
                    }
                    break;
                case contactPointType.MOBILE:
                    this.Text = "Mobile";
                    gridContactPoint.Columns[1].HeaderText = "Mobile #";
                    gridContactPoint.Rows.Clear();
                    // Mobile rows are stored under the lookup value "Cell", the same name cmdSave
                    // passes, and their number comes from telephone_number like the telephone
                    // kind.
                    query = (from p in cpoints.AsEnumerable() where p.Field<string>("lookup_value") == "Cell" select p);
                    if (query.Count<DataRow>() > 0)
                    {
                        DataTable dtResult = query.CopyToDataTable();
                        counter = 0;
                        foreach (DataRow row in dtResult.Rows)
                        {
                            gridContactPoint.Rows.Add();
                            gridContactPoint.Rows[counter].Cells[0].Value = row["contact_point_id"];
                            gridContactPoint.Rows[counter].Cells[1].Value = row["telephone_number"];
                            if (row["set_primary"] != null)
                            {
                                if (row["set_primary"].ToString() == "Y")
                                {
                                    gridContactPoint.Rows[counter].Cells[2].Value = true;
                                }
                                else
                                {
                                    gridContactPoint.Rows[counter].Cells[2].Value = false;
                                }
                                counter++;
                            }
                        }
                    }
                    break;
                case contactPointType.TELEPHONE:
                    this.Text = "Telephone";
                    gridContactPoint.Columns[1].HeaderText = "Telephone #";
                    gridContactPoint.Rows.Clear();
                    query = (from p in cpoints.AsEnumerable() where p.Field<string>("lookup_value") == "Telephone" select p);
                    if (query.Count<DataRow>() > 0)
                    {
                        DataTable dtResult = query.CopyToDataTable();
                        counter = 0;
                        foreach (DataRow row in dtResult.Rows)
                        {
                            gridContactPoint.Rows.Add();
                            gridContactPoint.Rows[counter].Cells[0].Value = row["contact_point_id"];
                            gridContactPoint.Rows[counter].Cells[1].Value = row["telephone_number"];
                            if (row["set_primary"] != null)
                            {
                                if (row["set_primary"].ToString() == "Y")
                                {
                                    gridContactPoint.Rows[counter].Cells[2].Value = true;
                                }
                                else
                                {
                                    gridContactPoint.Rows[counter].Cells[2].Value = false;
                                }
                            }
                            counter++;
                        }
                    }
                    break;
            }
            // Mono starts the edit of the first row as Rows.Add makes it current, before its
            // values are given: its editing box is filled again from the cell.
            gridContactPoint.RefreshEdit();
        }

        private void cmdCancel_Click(object sender, EventArgs e)
        {
            // Closes without writing anything. The grid is not bound to the data, so unsaved edits
            // are simply dropped.
            this.Close();
        }

        private void cmdAdd_Click(object sender, EventArgs e)
        {
            // The new row has every cell null. Its missing id marks it as new for cmdSave, and the
            // primary cell shows unticked through the column's NullValue of false.
            gridContactPoint.Rows.Add();
        }

        private void frmContactPoint_Load(object sender, EventArgs e)
        {
            // Load is the first point where contactId and cpType are read, which is why both
            // setters must run before the form is shown.
            Init();
        }

        /// <summary>
        /// Asks for confirmation, then deletes the stored record of the first selected row and
        /// removes that row from the grid. A selected row without an id is left in place.
        /// </summary>
        private void cmdDelete_Click(object sender, EventArgs e)
        {
            if (gridContactPoint.Rows.Count > 0)
            {
                if (gridContactPoint.SelectedRows[0].Cells[0].Value != null)
                {
                    DialogResult dr = MessageBox.Show("This will delete the record permanently.\n Do you want to continue?", "Delete Confirm", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                    if (dr == DialogResult.Yes)
                    {
                        int delidval = Convert.ToInt32(gridContactPoint.SelectedRows[0].Cells[0].Value);
                        Data.ContactPoints delid = new Data.ContactPoints();
                        delid.deleteContactPoint(delidval);
                        gridContactPoint.Rows.Remove(gridContactPoint.SelectedRows[0]);
                    }
                }
            }
        }

        private void cmdSave_Click(object sender, EventArgs e)
        {
            foreach (DataGridViewRow row in gridContactPoint.Rows)
            {
                // A row without an id is new, and it is inserted only when its value cell holds
                // something. CellEndEdit turns untyped empty edits back into null so they fail
                // this test.
                if (row.Cells[0].Value == null && row.Cells[1].Value != null)
                {
                    Data.ContactPoints cp = new Data.ContactPoints();
                    bool primary = false;
                    // Convert.ToInt32 turns null into 0 and a ticked checkbox (true) into 1, so
                    // both the loaded values and user ticks map to the flag.
                    if (Convert.ToInt32(row.Cells[2].Value) == 1)
                    {
                        primary = true;
                    }
                    else
                    {
                        primary = false;
                    }
                    // validateGrid accepts every row as written, so any new row with a value
                    // reaches the insert.
                    if (this.validateGrid(row))
                    {
                        // Each kind puts the text into a different one of the four string
                        // arguments, with empty strings in the other three, and passes its lookup
                        // name. For example, an email address goes into the third slot with
                        // "Email".
                        switch (cpType)
                        {
                            case contactPointType.EMAIL:
                                cp.insertContactPoint(contactId, "", "", row.Cells[1].Value.ToString(), "", primary, "Email");
                                break;
                            case contactPointType.FAX:
                                cp.insertContactPoint(contactId, row.Cells[1].Value.ToString(), "", "", "", primary, "Fax");
                                break;
                            case contactPointType.MOBILE:
                                cp.insertContactPoint(contactId, "", "", "", row.Cells[1].Value.ToString(), primary, "Cell");
                                break;
                            case contactPointType.TELEPHONE:
                                cp.insertContactPoint(contactId, "", row.Cells[1].Value.ToString(), "", "", primary, "Telephone");
                                break;
                        }
                    }
                    Close();
                }
                else
                {
                    // Convert.ToInt32 gives 0 for a null id. A new row whose value was null
                    // therefore arrives here with cId 0 and is skipped by the cId > 0 test.
                    int cId = Convert.ToInt32(row.Cells[0].Value);
                    Data.ContactPoints cp = new Data.ContactPoints();
                    bool primary = false;
                    if (Convert.ToInt32(row.Cells[2].Value) == 1)
                    {
                        primary = true;
                    }
                    else
                    {
                        primary = false;
                    }
                    if (cId > 0)
                    {
                        // updateContactPoint takes no contactId and receives the row id last; the
                        // value goes into the same one of the four slots as on insert for the same
                        // kind.
                        if (this.validateGrid(row) && row.Cells[1].Value != null)
                        {
                            switch (cpType)
                            {
                                case contactPointType.EMAIL:
                                    cp.updateContactPoint("", "", row.Cells[1].Value.ToString(), "", primary, Convert.ToInt32(row.Cells[0].Value));
                                    break;
                                case contactPointType.FAX:
                                    cp.updateContactPoint(row.Cells[1].Value.ToString(), "", "", "", primary, Convert.ToInt32(row.Cells[0].Value));
                                    break;
                                case contactPointType.MOBILE:
                                    cp.updateContactPoint("", "", "", row.Cells[1].Value.ToString(), primary, Convert.ToInt32(row.Cells[0].Value));
                                    break;
                                case contactPointType.TELEPHONE:
                                    cp.updateContactPoint("", row.Cells[1].Value.ToString(), "", "", primary, Convert.ToInt32(row.Cells[0].Value));
                                    break;
                            }

                            Close();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns true for each row, so it adds no condition to either save path.
        /// </summary>
        private Boolean validateGrid(DataGridViewRow gRow)
        {
            return true;
        }

        private void gridContactPoint_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Column 2 is the primary check box. Clicking it sets every other row's flag to false,
            // so at most one row stays ticked, and the clicked row's own cell is left for the
            // check box column to toggle. A click on the header has RowIndex -1, which matches no
            // row, so every flag is cleared.
            if (e.ColumnIndex == 2)
            {
                Int32 cnt = 0;
                foreach (DataGridViewRow row in gridContactPoint.Rows)
                {
                    if (cnt != e.RowIndex)
                    {
                        row.Cells[2].Value = false;
                    }
                    cnt++;
                }
            }
             // RowIndex >= 0 skips the header. A stored row, which has an id, asks for
             // confirmation and is deleted from the store before it leaves the grid; a new row
             // without an id is removed from the grid without asking.
             if (e.RowIndex >= 0 && gridContactPoint.Columns[e.ColumnIndex].Name == "colDelete")
             {
                 if (gridContactPoint.Rows[e.RowIndex].Cells[0].Value != null)
                 {
                     DialogResult dr = MessageBox.Show("This will delete the record permanently.\n Do you want to continue?", "Delete Confirm", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                     if (dr == DialogResult.Yes)
                     {
                         int delidval = Convert.ToInt32(gridContactPoint.Rows[e.RowIndex].Cells[0].Value);
                         Data.ContactPoints delid = new Data.ContactPoints();
                         delid.deleteContactPoint(delidval);
                     }
                     else
                     {
                         // Answering No keeps both the stored record and the grid row.
                         return;
                     }
                 }
                 // With FullRowSelect the clicked row becomes the selected one, so this removes
                 // the row holding the Delete cell.
                 gridContactPoint.Rows.Remove(gridContactPoint.SelectedRows[0]);
             }
        }

        /// <summary>
        /// Mono stores the empty text of an edit that was never typed into, where .NET leaves the
        /// cell unchanged: a new row's value is put back to null, so the save's check skips it.
        /// </summary>
        private void gridContactPoint_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // Only rows without an id are reset. A stored row whose value was cleared keeps its
            // empty string, which is not null, so it still reaches the update path.
            DataGridViewRow row = gridContactPoint.Rows[e.RowIndex];
            if (row.Cells[0].Value == null && "".Equals(row.Cells[e.ColumnIndex].Value))
                row.Cells[e.ColumnIndex].Value = null;
        }

        private void gridContactPoint_CellMouseEnter(object sender, DataGridViewCellEventArgs e)
        {
            // Shows a hand cursor over the Delete column to mark it as clickable and the default
            // cursor elsewhere. With no rows the cursor is left as it was.
            if (gridContactPoint.Rows.Count > 0)
            {
                if (gridContactPoint.Columns[e.ColumnIndex].Name == "colDelete")
                {
                    this.gridContactPoint.Cursor = System.Windows.Forms.Cursors.Hand;
                }
                else
                {
                    this.gridContactPoint.Cursor = System.Windows.Forms.Cursors.Default;
                }
            }
        }
    }
}
