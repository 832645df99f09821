using System;
using System.Windows.Forms;

namespace Interact.WebServices.Authentication_V2
{
    /// <summary>
    /// Dialog around the sign-in panel; it closes with OK once the panel reports a sign-in.
    /// </summary>
    public class frmAuthenticationV2 : Form
    {
        private System.ComponentModel.IContainer components = null;
        private Interact.WebServices.OnlineAuthentication_V2 onlineAuthentication;

        public frmAuthenticationV2(bool doAutoLogin, string registrationURL)
        {
            // Created before InitializeComponent, which docks this panel and subscribes to
            // Authenticated; without it that method would hit a null field.
            this.onlineAuthentication = new Interact.WebServices.OnlineAuthentication_V2(doAutoLogin, registrationURL);
            InitializeComponent();
        }

        private void onlineAuthentication_Authenticated(object sender, EventArgs e)
        {
            // Only a reported sign-in gives ShowDialog callers OK.
            this.DialogResult = DialogResult.OK;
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // onlineAuthentication
            // 
            this.onlineAuthentication.Dock = System.Windows.Forms.DockStyle.Fill;
            this.onlineAuthentication.Name = "onlineAuthentication";
            this.onlineAuthentication.TabIndex = 0;
            this.onlineAuthentication.Authenticated += new System.EventHandler(this.onlineAuthentication_Authenticated);
            // 
            // frmAuthenticationV2
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(221, 148);
            this.Controls.Add(this.onlineAuthentication);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmAuthenticationV2";
            this.Text = Interact.WebServices.Resources.LorvatorConnect;
            this.ResumeLayout(false);
        }

        #endregion
    }
}
