/*
 * Login dialog: btnLogin_Click passes the trimmed user name and the untrimmed password to the
 * static login method, then turns its result code into a message or a close with OK. Session state
 * is set only in login, which is internal static and so can also be called without the form.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Net;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using GALVOMEX.Data;

namespace GALVOMEX
{
    /// <summary>
    /// Asks for a user name and password. A good login fills the session values in ClassGeneral,
    /// records the login and loads the lookup cache, then closes with DialogResult.OK.
    /// </summary>
    public class frmLogin : KryptonForm
    {
        private KryptonPanel kryptonPanel1;
        private KryptonLabel lblUserName;
        private KryptonLabel lblPassword;
        private KryptonTextBox txtUserName;
        private KryptonTextBox txtPassword;
        private KryptonButton btnLogin;
        private KryptonButton btnCancel;
        private IContainer components = null;

        public frmLogin()
        {
            InitializeComponent();
        }

        private void btnLogin_Click(object sender, EventArgs e)
        {
            int result = login(txtUserName.Text.Trim(), txtPassword.Text);
            if (result == -1)
            {
                KryptonMessageBox.Show("Please enter user name and password.", "LOGIN", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
            else if (result == -2)
            {
                KryptonMessageBox.Show("Could not reach the user database. Please try again.", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else if (result == 0)
            {
                KryptonMessageBox.Show("Wrong user name or password.", "LOGIN", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                // Only the password is cleared after a wrong login, so the user name can be
                // reused.
                txtPassword.Text = string.Empty;
                txtPassword.Focus();
            }
            else
            {
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
        }

        /// <summary>
        /// Validates the user and, when the login is good, sets the session values. Returns what
        /// Users.validateUser answers: the user id, 0 for a wrong login, -1 for an empty field,
        /// -2 on error.
        /// </summary>
        internal static int login(string userName, string password)
        {
            Users users = new Users();
            int userId = users.validateUser(userName, password);
            // Zero and negative codes return before any session value, login record or lookup is
            // touched.
            if (userId <= 0)
                return userId;

            ClassGeneral.userId = userId;
            // The name and role getters take no id; they run on the same Users object that
            // validated the login.
            ClassGeneral.userName = users.getUserFullNameById();
            int role;
            // A role that is not a number parses to 0, so both role fields become enum value 0.
            int.TryParse(users.getUserRoleById(), out role);
            ClassGeneral.UserRole = (ClassGeneral.userRoleType)role;
            ClassGeneral.UnitRole = (ClassGeneral.userRoleType)role;

            DataTable groups = new UserGroups().getUserGroupsById(userId);
            // Only the first group row is used; with no rows, userGroupId keeps its earlier value.
            if (groups.Rows.Count > 0)
                ClassGeneral.userGroupId = Convert.ToInt32(groups.Rows[0]["group_id"]);

            string addressList = string.Join(",", Dns.GetHostAddresses(Dns.GetHostName()).Select(a => a.ToString()).ToArray());
            ClassGeneral.loginHistoryId = new LoginHistory().insertLogin(addressList == string.Empty ? Dns.GetHostName() : addressList);

            new BRILETECLookup().FillLookupAll();
            return userId;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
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
        /// AcceptButton is btnLogin, so Enter logs in, and the password box masks its text with
        /// '*'.
        /// </summary>
        private void InitializeComponent()
        {
            this.kryptonPanel1 = new KryptonPanel();
            this.lblUserName = new KryptonLabel();
            this.lblPassword = new KryptonLabel();
            this.txtUserName = new KryptonTextBox();
            this.txtPassword = new KryptonTextBox();
            this.btnLogin = new KryptonButton();
            this.btnCancel = new KryptonButton();
            this.kryptonPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // kryptonPanel1
            // 
            this.kryptonPanel1.Controls.Add(this.lblUserName);
            this.kryptonPanel1.Controls.Add(this.txtUserName);
            this.kryptonPanel1.Controls.Add(this.lblPassword);
            this.kryptonPanel1.Controls.Add(this.txtPassword);
            this.kryptonPanel1.Controls.Add(this.btnLogin);
            this.kryptonPanel1.Controls.Add(this.btnCancel);
            this.kryptonPanel1.Dock = DockStyle.Fill;
            this.kryptonPanel1.Name = "kryptonPanel1";
            this.kryptonPanel1.PaletteMode = PaletteMode.Office2007Blue;
            // 
            // lblUserName
            // 
            this.lblUserName.Location = new Point(20, 24);
            this.lblUserName.Name = "lblUserName";
            this.lblUserName.Values.Text = "User Name";
            // 
            // txtUserName
            // 
            this.txtUserName.Location = new Point(110, 22);
            this.txtUserName.Name = "txtUserName";
            this.txtUserName.Size = new Size(180, 20);
            this.txtUserName.TabIndex = 0;
            // 
            // lblPassword
            // 
            this.lblPassword.Location = new Point(20, 56);
            this.lblPassword.Name = "lblPassword";
            this.lblPassword.Values.Text = "Password";
            // 
            // txtPassword
            // 
            this.txtPassword.Location = new Point(110, 54);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.PasswordChar = '*';
            this.txtPassword.Size = new Size(180, 20);
            this.txtPassword.TabIndex = 1;
            // 
            // btnLogin
            // 
            this.btnLogin.Location = new Point(110, 92);
            this.btnLogin.Name = "btnLogin";
            this.btnLogin.Size = new Size(85, 26);
            this.btnLogin.TabIndex = 2;
            this.btnLogin.Values.Text = "Login";
            this.btnLogin.Click += new EventHandler(this.btnLogin_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(205, 92);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(85, 26);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Values.Text = "Cancel";
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // 
            // frmLogin
            // 
            this.AcceptButton = this.btnLogin;
            this.CancelButton = this.btnCancel;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(320, 140);
            this.Controls.Add(this.kryptonPanel1);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmLogin";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "LOGIN";
            this.kryptonPanel1.ResumeLayout(false);
            this.kryptonPanel1.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
