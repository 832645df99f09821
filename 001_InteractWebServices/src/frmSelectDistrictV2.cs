using System;
using System.Windows.Forms;
using Interact.WebServices.APOWS;
using Lorvator.Utility;

namespace Interact.WebServices
{
    /// <summary>
    /// Lets a user whose account maps to several districts pick one. The choice is written to
    /// GlobalDataManager before the dialog closes with OK, so the caller can sign in again with it.
    /// </summary>
    public class frmSelectDistrictV2 : Form
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lblSelectDistrict;
        private System.Windows.Forms.ListBox lstDistricts;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;

        private DistrictMapping[] districts;

        public frmSelectDistrictV2()
        {
            InitializeComponent();
        }

        public DistrictMapping[] Districts
        {
            get { return districts; }
            set
            {
                districts = value;
                // The array becomes the list's data source, and each entry shows its DistrictName.
                this.lstDistricts.DataSource = value;
                this.lstDistricts.DisplayMember = "DistrictName";
            }
        }

        /// <summary>
        /// A double-click on the list runs this handler too. With nothing selected it returns and
        /// the dialog stays open.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            DistrictMapping district = this.lstDistricts.SelectedItem as DistrictMapping;
            if (district == null)
            {
                return;
            }
            // The district is stored before DialogResult is set, so a caller that sees OK can read
            // it from GlobalDataManager. Cancel closes through btnCancel and leaves it unchanged.
            GlobalDataManager.UpdateDistrictInfo(district.DistrictName, district.DistrictID);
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
            this.lblSelectDistrict = new System.Windows.Forms.Label();
            this.lstDistricts = new System.Windows.Forms.ListBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblSelectDistrict
            // 
            this.lblSelectDistrict.AutoSize = true;
            this.lblSelectDistrict.Location = new System.Drawing.Point(12, 9);
            this.lblSelectDistrict.Name = "lblSelectDistrict";
            this.lblSelectDistrict.Size = new System.Drawing.Size(96, 13);
            this.lblSelectDistrict.TabIndex = 0;
            this.lblSelectDistrict.Text = "Select your district:";
            // 
            // lstDistricts
            // 
            this.lstDistricts.Location = new System.Drawing.Point(15, 28);
            this.lstDistricts.Name = "lstDistricts";
            this.lstDistricts.Size = new System.Drawing.Size(260, 108);
            this.lstDistricts.TabIndex = 1;
            this.lstDistricts.DoubleClick += new System.EventHandler(this.btnOK_Click);
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(119, 145);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 2;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(200, 145);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // frmSelectDistrictV2
            // 
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(290, 180);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.lstDistricts);
            this.Controls.Add(this.lblSelectDistrict);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmSelectDistrictV2";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Select your district";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
