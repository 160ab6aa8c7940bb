/*
 * Lets the user search contacts, narrows the results to the rows the current user's role may see,
 * and records the picked contact as related to another contact. The caller sets contactId and
 * relationShipId before showing the form. A search runs from the Search button or the Enter key,
 * and showSearchResult binds the visible rows to gridSearchContact. Clicking a row's Select cell
 * or double-clicking a row reads that row's hidden contact id and passes it, with the two
 * properties, to ContactRelationship.insertContactRelationShip. The form closes only when that
 * insert reports success.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using GALVOMEX.Data;

namespace GALVOMEX
{
    public partial class frmContactRelationshipAdd : Form
    {
        /// <summary>
        /// Backing field for contactId; it stays 0 unless the caller assigns it before a selection
        /// is made.
        /// </summary>
        private int contactIdValue;
        /// <summary>
        /// Backing field for relationShipId; like contactIdValue it defaults to 0.
        /// </summary>
        private int relationShipIdValue;

        /// <summary>
        /// Contact that the selected row is linked to; it is passed as the second argument to
        /// insertContactRelationShip in both selection handlers.
        /// </summary>
        public int contactId
        {
            get { return contactIdValue; }
            set { contactIdValue = value; }
        }

        /// <summary>
        /// Relationship kind for the insert; it is passed as the first argument, ahead of contactId
        /// and the selected row's id.
        /// </summary>
        public int relationShipId
        {
            get { return relationShipIdValue; }
            set { relationShipIdValue = value; }
        }

        public frmContactRelationshipAdd()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Validates the search text, maps the combo text to a Contacts.searchCriteria value, runs
        /// the search and shows the result; pressing Enter in the text box also lands here.
        /// </summary>
        private void kryptonButton1_Click(object sender, EventArgs e)
        {
            if (txtSearchValue.Text == string.Empty)
            {
                MessageBox.Show("Please enter text to be searched.", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                txtSearchValue.Focus();
            }
            else if (txtSearchValue.Text.Count() <= 2)
            {
                MessageBox.Show("Please enter atleast three characters to search.", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                txtSearchValue.Focus();
            }
            else
            {
                // The combo is a DropDownList seeded with these four strings and preset to "First
                // Name", so the default branch only guards against text that matches none of the
                // cases.
                Contacts.searchCriteria searchby;
                switch (cmbSearchCrieteria.Text)
                {
                    case "First Name":
                        searchby = Contacts.searchCriteria.FirstName;
                        break;
                    case "Last Name":
                        searchby = Contacts.searchCriteria.LastName;
                        break;
                    case "Company Name":
                        searchby = Contacts.searchCriteria.CompanyName;
                        break;
                    case "City":
                        searchby = Contacts.searchCriteria.City;
                        break;
                    default:
                        searchby = Contacts.searchCriteria.FirstName;
                        break;
                }
                Contacts c = new Contacts();
                // A trailing "%" is appended before the value is passed on, so typing "Smi" sends
                // "Smi%".
                DataTable contactInfo = c.searchContact(searchby, txtSearchValue.Text + "%");
                // On a null table nothing is rebound, so the grid keeps showing the previous
                // results.
                if (contactInfo != null)
                {
                    showSearchResult(contactInfo);
                }
            }
        }

        /// <summary>
        /// Chooses rows by ClassGeneral.UnitRole. EXECUTIVE binds the search table unchanged, while
        /// ADMIN and AGENT copy only permitted rows into dtResult. A role outside these three
        /// leaves the grid as it was.
        /// </summary>
        private void showSearchResult(DataTable dt)
        {
            // The copy holds only the five columns the grid shows plus contact_id, which the
            // selection handlers read through the hidden colContactId column.
            DataTable dtResult = new DataTable();

            dtResult.Columns.Add("contact_id");
            dtResult.Columns.Add("name");
            dtResult.Columns.Add("company_name");
            dtResult.Columns.Add("city");
            dtResult.Columns.Add("contact_type");

            switch (ClassGeneral.UnitRole)
            {
                case (ClassGeneral.userRoleType.EXECUTIVE):
                    {
                        // Every row is shown here, including PRIVATE and GROUP rows, and the
                        // hidden grid columns get their values from the full table.
                        gridSearchContact.DataSource = dt;
                        break;

                    }
                case (ClassGeneral.userRoleType.ADMIN):
                    {
                        // A row whose access text is not PRIVATE, PUBLIC or GROUP matches no case
                        // and is left out.
                        foreach (DataRow dataRow in dt.Rows)
                        {
                            if (dataRow["access"] != null)
                            {
                                switch (dataRow["access"].ToString())
                                {
                                    case ("PRIVATE"):
                                        {
                                            // Admins always see their own private contacts; for
                                            // anyone else's private contact the creator's groups
                                            // are checked next.
                                            if (Convert.ToInt32(dataRow["created_by"]) == ClassGeneral.userId)
                                            {
                                                DataRow dr = dtResult.NewRow();
                                                dr[0] = dataRow["contact_id"];
                                                dr[1] = dataRow["name"];
                                                dr[2] = dataRow["company_name"];
                                                dr[3] = dataRow["city"];
                                                dr[4] = dataRow["contact_type"];

                                                dtResult.Rows.Add(dr);
                                            }
                                            else
                                            {
                                                UserGroups usergroups = new UserGroups();
                                                // Loads the creator's groups; the row is kept when
                                                // any of them equals the admin's
                                                // ClassGeneral.userGroupId.
                                                DataTable dtGroupInfo = usergroups.getUserGroupsById(Convert.ToInt32(dataRow["created_by"]));
                                                if (dtGroupInfo != null)
                                                {
                                                    foreach (DataRow d in dtGroupInfo.Rows)
                                                    {
                                                        if (Convert.ToInt32(d["group_id"]) == ClassGeneral.userGroupId)
                                                        {
                                                            DataRow dr = dtResult.NewRow();
                                                            dr[0] = dataRow["contact_id"];
                                                            dr[1] = dataRow["name"];
                                                            dr[2] = dataRow["company_name"];
                                                            dr[3] = dataRow["city"];
                                                            dr[4] = dataRow["contact_type"];

                                                            dtResult.Rows.Add(dr);
                                                            // Stops at the first matching group so one contact
                                                            // is added once, even if the creator belongs to
                                                            // several groups.
                                                            break;
                                                        }
                                                    }
                                                }
                                            }
                                            break;
                                        }

                                    // Public contacts are shown to every admin and agent without
                                    // further checks.
                                    case ("PUBLIC"):
                                        {
                                            DataRow dr = dtResult.NewRow();
                                            dr[0] = dataRow["contact_id"];
                                            dr[1] = dataRow["name"];
                                            dr[2] = dataRow["company_name"];
                                            dr[3] = dataRow["city"];
                                            dr[4] = dataRow["contact_type"];

                                            dtResult.Rows.Add(dr);
                                            break;
                                        }

                                    case ("GROUP"):
                                        {
                                            if (dataRow["group_id"] != null)
                                            {
                                                // A group contact is shown only when its group_id
                                                // equals the user's group; for example group_id 4
                                                // with userGroupId 4 is kept, while 5 is dropped.
                                                int dataRowGroupId = Convert.ToInt32(dataRow["group_id"]);
                                                if (dataRowGroupId == ClassGeneral.userGroupId)
                                                {
                                                    DataRow dr = dtResult.NewRow();
                                                    dr[0] = dataRow["contact_id"];
                                                    dr[1] = dataRow["name"];
                                                    dr[2] = dataRow["company_name"];
                                                    dr[3] = dataRow["city"];
                                                    dr[4] = dataRow["contact_type"];

                                                    dtResult.Rows.Add(dr);
                                                }
                                            }
                                            break;
                                        }
                                }
                            }
                        }
                        // Binding the filtered copy means a search that matches only hidden rows
                        // shows an empty grid.
                        gridSearchContact.DataSource = dtResult;
                        break;
                    }
                // Same rules as ADMIN except PRIVATE: an agent sees only private contacts they
                // created, with no group lookup.
                case (ClassGeneral.userRoleType.AGENT):
                    {
                        foreach (DataRow dataRow in dt.Rows)
                        {
                            if (dataRow["access"] != null)
                            {
                                switch (dataRow["access"].ToString())
                                {
                                    case ("PRIVATE"):
                                        {
                                            if (Convert.ToInt32(dataRow["created_by"]) == ClassGeneral.userId)
                                            {
                                                DataRow dr = dtResult.NewRow();
                                                dr[0] = dataRow["contact_id"];
                                                dr[1] = dataRow["name"];
                                                dr[2] = dataRow["company_name"];
                                                dr[3] = dataRow["city"];
                                                dr[4] = dataRow["contact_type"];

                                                dtResult.Rows.Add(dr);
                                            }
                                            break;
                                        }

                                    case ("PUBLIC"):
                                        {
                                            DataRow dr = dtResult.NewRow();
                                            dr[0] = dataRow["contact_id"];
                                            dr[1] = dataRow["name"];
                                            dr[2] = dataRow["company_name"];
                                            dr[3] = dataRow["city"];
                                            dr[4] = dataRow["contact_type"];

                                            dtResult.Rows.Add(dr);
                                            break;
                                        }

                                    case ("GROUP"):
                                        {                                                                               
                                        {
                                            if (dataRow["group_id"] != null)
                                            {
                                                int dataRowGroupId = Convert.ToInt32(dataRow["group_id"]);
                                                if (dataRowGroupId == ClassGeneral.userGroupId)
                                                {
                                                    DataRow dr = dtResult.NewRow();
                                                    dr[0] = dataRow["contact_id"];
                                                    dr[1] = dataRow["name"];
                                                    dr[2] = dataRow["company_name"];
                                                    dr[3] = dataRow["city"];
                                                    dr[4] = dataRow["contact_type"];

                                                    dtResult.Rows.Add(dr);
                                                }
                                            }
                                            break;
                                        }
                                       }
                                }
                            }
                        }
                        // Replaces any earlier result with the filtered copy.
                        gridSearchContact.DataSource = dtResult;
                        break;
                    }
            }
        }

        /// <summary>
        /// Inserts the relationship when a data row's Select image cell is clicked; the RowIndex
        /// check skips the header row.
        /// </summary>
        private void gridSearchContact_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (gridSearchContact.Rows.Count > 0 && e.RowIndex >= 0 && gridSearchContact.Columns[e.ColumnIndex].Name == "colSelect")
            {
                // Reads the contact id from the hidden colContactId column, which is bound to
                // contact_id in both the raw and the filtered table.
                object objContactId = gridSearchContact.Rows[e.RowIndex].Cells["colContactId"].Value;
                int assistantId = Convert.ToInt32(objContactId);
                ContactRelationship contactRelationship = new ContactRelationship();
                // The chosen contact is passed as the third argument after relationShipId and
                // contactId.
                bool result = contactRelationship.insertContactRelationShip(relationShipId, contactId, assistantId);
                if (result)
                    Close();    //if success then close the form
                else
                {
                    // On failure the form stays open so the user can pick again.
                    MessageBox.Show("There is some unexpected error occurred! Please try again latter.", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Subscribed in the designer; deleting this empty method without removing that
        /// subscription stops the form compiling.
        /// </summary>
        private void gridSearchContact_SelectionChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Double-click path for selecting a row. With FullRowSelect, one selected row means the
        /// clicked row, and the check also blocks the insert when nothing is selected.
        /// </summary>
        private void gridSearchContact_DoubleClick(object sender, EventArgs e)
        {
            if (gridSearchContact.Rows.Count > 0 && gridSearchContact.SelectedRows.Count == 1)
            {
                object objContactId = gridSearchContact.SelectedRows[0].Cells["colContactId"].Value;
                int assistantId = Convert.ToInt32(objContactId);
                ContactRelationship contactRelationship = new ContactRelationship();
                // Same insert and close-on-success rule as the Select cell path in
                // gridSearchContact_CellClick.
                bool result = contactRelationship.insertContactRelationShip(relationShipId, contactId, assistantId);
                if (result)
                    Close();    //if success then close the form
                else
                {
                    MessageBox.Show("There is some unexpected error occurred! Please try again latter.", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Wired in the designer as well, so it must stay while that subscription exists.
        /// </summary>
        private void gridSearchContact_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {

        }

        /// <summary>
        /// Enter in the search box goes through kryptonButton1.PerformClick, so it passes through
        /// the same empty and three-character checks as a mouse click.
        /// </summary>
        private void txtSearchValue_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                kryptonButton1.PerformClick();
            }
        }

        private void gridSearchContact_CellMouseEnter(object sender, DataGridViewCellEventArgs e)
        {
            // The cursor changes only over data rows. The header leaves it as it was.
            if (e.RowIndex >= 0)
            {
                // The hand cursor marks only the Select column, the one column where a single
                // click makes gridSearchContact_CellClick insert the relationship.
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

    }
}
