/*
 * A WinForms user control for online sign-in that collects a username and password, shows the
 * current district, and links to changing the district, recovering a password and signing up. The
 * district label is refreshed from GlobalDataManager.DistrictName in three places: on load, after
 * the district dialog closes, and whenever the static SelectedDistrictUpdated event fires. On
 * load, saved credentials can be filled in and sent through the login handler automatically.
 * Pressing Enter in either text box goes to that same handler. Handler exceptions are passed to
 * ExceptionHandler.HandleException instead of propagating.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows.Forms;
using Lorvator.Utility;

namespace Interact.WebServices
{
    public class OnlineUserAuthentication : UserControl
    {
        public OnlineUserAuthentication()
        {
            InitializeComponent();
            // Subscribing after InitializeComponent ensures lblSelectedDistrict exists before any
            // event can write to it.
            GlobalDataManager.SelectedDistrictUpdated += GlobalDataManager_SelectedDistrictUpdated;
        }

        private void GlobalDataManager_SelectedDistrictUpdated()
        {
            UpdateSelectedDistrictLabel();
        }

        private void btnLogin_Click(object sender, EventArgs e)
        {
        }

        private void lnkChangeMyDistrict_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                using (GetDistrictInfo frmGetDistrictInfo = new GetDistrictInfo())
                {
                    frmGetDistrictInfo.Location = this.Location;
                    frmGetDistrictInfo.ShowDialog();
                }
                // Re-reads the global district name so that a choice made in the modal dialog
                // shows up here.
                UpdateSelectedDistrictLabel();

                // Replaces the shared APOWSManager.MainWS with a new instance, so later calls
                // through it use the newly initialized service.
                APOWSManager.MainWS = new APOWSManager();
                APOWSManager.MainWS.InitializeWebService("MSClient", "password");
            }
            catch (Exception exc)
            {
                ExceptionHandler.HandleException(exc);
            }
            finally
            {
                // Runs even if the dialog or service setup threw, so the control is always made
                // visible again.
                this.Visible = true;
            }
        }

        private void txtUsername_TextChanged(object sender, EventArgs e)
        {
        }

        private void txtPassword_TextChanged(object sender, EventArgs e)
        {
        }

        private void txtUsername_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                // KeyPress reports the Enter key as a carriage return character.
                if (e.KeyChar == '\r')
                {
                    btnLogin_Click(null, null);
                }
            }
            catch (Exception exc)
            {
                ExceptionHandler.HandleException(exc);
            }
        }

        private void txtPassword_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                if (e.KeyChar == '\r')
                {
                    btnLogin_Click(null, null);
                }
            }
            catch (Exception exc)
            {
                ExceptionHandler.HandleException(exc);
            }
        }

        private void OnlineUserAuthentication_Load(object sender, EventArgs e)
        {
            try
            {
                if (GlobalDataManager.AutoLogin == true)
                {
                    // The network is marked as established before the automatic login runs.
                    APOWSManager.IsNetworkEstablished = true;
                    txtUsername.Text = GlobalDataManager.OnlineUsername;
                    txtPassword.Text = GlobalDataManager.OnlinePassword;
                    // Setting Checked to true raises CheckedChanged, but that handler only acts on
                    // false, so the stored auto-login settings stay as they are.
                    chkSaveCredentials.Checked = true;
                    btnLogin_Click(null, null);
                }
                // Runs whether or not auto-login happened.
                UpdateSelectedDistrictLabel();
            }
            catch (Exception exc)
            {
                ExceptionHandler.HandleException(exc);
            }
        }

        private void lnkForgotPassword_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                using (frmForgotPassword frmForgotPassword = new frmForgotPassword())
                {
                    frmForgotPassword.Location = this.Location;
                    frmForgotPassword.ShowDialog();
                }
            }
            catch (Exception exc)
            {
                ExceptionHandler.HandleException(exc);
            }
        }

        private void lnkNewUser_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                // The URL is handed to the system, which opens it with the default handler for
                // that address.
                Process process = new Process();
                process.StartInfo = new ProcessStartInfo("http://signup.example/userreg/?C=6f7l3w");
                process.Start();
            }
            catch (Exception exc)
            {
                ExceptionHandler.HandleException(exc);
            }
        }

        public void UpdateSelectedDistrictLabel()
        {
            // If the name is null or empty, the label keeps its previous text, which is initially
            // "No District Selected".
            if (!string.IsNullOrEmpty(GlobalDataManager.DistrictName))
            {
                lblSelectedDistrict.Text = GlobalDataManager.DistrictName;
            }
        }

        private void chkSaveCredentials_CheckedChanged(object sender, EventArgs e)
        {
            // Unchecking clears auto-login and passes null for both stored credentials. Checking
            // the box has no effect here.
            if (chkSaveCredentials.Checked == false)
            {
                GlobalDataManager.SetAutoLogin(false, null, null);
            }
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
        /// Builds and places the child controls and wires their events. Tab order runs from 8 for
        /// the username label up to 18 for the new-user link.
        /// </summary>
        private void InitializeComponent()
        {
            lnkChangeMyDistrict = new LinkLabel();
            lnkForgotPassword = new LinkLabel();
            chkSaveCredentials = new CheckBox();
            btnLogin = new Button();
            txtPassword = new TextBox();
            lblPassword = new Label();
            txtUsername = new TextBox();
            lblUsername = new Label();
            label1 = new Label();
            lblSelectedDistrict = new Label();
            lnkNewUser = new LinkLabel();
            SuspendLayout();
            // 
            // lnkChangeMyDistrict
            // 
            lnkChangeMyDistrict.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            lnkChangeMyDistrict.AutoSize = true;
            lnkChangeMyDistrict.Location = new System.Drawing.Point(48, 141);
            lnkChangeMyDistrict.Name = "lnkChangeMyDistrict";
            lnkChangeMyDistrict.Size = new System.Drawing.Size(96, 13);
            lnkChangeMyDistrict.TabIndex = 15;
            lnkChangeMyDistrict.TabStop = true;
            lnkChangeMyDistrict.Text = "Change My District";
            lnkChangeMyDistrict.LinkClicked += new LinkLabelLinkClickedEventHandler(lnkChangeMyDistrict_LinkClicked);
            // 
            // lnkForgotPassword
            // 
            lnkForgotPassword.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            lnkForgotPassword.AutoSize = true;
            lnkForgotPassword.Location = new System.Drawing.Point(50, 156);
            lnkForgotPassword.Name = "lnkForgotPassword";
            lnkForgotPassword.Size = new System.Drawing.Size(92, 13);
            lnkForgotPassword.TabIndex = 14;
            lnkForgotPassword.TabStop = true;
            lnkForgotPassword.Text = "Forgot Password?";
            lnkForgotPassword.LinkClicked += new LinkLabelLinkClickedEventHandler(lnkForgotPassword_LinkClicked);
            // 
            // chkSaveCredentials
            // 
            chkSaveCredentials.AutoSize = true;
            chkSaveCredentials.Location = new System.Drawing.Point(6, 109);
            chkSaveCredentials.Name = "chkSaveCredentials";
            chkSaveCredentials.Size = new System.Drawing.Size(106, 17);
            chkSaveCredentials.TabIndex = 13;
            chkSaveCredentials.Text = "Save Credentials";
            chkSaveCredentials.UseVisualStyleBackColor = true;
            chkSaveCredentials.CheckedChanged += new EventHandler(chkSaveCredentials_CheckedChanged);
            // 
            // btnLogin
            // 
            btnLogin.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            btnLogin.Location = new System.Drawing.Point(133, 104);
            btnLogin.Name = "btnLogin";
            btnLogin.Size = new System.Drawing.Size(75, 23);
            btnLogin.TabIndex = 12;
            btnLogin.Text = "Login";
            btnLogin.UseVisualStyleBackColor = true;
            btnLogin.Click += new EventHandler(btnLogin_Click);
            // 
            // txtPassword
            // 
            txtPassword.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            txtPassword.Location = new System.Drawing.Point(6, 77);
            txtPassword.Name = "txtPassword";
            txtPassword.Size = new System.Drawing.Size(203, 20);
            txtPassword.TabIndex = 11;
            txtPassword.UseSystemPasswordChar = true;
            txtPassword.TextChanged += new EventHandler(txtPassword_TextChanged);
            txtPassword.KeyPress += new KeyPressEventHandler(txtPassword_KeyPress);
            // 
            // lblPassword
            // 
            lblPassword.AutoSize = true;
            lblPassword.Location = new System.Drawing.Point(3, 61);
            lblPassword.Name = "lblPassword";
            lblPassword.Size = new System.Drawing.Size(56, 13);
            lblPassword.TabIndex = 10;
            lblPassword.Text = "Password:";
            // 
            // txtUsername
            // 
            txtUsername.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            txtUsername.Location = new System.Drawing.Point(6, 33);
            txtUsername.Name = "txtUsername";
            txtUsername.Size = new System.Drawing.Size(203, 20);
            txtUsername.TabIndex = 9;
            txtUsername.TextChanged += new EventHandler(txtUsername_TextChanged);
            txtUsername.KeyPress += new KeyPressEventHandler(txtUsername_KeyPress);
            // 
            // lblUsername
            // 
            lblUsername.AutoSize = true;
            lblUsername.Location = new System.Drawing.Point(3, 16);
            lblUsername.Name = "lblUsername";
            lblUsername.Size = new System.Drawing.Size(58, 13);
            lblUsername.TabIndex = 8;
            lblUsername.Text = "Username:";
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            label1.Location = new System.Drawing.Point(3, 194);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(124, 13);
            label1.TabIndex = 16;
            label1.Text = "Current Selected District:";
            // 
            // lblSelectedDistrict
            // 
            lblSelectedDistrict.AutoSize = true;
            lblSelectedDistrict.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            lblSelectedDistrict.Location = new System.Drawing.Point(6, 211);
            lblSelectedDistrict.Name = "lblSelectedDistrict";
            lblSelectedDistrict.Size = new System.Drawing.Size(121, 13);
            lblSelectedDistrict.TabIndex = 17;
            lblSelectedDistrict.Text = "No District Selected";
            // 
            // lnkNewUser
            // 
            lnkNewUser.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            lnkNewUser.AutoSize = true;
            lnkNewUser.Location = new System.Drawing.Point(67, 172);
            lnkNewUser.Name = "lnkNewUser";
            lnkNewUser.Size = new System.Drawing.Size(60, 13);
            lnkNewUser.TabIndex = 18;
            lnkNewUser.TabStop = true;
            lnkNewUser.Text = "New User?";
            lnkNewUser.LinkClicked += new LinkLabelLinkClickedEventHandler(lnkNewUser_LinkClicked);
            // 
            // OnlineUserAuthentication
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(lnkNewUser);
            Controls.Add(lblSelectedDistrict);
            Controls.Add(label1);
            Controls.Add(lnkChangeMyDistrict);
            Controls.Add(lnkForgotPassword);
            Controls.Add(chkSaveCredentials);
            Controls.Add(btnLogin);
            Controls.Add(txtPassword);
            Controls.Add(lblPassword);
            Controls.Add(txtUsername);
            Controls.Add(lblUsername);
            Name = "OnlineUserAuthentication";
            Size = new System.Drawing.Size(221, 237);
            Load += new EventHandler(OnlineUserAuthentication_Load);
            ResumeLayout(false);
            PerformLayout();
        }

        private IContainer components;

        private LinkLabel lnkChangeMyDistrict;
        private LinkLabel lnkForgotPassword;
        private CheckBox chkSaveCredentials;
        private Button btnLogin;
        private TextBox txtPassword;
        private Label lblPassword;
        private TextBox txtUsername;
        private Label lblUsername;
        private Label label1;
        private Label lblSelectedDistrict;
        private LinkLabel lnkNewUser;
    }
}
