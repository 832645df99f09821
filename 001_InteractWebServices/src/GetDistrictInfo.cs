/*
 * Lets the user pick a state and then a district from lists fetched through a web service manager,
 * and records the choice. On load, the registered states are fetched and a prompt entry is put in
 * front of them. Picking a real state fetches that state's districts, with their own prompt entry.
 * Picking a real district enables Continue, which stores the district and state and closes the
 * form with OK. Both prompt entries carry Guid.Empty, which the selection handlers test to keep
 * later controls disabled, and each list's handler is detached while that list is rebound.
 */
#region Using directives

using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Lorvator.Utility;
using Lorvator.Languages;
using System.Web.Services;
using Interact.WebServices;

#endregion

namespace Interact.WebServices
{
    /// <summary>
    /// Summary description for GetDistrictInfo.
    /// </summary>
    public class GetDistrictInfo : System.Windows.Forms.Form
    {
        /// <summary>
        /// Set in GetDistrictInfo_Load and reused by GetDistricts, so districts can only be fetched
        /// after Load has assigned it.
        /// </summary>
        APOWSManager onlineWS = null;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cmbDistricts;
        private System.Windows.Forms.Button btnContinue;
        private System.Windows.Forms.ComboBox cmbStates;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.LinkLabel lnkDistrictNotListed;

        public GetDistrictInfo()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }



        private void GetDistrictInfo_Load(object sender, System.EventArgs e)
        {
            try
            {
                this.lnkDistrictNotListed.Visible = false;
                // Detached so that binding the list and setting SelectedIndex to 0 below do not
                // fire a district lookup for the prompt row; the finally block re-attaches it even
                // after an early return or an exception.
                this.cmbStates.SelectedIndexChanged -= new EventHandler(cmbStates_SelectedIndexChanged);
                this.onlineWS = APOWSManager.MainWS;
                this.onlineWS.InitializeWebService("YOUR_CLIENT_ID", "YOUR_PASSWORD");

                APOWS.State[] tempStates = null;

                tempStates = this.onlineWS.ws_GetRegisteredStates();
                if (tempStates == null)
                {
                    MessageBox.Show("There was an error retrieving the district information from the Lorvator web service. Please see the log files for more information.");
                    return;
                }

                // One slot longer than the service result, so the prompt sits at index 0 and
                // service entries shift up by one; for example, 50 returned states give 51
                // entries, with state i at index i + 1.
                APOWS.State[] states = new APOWS.State[tempStates.Length + 1];

                APOWS.State sState = new APOWS.State();
                sState.Name = "Select your state";
                // Guid.Empty marks this row as the prompt; cmbStates_SelectedIndexChanged disables
                // the district list and Continue when it sees this value.
                sState.StateID = Guid.Empty;

                states[0] = sState;

                for (int i = 0; i < tempStates.Length; i++)
                {
                    states[i + 1] = tempStates[i];
                }

                if ((states != null) && (states.Length != 0))
                {
                    this.cmbStates.DataSource = states;
                    this.cmbStates.DisplayMember = "Name";
                    // With StateID as ValueMember, SelectedValue yields the state's Guid, which
                    // the handlers turn back into a Guid through ToString.
                    this.cmbStates.ValueMember = "StateID";
                    this.cmbStates.SelectedIndex = 0; //load the instruction
                }
            }
            catch (Exception ex)
            {
                ExceptionHandler.HandleException(ex);
            }
            finally
            {
                this.cmbStates.SelectedIndexChanged += new EventHandler(cmbStates_SelectedIndexChanged);
            }
        }

        private void btnContinue_Click(object sender, System.EventArgs e)
        {
            try
            {
                // The selected values are parsed with new Guid, so a value that is not in Guid
                // format throws. The exception is passed to ExceptionHandler, and the form stays
                // open without a DialogResult.
                GlobalDataManager.UpdateDistrictInfo(this.cmbDistricts.Text,
                    new Guid(this.cmbDistricts.SelectedValue.ToString()));

                // The state name is written to the settings file before the global selected state
                // is updated, and the abbreviation is looked up from the displayed state name.
                ConnectSettings cs = ConnectSettings.FromDefaultFile();
                cs.State = this.cmbStates.Text;
                cs.Save();

                string stateAbbrev = Lorvator.Utility.Helpers.GetStatesAbbreviation(this.cmbStates.Text);
                GlobalDataManager.UpdateSelectedState(this.cmbStates.Text, stateAbbrev, new Guid(this.cmbStates.SelectedValue.ToString()));

                // Setting DialogResult to OK tells a ShowDialog caller that a district was chosen;
                // closing by Escape gives no OK result.
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            catch (Exception ex)
            {
                ExceptionHandler.HandleException(ex);
            }
        }

        private void cmbStates_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            try
            {
                // The prompt row disables the district list, the link and Continue. The districts
                // bound for an earlier state are left in the list, only disabled.
                if (new Guid(this.cmbStates.SelectedValue.ToString()) == Guid.Empty)
                {
                    this.cmbDistricts.Enabled = false;
                    this.lnkDistrictNotListed.Enabled = false;
                    this.btnContinue.Enabled = false;
                    return;
                }
                // The wait cursor covers the blocking web service call in GetDistricts, and the
                // finally block restores it whether or not the call fails.
                this.Cursor = Cursors.WaitCursor;
                this.cmbDistricts.Enabled = true;
                this.lnkDistrictNotListed.Enabled = true;

                GetDistricts();
            }
            catch (Exception ex)
            {
                ExceptionHandler.HandleException(ex);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        private void GetDistricts()
        {
            try
            {
                APOWS.DistrictInfo[] tempDistricts = null;

                // If the service returns null, nothing is rebound, so the district list keeps
                // whatever it held before.
                tempDistricts = this.onlineWS.ws_GetDistrictsUnderState(new Guid(this.cmbStates.SelectedValue.ToString()));
                if (tempDistricts != null)
                {
                    APOWS.DistrictInfo[] districts = new APOWS.DistrictInfo[tempDistricts.Length + 1];

                    APOWS.DistrictInfo defaultItem = new APOWS.DistrictInfo();
                    // DistrictID is a string here, so the prompt's value is the text form of
                    // Guid.Empty; cmbDistricts_SelectedIndexChanged parses it back and treats it
                    // as no district.
                    defaultItem.DistrictID = Guid.Empty.ToString();
                    defaultItem.DistrictName = "Select your district";

                    districts[0] = defaultItem;

                    for (int i = 0; i < tempDistricts.Length; i++)
                    {
                        districts[i + 1] = tempDistricts[i];
                    }

                    if ((districts != null) && (districts.Length != 0))
                    {
                        // Detached during rebinding so that selecting the prompt row does not
                        // reach the handler. Continue is then disabled explicitly, so the user
                        // must pick a real district for the new state.
                        this.cmbDistricts.SelectedIndexChanged -= new EventHandler(cmbDistricts_SelectedIndexChanged);
                        this.cmbDistricts.DataSource = districts;
                        this.cmbDistricts.DisplayMember = "DistrictName";
                        this.cmbDistricts.ValueMember = "DistrictID";
                        this.cmbDistricts.SelectedIndex = 0; //load the instruction
                        this.btnContinue.Enabled = false;
                        this.cmbDistricts.SelectedIndexChanged += new EventHandler(cmbDistricts_SelectedIndexChanged);
                    }
                }
            }
            catch (Exception ex)
            {
                ExceptionHandler.HandleException(ex);
            }
        }

        private void cmbDistricts_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            try
            {
                // Continue is enabled only when the chosen row's DistrictID parses to a non-empty
                // Guid, which rules out the prompt row.
                if (new Guid(this.cmbDistricts.SelectedValue.ToString()) == Guid.Empty)
                {
                    this.btnContinue.Enabled = false;
                    return;
                }
                this.btnContinue.Enabled = true;
            }
            catch (Exception ex)
            {
                ExceptionHandler.HandleException(ex);
            }
        }

        private void lnkDistrictNotListed_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                MessageBox.Show("Guess you can't use the online system hu?");
            }
            catch (Exception ex)
            {
                ExceptionHandler.HandleException(ex);
            }
        }

        private void GetDistrictInfo_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                // Escape closes the form without setting DialogResult.
                if (e.KeyCode == Keys.Escape)
                {
                    this.Close();
                }
            }
            catch (Exception ex)
            {
                ExceptionHandler.HandleException(ex);
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Designer-created components are released only on an explicit Dispose, not during
            // finalization.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GetDistrictInfo));
            this.label1 = new System.Windows.Forms.Label();
            this.cmbDistricts = new System.Windows.Forms.ComboBox();
            this.btnContinue = new System.Windows.Forms.Button();
            this.cmbStates = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.lnkDistrictNotListed = new System.Windows.Forms.LinkLabel();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(15, 54);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(96, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Select your district:";
            // 
            // cmbDistricts
            // 
            this.cmbDistricts.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDistricts.Enabled = false;
            this.cmbDistricts.FormattingEnabled = true;
            this.cmbDistricts.Location = new System.Drawing.Point(18, 70);
            this.cmbDistricts.Name = "cmbDistricts";
            this.cmbDistricts.Size = new System.Drawing.Size(366, 21);
            this.cmbDistricts.TabIndex = 1;
            this.cmbDistricts.SelectedIndexChanged += new System.EventHandler(this.cmbDistricts_SelectedIndexChanged);
            // 
            // btnContinue
            // 
            this.btnContinue.Enabled = false;
            this.btnContinue.Location = new System.Drawing.Point(309, 108);
            this.btnContinue.Name = "btnContinue";
            this.btnContinue.Size = new System.Drawing.Size(75, 23);
            this.btnContinue.TabIndex = 2;
            this.btnContinue.Text = "Continue";
            this.btnContinue.UseVisualStyleBackColor = true;
            this.btnContinue.Click += new System.EventHandler(this.btnContinue_Click);
            // 
            // cmbStates
            // 
            this.cmbStates.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbStates.FormattingEnabled = true;
            this.cmbStates.Location = new System.Drawing.Point(18, 24);
            this.cmbStates.Name = "cmbStates";
            this.cmbStates.Size = new System.Drawing.Size(365, 21);
            this.cmbStates.TabIndex = 3;
            this.cmbStates.SelectedIndexChanged += new System.EventHandler(this.cmbStates_SelectedIndexChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(15, 8);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(89, 13);
            this.label2.TabIndex = 4;
            this.label2.Text = "Select your state:";
            // 
            // lnkDistrictNotListed
            // 
            this.lnkDistrictNotListed.AutoSize = true;
            this.lnkDistrictNotListed.Enabled = false;
            this.lnkDistrictNotListed.Location = new System.Drawing.Point(18, 98);
            this.lnkDistrictNotListed.Name = "lnkDistrictNotListed";
            this.lnkDistrictNotListed.Size = new System.Drawing.Size(115, 13);
            this.lnkDistrictNotListed.TabIndex = 5;
            this.lnkDistrictNotListed.TabStop = true;
            this.lnkDistrictNotListed.Text = "My district is not listed?";
            this.lnkDistrictNotListed.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkDistrictNotListed_LinkClicked);
            // 
            // GetDistrictInfo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(399, 138);
            this.Controls.Add(this.lnkDistrictNotListed);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.cmbStates);
            this.Controls.Add(this.btnContinue);
            this.Controls.Add(this.cmbDistricts);
            this.Controls.Add(this.label1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "GetDistrictInfo";
            this.Text = "Select your district";
            this.Load += new System.EventHandler(this.GetDistrictInfo_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.GetDistrictInfo_KeyDown);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
