/*
 * Shows a login panel that checks a typed username and password through Helpers.AuthenticateUser,
 * passing the stored district id when one is known. On success it saves or clears the auto-login
 * credentials in GlobalDataManager, copies the district id to APOWSManager and raises
 * Authenticated. On load it sets localized captions and, when saved credentials exist and no
 * session is authenticated, fills the fields and can log in at once. The Enter key, the district
 * picker and the load path all call the login handler with a null sender, which changes how a
 * connection failure is reported.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows.Forms;
using Interact.WebServices.APOWS;
using Lorvator.Languages;
using Lorvator.Utility;
using CheckBox = System.Windows.Forms.CheckBox;
using Control = System.Windows.Forms.Control;
using LinkLabel = System.Windows.Forms.LinkLabel;
using LinkLabelLinkClickedEventArgs = System.Windows.Forms.LinkLabelLinkClickedEventArgs;
using MessageBox = System.Windows.Forms.MessageBox;
using UserControl = System.Windows.Forms.UserControl;

namespace Interact.WebServices;

public class OnlineAuthentication_V2 : UserControl, ILocalizable
{
    private IContainer components;

    private CheckBox chkSaveCredentials;

    private Button btnLogin;

    private TextBox txtPassword;

    private Label lblPassword;

    private TextBox txtUsername;

    private Label lblUsername;

    private LinkLabel lnkChangeMyDistrict;

    private LinkLabel lnkNewUser;

    /// <summary>
    /// When false, Load only fills in the saved credentials and waits for the user to press Login.
    /// </summary>
    private bool doAutoLogin = true;

    /// <summary>
    /// Set by the constructor, either from its argument or from the default connect settings, and
    /// opened by the new-user link.
    /// </summary>
    private string registrationURL = string.Empty;

    /// <summary>
    /// Raised with a null sender and null arguments after a successful login.
    /// </summary>
    public event EventHandler Authenticated;

    public bool DoAutoLogin
    {
        get => doAutoLogin;
        set => doAutoLogin = value;
    }

    public string RegistrationURL
    {
        get => registrationURL;
        set => registrationURL = value;
    }

    /// <summary>
    /// A non-empty registrationURL argument wins. Otherwise the default settings file must supply
    /// one, or the constructor throws before any child controls are created.
    /// </summary>
    public OnlineAuthentication_V2(bool doAutoLogin = true, string registrationURL = null)
    {
        this.doAutoLogin = doAutoLogin;

        if (!string.IsNullOrEmpty(registrationURL))
        {
            this.registrationURL = registrationURL;
        }
        else
        {
            var settings = ConnectSettings.FromDefaultFile();
            if (string.IsNullOrEmpty(settings.RegistrationURL))
            {
                throw new Exception("ContentSiteURL is missing from config file");
            }

            this.registrationURL = settings.RegistrationURL;
        }


        InitializeComponent();
    }

    private void OnlineAuthentication_V2_Load(object sender, EventArgs e)
    {
        Localize();
        // When a session is already authenticated, this skips both filling the fields and logging
        // in automatically.
        if (GlobalDataManager.AutoLogin && !APOWSManager.IsAuthenticated)
        {
            APOWSManager.IsNetworkEstablished = true;
            txtUsername.Text = GlobalDataManager.OnlineUsername;
            txtPassword.Text = GlobalDataManager.OnlinePassword;
            chkSaveCredentials.Checked = true;

            if (doAutoLogin)
            {
                btnLogin_Click(null, null);
            }
        }
    }

    public void Localize()
    {
        btnLogin.Text = ReadCsv.SharedLocalizer[(Strings.Label)135];
        lblUsername.Text = ReadCsv.SharedLocalizer.GetStringID(987);
        lblPassword.Text = ReadCsv.SharedLocalizer.GetStringID(988);
        chkSaveCredentials.Text = ReadCsv.SharedLocalizer.GetStringID(996);
        var text = string.Empty;
        // Only the new-user link caption depends on the language. The other captions use the same
        // ids in every language.
        if (ReadCsv.IsEnglish)
        {
            text = ReadCsv.SharedLocalizer.GetStringID(1146);
        }
        else
        {
            text = ReadCsv.SharedLocalizer.GetStringID(998);
        }

        lnkNewUser.Text = text;
    }

    private void btnLogin_Click(object sender, EventArgs e)
    {
        AuthenticateInfo authenticateInfo = null;
        Guid? districtid = null;

        if (string.IsNullOrEmpty(txtUsername.Text) || string.IsNullOrEmpty(txtPassword.Text))
        {
            MessageBox.Show("Username and password are required", "Missing Required Fields",
                MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            return;
        }

        var username = txtUsername.Text.Trim();
        var password = txtPassword.Text.Trim();

        // Without district info, the district id is left null for the authentication call.
        if (GlobalDataManager.HasDistrictInfo)
        {
            districtid = GlobalDataManager.DistrictOnlineID;
        }

        authenticateInfo = Helpers.AuthenticateUser(username, password, districtid);
        // A null result is handled as a connection failure. A result with Authenticated false is
        // handled as wrong credentials.
        if (authenticateInfo != null)
        {
            if (authenticateInfo.Authenticated)
            {
                // Leaving the box unchecked calls SetAutoLogin with false and null credentials
                // rather than leaving the earlier saved values in place.
                if (chkSaveCredentials.Checked)
                {
                    GlobalDataManager.SetAutoLogin(true, username, password);
                }
                else
                {
                    GlobalDataManager.SetAutoLogin(false, null, null);
                }

                GlobalDataManager.Username = username;
                GlobalDataManager.Password = password;

                APOWSManager.DistrictID = GlobalDataManager.DistrictOnlineID;

                if (Authenticated != null)
                {
                    Authenticated(null, null);
                }
            }
            else
            {
                MessageBox.Show("Your username or password are invalid", "Authentication Failed",
                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }
        else
        {
            // The connection message appears only for a real button click whose caption starts
            // with "login", ignoring case. Calls from Load, the Enter key and the district picker
            // pass a null sender and fail silently. A localized caption that does not start with
            // "login" also suppresses the message.
            if (sender != null && ((Control)sender).Text.ToLower().StartsWith("login"))
            {
                MessageBox.Show("Could not connect to Lorvator Online. Check your network connections.",
                    "Lorvator Connect", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }
    }

    private void lnkChangeDistrict_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
    {
        // Lists the current online user's district mappings. Choosing one with OK retries the
        // login using the text already in the fields.
        using (var frmDistrict = new frmSelectDistrictV2())
        {
            frmDistrict.Districts = APOWSManager.OnlineUserInformation.Mappings;
            if (frmDistrict.ShowDialog() == DialogResult.OK)
            {
                btnLogin_Click(null, null);
            }
        }
    }

    private void lnkChangeMyDistrict_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
    {
        try
        {
            // The dialog opens at this control's location. Closing it by any means is followed by
            // replacing the shared APOWSManager.MainWS with a newly initialized instance.
            using (var gd = new GetDistrictInfo())
            {
                gd.Location = Location;
                gd.ShowDialog();
            }

            APOWSManager.MainWS = new APOWSManager();
            APOWSManager.MainWS.InitializeWebService("MSClient", "password");
        }
        catch (Exception ex)
        {
            ExceptionHandler.HandleException(ex);
        }
        finally
        {
            // Runs whether or not the dialog or the re-initialization threw.
            Visible = true;
        }
    }

    private void txtUsername_KeyPress(object sender, KeyPressEventArgs e)
    {
        // Enter starts a login only when both fields already have text, so an empty field never
        // reaches the message box from here.
        if (!string.IsNullOrEmpty(txtUsername.Text) &&
            !string.IsNullOrEmpty(txtPassword.Text) &&
            e.KeyChar == Convert.ToChar(Keys.Enter))
        {
            btnLogin_Click(null, null);
        }
    }

    private void txtPassword_KeyPress(object sender, KeyPressEventArgs e)
    {
        if (!string.IsNullOrEmpty(txtUsername.Text) &&
            !string.IsNullOrEmpty(txtPassword.Text) &&
            e.KeyChar == Convert.ToChar(Keys.Enter))
        {
            btnLogin_Click(null, null);
        }
    }

    private void lnkNewUser_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
    {
        try
        {
            var p = new Process();

            // The registration URL is used as the process file name.
            p.StartInfo = new ProcessStartInfo(RegistrationURL);

            p.Start();
        }
        catch (Exception ex)
        {
            ExceptionHandler.HandleException(ex);
        }
    }

    #region Component Designer generated code

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }

        base.Dispose(disposing);
    }

    /// <summary>
    /// Wires the click, key and load handlers. Load therefore runs Localize, which overwrites the
    /// captions set here. The change-district link starts hidden.
    /// </summary>
    private void InitializeComponent()
    {
        chkSaveCredentials = new CheckBox();
        btnLogin = new Button();
        txtPassword = new TextBox();
        lblPassword = new Label();
        txtUsername = new TextBox();
        lblUsername = new Label();
        lnkChangeMyDistrict = new LinkLabel();
        lnkNewUser = new LinkLabel();
        SuspendLayout();

        chkSaveCredentials.AutoSize = true;
        chkSaveCredentials.Location = new System.Drawing.Point(6, 104);

        chkSaveCredentials.Name = "chkSaveCredentials";

        chkSaveCredentials.Size = new System.Drawing.Size(106, 17);

        chkSaveCredentials.TabIndex = 19;

        chkSaveCredentials.Text = "Save Credentials";

        chkSaveCredentials.UseVisualStyleBackColor = true;

        btnLogin.Anchor = AnchorStyles.Top | AnchorStyles.Right;

        btnLogin.Location = new System.Drawing.Point(132, 98);

        btnLogin.Name = "btnLogin";

        btnLogin.Size = new System.Drawing.Size(75, 23);

        btnLogin.TabIndex = 18;

        btnLogin.Text = "Login";
        btnLogin.UseVisualStyleBackColor = true;
        btnLogin.Click += btnLogin_Click;
        txtPassword.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
        txtPassword.Location = new System.Drawing.Point(6, 72);
        txtPassword.Name = "txtPassword";
        txtPassword.Size = new System.Drawing.Size(201, 20);
        txtPassword.TabIndex = 17;
        txtPassword.UseSystemPasswordChar = true;
        txtPassword.KeyPress += txtPassword_KeyPress;
        lblPassword.AutoSize = true;
        lblPassword.Location = new System.Drawing.Point(3, 56);

        lblPassword.Name = "lblPassword";

        lblPassword.Size = new System.Drawing.Size(56, 13);

        lblPassword.TabIndex = 16;

        lblPassword.Text = "Password:";
        txtUsername.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
        txtUsername.Location = new System.Drawing.Point(6, 28);
        txtUsername.Name = "txtUsername";
        txtUsername.Size = new System.Drawing.Size(201, 20);
        txtUsername.TabIndex = 15;
        txtUsername.KeyPress += txtUsername_KeyPress;
        lblUsername.AutoSize = true;
        lblUsername.Location = new System.Drawing.Point(3, 11);

        lblUsername.Name = "lblUsername";

        lblUsername.Size = new System.Drawing.Size(58, 13);

        lblUsername.TabIndex = 14;

        lblUsername.Text = "Username:";
        lnkChangeMyDistrict.Location = new System.Drawing.Point(6, 161);
        lnkChangeMyDistrict.Name = "lnkChangeMyDistrict";
        lnkChangeMyDistrict.Size = new System.Drawing.Size(201, 13);
        lnkChangeMyDistrict.TabIndex = 21;
        lnkChangeMyDistrict.TabStop = true;
        lnkChangeMyDistrict.Text = "Change My District";
        lnkChangeMyDistrict.Visible = false;
        lnkChangeMyDistrict.LinkClicked += lnkChangeMyDistrict_LinkClicked;
        lnkNewUser.Location = new System.Drawing.Point(6, 124);
        lnkNewUser.Name = "lnkNewUser";
        lnkNewUser.Size = new System.Drawing.Size(201, 21);
        lnkNewUser.TabIndex = 22;
        lnkNewUser.TabStop = true;
        lnkNewUser.Text = "Not registered?";
        lnkNewUser.LinkClicked += lnkNewUser_LinkClicked;
        AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);

        AutoScaleMode = AutoScaleMode.Font;

        Controls.Add(lnkNewUser);
        Controls.Add(lnkChangeMyDistrict);
        Controls.Add(chkSaveCredentials);
        Controls.Add(btnLogin);
        Controls.Add(txtPassword);
        Controls.Add(lblPassword);
        Controls.Add(txtUsername);
        Controls.Add(lblUsername);
        Name = "OnlineAuthentication_V2";
        Size = new System.Drawing.Size(221, 148);
        Load += OnlineAuthentication_V2_Load;
        ResumeLayout(false);
        PerformLayout();
    }

    #endregion
}
