/*
 * Asks for the area, the target zone and a new stand name when adding forest to the forest given
 * by bosId, and leaves the answers in the public controls for the caller. ConfigureUI loads that
 * forest's data and fills the zone list. Every edit of the inputs re-runs Set_OKButton_Enabled.
 * The OK click checks the names against the loaded tables and checks that the area is a number,
 * and the dialog closes with OK only when all checks pass.
 */
using Sim4Tree.Classes;

using Util_Library;


using System;
using System.Windows.Forms;

namespace Sim4Tree.Forms
{
    public partial class frmN2Bebossing : Form
    {
        #region Form-level code
        // /////////////////////////////////////////////////////////////////////
        //
        // Form-level code
        //
        // /////////////////////////////////////////////////////////////////////
        private int mBosId = int.MinValue;
        private string mBosNaam = "";

        public frmN2Bebossing(int bosId, string bosNaam)
        {
            InitializeComponent();
            Util.FontScaleSizeUsingDpiX(this, 120);

            mBosId = bosId;
            mBosNaam = bosNaam;

            ConfigureUI();

        }  //-- end-of Constructor frmN2Bebossing --------


        /// <summary>
        /// LoadForest_N2 must run before the combo is filled and before any OK click, because both
        /// read the zone and stand tables it loads for mBosId.
        /// </summary>
        private void ConfigureUI()
        {
            this.Text = this.Text + " voor '" + mBosNaam + "'";

            //--- data inlezen en gegevens in UI zetten
            DataSim4Tree.Instance.LoadForest_N2(mBosId);

            // includeNotSelected puts a blank entry at index 0, which is why Set_OKButton_Enabled
            // requires SelectedIndex > 0 for an existing zone.
            DataUtil.Instance.LoadComboBox(uxZoneBestaandComboBox, DataSim4Tree.Instance.Zone_DataTable_1Forest,
                                            includeNotSelected: true, includeSlash: false,
                                            columnNameValueMember: "zon_id", columnNameDisplayMember: "zon_name");

            uxOppervlakteTextBox.Focus();

        }  //-- end-of ConfigureUI --------


        private void Set_OKButton_Enabled()
        {
            // OK needs an area, a zone and a stand name. A zone counts when the existing option
            // has an entry past the blank at index 0, or when the new-zone text is non-blank, and
            // that text is kept only while the new option is on. E.g. area "3", index 0 and stand
            // "B1" leave OK off; picking index 2 turns it on.
            uxOKButton.Enabled = (uxOppervlakteTextBox.Text.Trim().Length > 0 
                                  && ((uxZoneBestaandRadioButton.Checked && uxZoneBestaandComboBox.SelectedIndex > 0) 
                                      || (uxZoneNieuwTextBox.Text.Trim().Length > 0)) 
                                  && uxBestandNieuwTextBox.Text.Trim().Length > 0);

        }  //-- end-of Set_OKButton_Enabled ---------------------


        /// <summary>
        /// The designer wires this to the area, new-zone and new-stand text boxes and to the zone
        /// combo's selection, so any input change refreshes OK.
        /// </summary>
        private void uxOppervlakteTextBox_TextChanged(object sender, EventArgs e)
        {
            Set_OKButton_Enabled();

        }  //-- end-of uxOppervlakteTextBox_TextChanged --------------------


        /// <summary>
        /// Only the existing-zone radio is wired, but the two radios share a group box, so
        /// switching either one fires this.
        /// </summary>
        private void uxZoneBestaandRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            uxZoneBestaandComboBox.Enabled = uxZoneBestaandRadioButton.Checked;
            uxZoneNieuwTextBox.Enabled = uxZoneNieuwRadioButton.Checked;

            // Clearing the inactive input stops Set_OKButton_Enabled from counting a stale zone;
            // each clear also raises that input's own change event.
            if (!uxZoneBestaandComboBox.Enabled)
            {
                uxZoneBestaandComboBox.SelectedIndex = -1;
            }

            if (!uxZoneNieuwTextBox.Enabled)
            {
                uxZoneNieuwTextBox.Text = "";
            }

            Set_OKButton_Enabled();

        }  //-- end-of uxZoneBestaandRadioButton_CheckedChanged -------------


        private void uxOKButton_Click(object sender, EventArgs e)
        {
            // Every check runs, so all problems are reported in one message. The new-zone name is
            // checked only when that option is chosen, and the stand name is always checked.
            bool success = true;
            string sMessage = "";

            if (uxZoneNieuwRadioButton.Checked 
                && DataUtil.Instance.CheckStringValueExists(DataSim4Tree.Instance.Zone_DataTable_1Forest, "zon_name", uxZoneNieuwTextBox.Text.Trim()))
            {
                success = false;
                sMessage = sMessage + "de opgegeven nieuwe zone bestaat reeds." + Util.NL();
            }

            if (DataUtil.Instance.CheckStringValueExists(DataSim4Tree.Instance.Stand_DataTable_1Forest, "sta_name", uxBestandNieuwTextBox.Text.Trim()))
            {
                success = false;
                sMessage = sMessage + "het opgegeven nieuwe bestand bestaat reeds." + Util.NL();
            }

            if (!Util.CheckIsDouble(uxOppervlakteTextBox.Text))
            {
                success = false;
                sMessage = sMessage + "de opppervlakte is geen (decimaal) getal." + Util.NL();
            }

            sMessage = Util.StringDeleteLastPart(sMessage, Util.NL());

            //--- Dialog-resultaat zetten   --------     
            if (success)
            {
                this.DialogResult = System.Windows.Forms.DialogResult.OK;
            }
            else
            {
                MessageBox.Show("Error: " + sMessage, "Sim4Tree Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                // The designer gives this button DialogResult OK, which would close the form;
                // resetting it to None keeps the form open for correction.
                this.DialogResult = System.Windows.Forms.DialogResult.None;
            }

        }  //-- end-of uxOKButton_Click --------------------


        private void uxOppervlakteTextBox_Leave(object sender, EventArgs e)
        {
            if (Util.CheckIsDouble(uxOppervlakteTextBox.Text))
            {
                uxOppervlakteTextBox.Text = Convert.ToDouble(uxOppervlakteTextBox.Text).ToString();
            }
            else
            {
                MessageBox.Show("Error: de opppervlakte is geen (decimaal) getal.", "Sim4Tree Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }

        }  //-- end-of uxOppervlakteTextBox_Leave --------------
        #endregion




    }  //-- end-of public partial class frmN2Bebossing : Form -------
}  //-- end-of namespace Sim4Tree.Forms --------------
