/*
 * A dialog for picking one contact. The user chooses a field in the combo box and types at least
 * three characters. The search then asks Contacts.searchContact for matching rows and filters them
 * by the current user's role before showing them in the grid. Clicking a row's Select image or
 * double-clicking a row copies that row's id, name and type into the public properties, sets
 * DialogResult to OK and closes the form. The caller reads those properties after an OK result.
 * The grid columns are bound through their DataPropertyName values, so the column names of the
 * table shown must match them.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.ReportSource;
using CrystalDecisions.Windows.Forms;
using GALVOMEX.Data;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;

namespace GALVOMEX
{
    public partial class frmCaseContactAdd : Form
    {
        /// <summary>
        /// SelectedContactId
        /// </summary>
        public int contactId { get; set; }
        /// <summary>
        /// SelectedContactName
        /// </summary>
        public string contactName { get; set; }
        /// <summary>
        /// Selected Contact Type
        /// </summary>
        public string contactType { get; set; }

        public frmCaseContactAdd()
        {
            InitializeComponent();
        }

        #region CONTROL EVENTS
        /// <summary>
        /// Contact search button event to search the contact for the values specified
        /// in the contact details search filter
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmdSearchContact_Click(object sender, EventArgs e) {
            // Only a completely empty box is rejected here. Spaces count as characters, so "   "
            // passes on to the length check.
            if (txtSearchValue.Text == String.Empty)
            {
                MessageBox.Show("Please enter text to be searched.", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                txtSearchValue.Focus();
            }
            else if (txtSearchValue.Text.Count() <= 2)
            {
                // Count() is the LINQ character count. "ab" (2) is rejected and "abc" (3) is
                // searched.
                MessageBox.Show("Please enter atleast three characters to search.", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                txtSearchValue.Focus();
            }
            else
            {
                Contacts.searchCriteria searhCrtiteria;
                // Maps the combo text to the search field. The combo is a DropDownList holding
                // exactly the four handled texts and starting at "Last Name", so the FirstName
                // default only applies to some other text.
                switch(cmbSearchCrieteria.Text){
                    case "First Name":
                        searhCrtiteria = Contacts.searchCriteria.FirstName;
                        break;
                    case "Last Name":
                        searhCrtiteria = Contacts.searchCriteria.LastName;
                        break;
                    case "Company Name":
                        searhCrtiteria = Contacts.searchCriteria.CompanyName;
                        break;
                    case "City":
                        searhCrtiteria = Contacts.searchCriteria.City;
                        break;
                    default :
                        searhCrtiteria = Contacts.searchCriteria.FirstName;
                        break;

                }

                Contacts cont = new Contacts();
                // Appends '%' as a trailing wildcard, so typing "Smi" sends "Smi%" with the chosen
                // field.
                DataTable dt = cont.searchContact(searhCrtiteria, txtSearchValue.Text + '%');

                // A null table leaves the grid unchanged, still showing any earlier results, and
                // no message is shown.
                if (dt != null)
                {
                    showSearchResult(dt);
                }
            }
        }

        /// <summary>
        /// Chooses which rows to show based on ClassGeneral.UnitRole. For any role other than the
        /// three handled, DataSource is not touched and earlier results stay visible.
        /// </summary>
        private void showSearchResult(DataTable dt)
        {

            // create a new data table to be diaplayed in result
            DataTable dt2 = new DataTable();
            // These five names match the DataPropertyName values of the grid's visible columns and
            // the hidden contact_id column. The selection handlers read colContactId, so it must
            // stay in this table. The hidden access, group and creator columns get no data under
            // the filtered roles.
            dt2.Columns.Add("contact_id");
            dt2.Columns.Add("name");
            dt2.Columns.Add("company_name");
            dt2.Columns.Add("city");
            dt2.Columns.Add("contact_type");

            DataRow row;

            // user is allowed to see all the results
            switch (ClassGeneral.UnitRole)
            {
                // EXECUTIVE binds the search result as returned, with every row and every column.
                case ClassGeneral.userRoleType.EXECUTIVE:
                    gridSearchContact.DataSource = dt;
                    break;
                case ClassGeneral.userRoleType.ADMIN:

                    // user get to see admin specific contacts and its's own contact 
                    foreach (DataRow contact in dt.Rows)
                    {

                        // A DataRow field holds DBNull rather than null when empty, so this test
                        // passes for such rows. ToString then gives "", which matches no case, and
                        // the row is dropped.
                        if (contact["access"] != null)
                        {
                            switch (contact["access"].ToString())
                            {
                                // ADMIN sees a PRIVATE contact if it is their own, or if its
                                // creator belongs to the admin's group.
                                case "PRIVATE":
                                    // check for user own content and filter it
                                    if (Convert.ToInt32(contact["created_by"]) == ClassGeneral.userId)
                                    {
                                        row = dt2.NewRow();
                                        row[0] = contact["contact_id"];
                                        row[1] = contact["name"];
                                        row[2] = contact["company_name"];
                                        row[3] = contact["city"];
                                        row[4] = contact["contact_type"];
                                        dt2.Rows.Add(row);
                                    }
                                    else
                                    {
                                        // get the user group id
                                        UserGroups userGroup = new UserGroups();
                                        // Loads the groups of the contact's creator. This runs one
                                        // lookup for each PRIVATE contact not created by the
                                        // current user.
                                        DataTable userGrp = userGroup.getUserGroupsById(Convert.ToInt32(contact["created_by"]));
                                        if (userGrp != null)
                                        {
                                            foreach (DataRow group in userGrp.Rows)
                                            {
                                                // The inner break stops after the first matching
                                                // group, so a creator listed in the admin's group
                                                // twice still adds the contact only once. It leaves
                                                // only the group loop, not the contact loop.
                                                if (Convert.ToInt32(group["group_id"]) == ClassGeneral.userGroupId)
                                                {
                                                    row = dt2.NewRow();
                                                    row[0] = contact["contact_id"];
                                                    row[1] = contact["name"];
                                                    row[2] = contact["company_name"];
                                                    row[3] = contact["city"];
                                                    row[4] = contact["contact_type"];
                                                    dt2.Rows.Add(row);
                                                    break;
                                                }
                                            }
                                        }
                                    }
                                    break;
                                case "PUBLIC":
                                    row = dt2.NewRow();
                                    row[0] = contact["contact_id"];
                                    row[1] = contact["name"];
                                    row[2] = contact["company_name"];
                                    row[3] = contact["city"];
                                    row[4] = contact["contact_type"];
                                    dt2.Rows.Add(row);
                                    break;
                                case "GROUP":
                                    // A GROUP contact is shown only when its group_id equals the
                                    // user's group id. If the value does not parse, TryParse
                                    // leaves groupId at 0.
                                    int groupId = 0;
                                    if (contact["group_id"] != null)
                                    {
                                        int.TryParse(contact["group_id"].ToString(), out groupId);
                                        if (groupId == ClassGeneral.userGroupId)
                                        {
                                            row = dt2.NewRow();
                                            row[0] = contact["contact_id"];
                                            row[1] = contact["name"];
                                            row[2] = contact["company_name"];
                                            row[3] = contact["city"];
                                            row[4] = contact["contact_type"];
                                            dt2.Rows.Add(row);
                                        }
                                    }
                                    break;
                            }
                        }
                    }

                    // Binding replaces whatever the grid showed before with the filtered rows.
                    gridSearchContact.DataSource = dt2;
                    break;
                // AGENT filtering matches ADMIN, except a PRIVATE contact is shown only when the
                // agent created it. There is no group lookup for other creators.
                case ClassGeneral.userRoleType.AGENT:
                    // user get to see admin specific contacts and its's own contact 
                    foreach (DataRow contact in dt.Rows)
                    {

                        if (contact["access"] != null)
                        {
                            switch (contact["access"].ToString())
                            {
                                case "PRIVATE":
                                    if (Convert.ToInt32(contact["created_by"]) == ClassGeneral.userId)
                                    {
                                        row = dt2.NewRow();
                                        row[0] = contact["contact_id"];
                                        row[1] = contact["name"];
                                        row[2] = contact["company_name"];
                                        row[3] = contact["city"];
                                        row[4] = contact["contact_type"];
                                        dt2.Rows.Add(row);
                                    }
                                    break;
                                case "PUBLIC":
                                    row = dt2.NewRow();
                                    row[0] = contact["contact_id"];
                                    row[1] = contact["name"];
                                    row[2] = contact["company_name"];
                                    row[3] = contact["city"];
                                    row[4] = contact["contact_type"];
                                    dt2.Rows.Add(row);
                                    break;
                                case "GROUP":
                                    if (contact["group_id"] != null)
                                    {
                                        // As in the ADMIN branch, a DBNull or non-numeric group_id
                                        // is compared as group 0.
                                        int groupId = 0;
                                        int.TryParse(contact["group_id"].ToString(), out groupId);
                                        if (groupId == ClassGeneral.userGroupId)
                                        {
                                            row = dt2.NewRow();
                                            row[0] = contact["contact_id"];
                                            row[1] = contact["name"];
                                            row[2] = contact["company_name"];
                                            row[3] = contact["city"];
                                            row[4] = contact["contact_type"];
                                            dt2.Rows.Add(row);
                                        }
                                    }
                                    break;
                            }
                        }
                    }

                    gridSearchContact.DataSource = dt2;
                    break;

            }
        }

        /// <summary>
        /// With FullRowSelect, SelectedRows[0] is the highlighted row. The Rows.Count check keeps
        /// an empty grid from being indexed.
        /// </summary>
        private void gridSearchContact_DoubleClick(object sender, EventArgs e)
        {
            if (gridSearchContact.Rows.Count > 0)
            {
                // Assumes the id, name and type cells hold values. Convert.ToInt32 and ToString
                // turn them into the property types the caller reads.
                contactId = Convert.ToInt32(gridSearchContact.SelectedRows[0].Cells["colContactId"].Value);
                contactName = gridSearchContact.SelectedRows[0].Cells["colName"].Value.ToString();
                contactType = gridSearchContact.SelectedRows[0].Cells["colCotnactType"].Value.ToString();
                // Setting DialogResult before Close lets a caller that used ShowDialog tell a pick
                // apart from a plain close.
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
        }

        private void txtSearchValue_KeyUp(object sender, KeyEventArgs e)
        {
            // Enter runs the same validation and search as the button, because PerformClick raises
            // its Click handler.
            if (e.KeyCode == Keys.Enter)
            {
                cmdSearchContact.PerformClick();
            }
        }
        #endregion

        /// <summary>
        /// Wired to Load in the designer; it currently does nothing.
        /// </summary>
        private void frmCaseContactAdd_Load(object sender, EventArgs e)
        {

        }

        private void gridSearchContact_CellMouseEnter(object sender, DataGridViewCellEventArgs e)
        {
            // RowIndex is -1 for the header row, so hovering the header never changes the cursor.
            if (e.RowIndex >= 0)
            {
                // Shows a hand cursor over the Select image column, signalling that clicking it
                // picks the row.
                if (gridSearchContact.Columns[e.ColumnIndex].Name == "colSelect")
                {
                    gridSearchContact.Cursor = Cursors.Hand;
                }
                else
                {
                    gridSearchContact.Cursor = Cursors.Default;
                }
            }
        }

        private void gridSearchContact_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Unlike the double-click path, this uses the clicked row index rather than the
            // current selection. Clicks on the header or on any other column are ignored.
            if (gridSearchContact.Rows.Count > 0 && e.RowIndex >= 0)
            {
                if (gridSearchContact.Columns[e.ColumnIndex].Name == "colSelect")
                {
                    contactId = Convert.ToInt32(gridSearchContact.Rows[e.RowIndex].Cells["colContactId"].Value);
                    contactName = gridSearchContact.Rows[e.RowIndex].Cells["colName"].Value.ToString();
                    contactType = gridSearchContact.Rows[e.RowIndex].Cells["colCotnactType"].Value.ToString();
                    this.DialogResult = DialogResult.OK;
                    this.Close();
                }
            }
        }
    }
}
