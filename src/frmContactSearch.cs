/*
 * Runs a contact search and opens the chosen contact. The user picks a field in the combo box,
 * types a value, and presses Search or Enter. The click handler turns the combo text into a
 * Contacts.searchCriteria, appends "%" to the text and calls Contacts.searchContact.
 * showSearchResult filters the rows by the signed-in user's role, using the static
 * ClassGeneral.UnitRole, userId and userGroupId, and binds the rows it keeps to the grid. Clicking
 * the image column or pressing Enter on a row opens a maximized frmContactDetails in the same MDI
 * parent, or activates one already showing that contact.
 */
using System;
using System.Data;
using System.Windows.Forms;
using GALVOMEX.Data;
using ComponentFactory.Krypton.Toolkit;

namespace GALVOMEX
{
    public partial class frmContactSearch : Form
    {
        /// <summary>
        /// InitializeComponent builds the controls and hooks the grid, text box, button and Load
        /// events to the handlers below, so it must run before any of them can fire.
        /// </summary>
        public frmContactSearch()
        {
            InitializeComponent();
        }
 

        private void txtSearchValue_KeyUp(object sender, KeyEventArgs e)
        {

        }

        private void btnContactSearch_Click(object sender, EventArgs e)
        {
            
        }

        /// <summary>
        /// Copies the rows that the current role may see from the search result into a new
        /// five-column table and binds it to the grid. The incoming table must have access,
        /// created_by, group_id, contact_id, name, company_name, city and contact_type columns.
        /// Only ADMIN, AGENT and EXECUTIVE are handled; for any other role the grid is not rebound,
        /// so it keeps showing the previous results.
        /// </summary>
        private void showSearchResult(DataTable dt)
        {
            // These column names match the grid columns' DataPropertyName values, so binding fills
            // them by name; contact_id feeds the hidden colContactId column that the open handlers
            // read.
            DataTable dtEssentials = new DataTable();
            dtEssentials.Columns.Add("contact_id");
            dtEssentials.Columns.Add("name");
            dtEssentials.Columns.Add("company_name");
            dtEssentials.Columns.Add("city");
            dtEssentials.Columns.Add("contact_type");
        

            // Every copy below writes dr[0] to dr[4] by position, so they depend on the order in
            // which the columns were added above.
            DataRow dr;

            // Only the row filtering differs between roles; each branch ends by binding
            // dtEssentials, which replaces whatever the grid showed before.
            switch (ClassGeneral.UnitRole)
            {
                case ClassGeneral.userRoleType.ADMIN:
                    // An admin sees PUBLIC rows, GROUP rows for their own group, and PRIVATE rows
                    // they created or whose creator shares their group; any other access value is
                    // skipped.
                    foreach (DataRow user in dt.Rows)
                    {
                        if (user["access"] != null)
                        {
                            switch (user["access"].ToString())
                            {
                                case "PRIVATE":
                                    //Display to user who added and supervisor of user
                                    if (Convert.ToInt32(user["created_by"]) == ClassGeneral.userId)
                                    {
                                        // If the copy throws, the error is shown in a message box
                                        // and the loop moves on to the next row.
                                        try
                                        {
                                            dr = dtEssentials.NewRow();
                                            dr[0] = user["contact_id"];
                                            dr[1] = user["name"];
                                            dr[2] = user["company_name"];
                                            dr[3] = user["city"];
                                            dr[4] = user["contact_type"];
                                            dtEssentials.Rows.Add(dr);

                                        }
                                        catch (Exception ex)
                                        {
                                            KryptonMessageBox.Show(ex.Message);
                                        }
                                    }
                                    else
                                    {
                                        //Find created_by user group is same as admin
                                        Data.UserGroups userGroup = new Data.UserGroups();
                                        // Looks up the groups of the contact's creator. This
                                        // lookup runs once for every PRIVATE row that the admin
                                        // did not create.
                                        DataTable groupTable = userGroup.getUserGroupsById(Convert.ToInt32(user["created_by"]));
                                        if (groupTable != null)
                                        {
                                            foreach (DataRow groups in groupTable.Rows)
                                            {
                                                // The break stops at the first matching group, so
                                                // the contact is added once. For example, if the
                                                // creator is in groups 3 and 5 and the admin's group
                                                // is 5, the row is added when group 5 is reached and
                                                // the loop ends.
                                                if (Convert.ToInt32(groups["group_id"]) == ClassGeneral.userGroupId)
                                                {
                                                    dr = dtEssentials.NewRow();
                                                    dr[0] = user["contact_id"];
                                                    dr[1] = user["name"];
                                                    dr[2] = user["company_name"];
                                                    dr[3] = user["city"];
                                                    dr[4] = user["contact_type"];
                                                    dtEssentials.Rows.Add(dr);
                                                    break;
                                                }
                                            }
                                        }
                                    }
                                    break;
                                // Public contacts are shown to every role with no further check.
                                case "PUBLIC":
                                    dr = dtEssentials.NewRow();
                                    dr[0] = user["contact_id"];
                                    dr[1] = user["name"];
                                    dr[2] = user["company_name"];
                                    dr[3] = user["city"];
                                    dr[4] = user["contact_type"];
                                    dtEssentials.Rows.Add(dr);
                                    break;
                                // A group_id that does not parse leaves groupId at 0, so such a
                                // row only matches a user whose userGroupId is 0. A value of "7"
                                // matches a user in group 7.
                                case "GROUP":
                                    int groupId = 0;
                                    if (user["group_id"] != null)
                                    {
                                        int.TryParse(user["group_id"].ToString(), out groupId);
                                        if (groupId == ClassGeneral.userGroupId)
                                        {
                                            dr = dtEssentials.NewRow();
                                            dr[0] = user["contact_id"];
                                            dr[1] = user["name"];
                                            dr[2] = user["company_name"];
                                            dr[3] = user["city"];
                                            dr[4] = user["contact_type"];
                                            dtEssentials.Rows.Add(dr);
                                        }
                                    }
                                    break;

                            }
                        }
                    }

                  
                    gridSearchContact.DataSource = dtEssentials;

                    break;



                // Same rules as the admin branch, except that a PRIVATE row is shown only to the
                // user who created it; there is no group lookup here.
                case ClassGeneral.userRoleType.AGENT:
                    foreach (DataRow user in dt.Rows)
                    {
                        if (user["access"] != null)
                        {
                            switch (user["access"].ToString())
                            {
                                case "PRIVATE":
                                    //Display to user who added 
                                    if (Convert.ToInt32(user["created_by"]) == ClassGeneral.userId)
                                    {
                                        dr = dtEssentials.NewRow();
                                        dr[0] = user["contact_id"];
                                        dr[1] = user["name"];
                                        dr[2] = user["company_name"];
                                        dr[3] = user["city"];
                                        dr[4] = user["contact_type"];
                                        dtEssentials.Rows.Add(dr);
                                    }
                                    break;

                                case "PUBLIC":
                                    dr = dtEssentials.NewRow();
                                    dr[0] = user["contact_id"];
                                    dr[1] = user["name"];
                                    dr[2] = user["company_name"];
                                    dr[3] = user["city"];
                                    dr[4] = user["contact_type"];
                                    dtEssentials.Rows.Add(dr);
                                    break;
                                case "GROUP":
                                    int groupId = 0;
                                    if (user["group_id"] != null)
                                    {
                                        int.TryParse(user["group_id"].ToString(), out groupId);
                                        if (groupId == ClassGeneral.userGroupId)
                                        {
                                            dr = dtEssentials.NewRow();
                                            dr[0] = user["contact_id"];
                                            dr[1] = user["name"];
                                            dr[2] = user["company_name"];
                                            dr[3] = user["city"];
                                            dr[4] = user["contact_type"];
                                            dtEssentials.Rows.Add(dr);
                                        }
                                    }
                                    break;

                            }
                        }
                    }

                

                
                    gridSearchContact.DataSource = dtEssentials;

                    break;



                // Executives get every row from the search, whatever its access value.
                case ClassGeneral.userRoleType.EXECUTIVE:


                    foreach (DataRow user in dt.Rows)
                    {
                        dr = dtEssentials.NewRow();
                        dr[0] = user["contact_id"];
                        dr[1] = user["name"];
                        dr[2] = user["company_name"];
                        dr[3] = user["city"];
                        dr[4] = user["contact_type"];
                        dtEssentials.Rows.Add(dr);

                    }

             

                    gridSearchContact.DataSource = dtEssentials;

                    break;
            }

        }

        /// <summary>
        /// Unlike the click and Enter handlers, this does not look for an open details form, so
        /// each double-click on a row opens another window.
        /// </summary>
        private void gridSearchContact_DoubleClick(object sender, EventArgs e)
        {
            if (gridSearchContact.SelectedRows.Count > 0)
            {
                // The id comes from the hidden colContactId column, which is bound to contact_id,
                // and the name comes from colName.
                int contactId = Convert.ToInt32(gridSearchContact.SelectedRows[0].Cells["colContactId"].Value);
                frmContactDetails fContactDetails = new frmContactDetails();

                fContactDetails.ContactId = contactId;
                fContactDetails.ContactName = gridSearchContact.SelectedRows[0].Cells["colName"].Value.ToString();
                // Giving the details form the same MDI parent makes it open inside the same
                // container as this search form.
                fContactDetails.MdiParent = this.MdiParent;
                fContactDetails.WindowState = FormWindowState.Maximized;
                fContactDetails.Show();
            }
        }

        private void gridSearchContact_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
        }

        /// <summary>
        /// Handles both the Search button and, through PerformClick, Enter in the search text box.
        /// </summary>
        private void btnContactSearch_Click_1(object sender, EventArgs e)
        {

            Contacts.searchCriteria searchCriteria;

            // Any text that is not one of the four combo items falls back to first-name search.
            // After Load, the combo starts on "Last Name".
            switch (cmbSearchCrieteria.Text)
            {
                case "First Name":
                    searchCriteria = Contacts.searchCriteria.FirstName;
                    break;
                case "Last Name":
                    searchCriteria = Contacts.searchCriteria.LastName;
                    break;
                case "Company Name":
                    searchCriteria = Contacts.searchCriteria.CompanyName;
                    break;
                case "City":
                    searchCriteria = Contacts.searchCriteria.City;
                    break;
                default:
                    searchCriteria = Contacts.searchCriteria.FirstName;
                    break;
            }

            Contacts contact = new Contacts();
            // The "%" turns the typed text into a prefix pattern: "Smi" becomes "Smi%", and an
            // empty box sends "%" alone.
            DataTable dt = contact.searchContact(searchCriteria,txtSearchValue.Text+"%");
            // A null result only hides the double-click hint. The grid keeps showing the last
            // results that were bound.
            if (dt != null)
            {
                lblDblClick.Visible = true;
                showSearchResult(dt);
            }
            else
            {
                lblDblClick.Visible = false;
            }
        }

        /// <summary>
        /// Sends Enter to the button's click handler, so typing and clicking run the same search.
        /// </summary>
        private void txtSearchValue_KeyUp_1(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                btnContactSearch.PerformClick();
            }
        }

        private void kryptonPanel2_Paint(object sender, PaintEventArgs e)
        {

        }

        /// <summary>
        /// Shows a hand cursor over the image column and the default cursor elsewhere. The header
        /// row reports RowIndex -1 and is skipped.
        /// </summary>
        private void gridSearchContact_CellMouseEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (gridSearchContact.Rows.Count > 0)
            {
                if (e.RowIndex < 0)
                {
                    return;
                }
                if (gridSearchContact.Columns[e.ColumnIndex].Name == "colOpenContact")
                {
                    gridSearchContact.Cursor = Cursors.Hand;
                }
                else
                {
                    gridSearchContact.Cursor = Cursors.Default;
                }
            }
        }

        /// <summary>
        /// Opens the selected contact when a cell in the "View Contact" image column is clicked,
        /// and ignores clicks on other columns and the header.
        /// </summary>
        private void gridSearchContact_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (gridSearchContact.Rows.Count > 0)
            {
                if (e.RowIndex < 0)
                {
                    return;
                }
                if (gridSearchContact.Columns[e.ColumnIndex].Name == "colOpenContact")
                {

                    // The id is read from the first selected row rather than from e.RowIndex. The
                    // grid uses FullRowSelect.
                    int contactId = Convert.ToInt32(gridSearchContact.SelectedRows[0].Cells["colContactId"].Value);

                    bool contactIsOpen = false;
                    // Looks through the parent's MDI children for a details form whose Name is
                    // "frmContactDetails" and whose ContactId matches, and brings that form to the
                    // front instead of opening a second one.
                    foreach (Form childFrm in this.MdiParent.MdiChildren)
                    {
                        if (childFrm.Name == "frmContactDetails")
                        {
                            frmContactDetails details = (frmContactDetails)childFrm;
                            if (details.ContactId == contactId)
                            {
                                childFrm.Activate();
                                contactIsOpen = true;
                                break;
                            }
                        }
                    }
                    // No open form matched, so a new maximized details form is created for this
                    // contact.
                    if (!contactIsOpen)
                    {
                        frmContactDetails fContactDetails = new frmContactDetails();

                        fContactDetails.ContactId = contactId;
                        fContactDetails.ContactName = gridSearchContact.SelectedRows[0].Cells["colName"].Value.ToString();
                        fContactDetails.MdiParent = this.MdiParent;
                        fContactDetails.WindowState = FormWindowState.Maximized;
                        fContactDetails.Show();
                    }
                   
                }
            }
        }

        /// <summary>
        /// The combo box is a DropDownList, so setting Text to an existing item selects "Last Name"
        /// as the starting criterion.
        /// </summary>
        private void frmContactSearch_Load(object sender, EventArgs e)
        {
            cmbSearchCrieteria.Text = "Last Name";
        }

        /// <summary>
        /// Enter on a selected row does the same as clicking the image cell: it reuses an open
        /// details form or opens a new one. KeyData includes modifier keys, so Shift+Enter or
        /// Ctrl+Enter does not match Keys.Return.
        /// </summary>
        private void gridSearchContact_KeyDown(object sender, KeyEventArgs e)
        {
            if (gridSearchContact.Rows.Count > 0)
            {
                if (e.KeyData == Keys.Return)
                    {
                        if (gridSearchContact.SelectedRows.Count > 0)
                        {

                            int contactId = Convert.ToInt32(gridSearchContact.SelectedRows[0].Cells["colContactId"].Value);

                            bool contactIsOpen = false;
                            foreach (Form childFrm in this.MdiParent.MdiChildren)
                            {
                                if (childFrm.Name == "frmContactDetails")
                                {
                                    frmContactDetails details = (frmContactDetails)childFrm;
                                    if (details.ContactId == contactId)
                                    {
                                        childFrm.Activate();
                                        contactIsOpen = true;
                                        break;
                                    }
                                }
                            }
                            if (!contactIsOpen)
                            {
                                frmContactDetails fContactDetails = new frmContactDetails();

                                fContactDetails.ContactId = contactId;
                                fContactDetails.ContactName = gridSearchContact.SelectedRows[0].Cells["colName"].Value.ToString();
                                fContactDetails.MdiParent = this.MdiParent;
                                fContactDetails.WindowState = FormWindowState.Maximized;
                                fContactDetails.Show();
                            }
                        }

                    }
                }
    
        }
}
}
