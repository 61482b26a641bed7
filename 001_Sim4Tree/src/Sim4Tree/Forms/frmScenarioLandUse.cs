namespace Sim4Tree.Forms
{
    using System;
    using System.Windows.Forms;
    using Sim4Tree.Classes;
    using Sim4Tree.Properties;
    using Util_Library;

    /// <summary>The scherm voor het selecteren van een scenario land use.</summary>
    public partial class frmScenarioLandUse : Form
    {
        /// <summary>Het datagrid dat op de actieve tab wordt getoond.</summary>
        private DataGridView mActive_Scenario_DataGridView;

        public frmScenarioLandUse()
        {
            this.InitializeComponent();
            // Runs after InitializeComponent so the scaling applies to the controls that now
            // exist. AutoScaleMode is None, so this call does all the DPI scaling.
            Util.FontScaleSizeUsingDpiX(this, 120);
            this.ConfigureUI();
        }

        public bool IsBos { get; set; }

        /// <summary>Gets the geselecteerde scenario id.</summary>
        public int Gekozen_Scenario_Id
        {
            get
            {
                return this.mGekozen_Scenario_Id;
            }
        }

        /// <summary>Gets the geselecteerde scenario naam.</summary>
        public string Gekozen_Scenario_Naam
        {
            get
            {
                return this.mGekozen_Scenario_Naam;
            }
        }

        /// <summary>
        /// Variabelen waarin de resultaten kunnen worden gezet die
        /// kunnen worden gelezen door de aanroepende form.
        /// </summary>
        private int mGekozen_Scenario_Id = int.MinValue;
        private string mGekozen_Scenario_Naam = "";
        private int mGekozen_Scenario_Beslissingsniveau = int.MinValue;

        /// <summary>Configure de UI.</summary>
        private void ConfigureUI()
        {
            this.ToonScenarios();
            // Runs after the grid is filled, so row 0 exists when there is at least one scenario.
            this.FocusEnSelecteerEersteScenario();
        }

        private void FocusEnSelecteerEersteScenario()
        {
            this.uxScenarioLandUseDataGridView.Focus();
            Util.DataGridViewSetCurrentRow(this.uxScenarioLandUseDataGridView, 0);
        }

        /// <summary>Toont de scenarios.</summary>
        private void ToonScenarios()
        {
            this.ToonScenariosLandUse();
            // Called directly with null arguments so the active grid and the enabled state of the
            // buttons are set before the form is shown; the handler ignores both arguments.
            this.uxMainTabControl_SelectedIndexChanged(null, null);

            // Selecteer het gekozen scenario in de list van beschikbare scenarios
            if (this.mGekozen_Scenario_Id != int.MinValue)
            {
                int news_row_number = Util.DataGridViewSearchRow(this.mActive_Scenario_DataGridView, 0, this.mGekozen_Scenario_Id.ToString());
                Util.DataGridViewSetCurrentRow(this.mActive_Scenario_DataGridView, news_row_number);
            }
        }
        
        /// <summary>Toon de scenarios in een datagrid.</summary>
        private void ToonScenariosLandUse()
        {
            ScenariosLandUse mylist = new ScenariosLandUse();
            mylist.LoadScenariosLandUseFromDatabase();
            mylist.ShowScenariosInDataGrid(this.uxScenarioLandUseDataGridView, false);
        }

        /// <summary>
        /// Zet de geselecteerde scenario gegevens in de variabelen die naar de aanroepende form verwijzen.
        /// </summary>
        private void Set_Gekozen_Scenario()
        {
            int row_nr = Util.DataGridViewCurrentRow(this.mActive_Scenario_DataGridView);
            // The grid has AllowUserToAddRows off and OK is disabled when RowCount is 0, so row_nr
            // should point at a real data row here; the double-click path has no such guard.
            this.mGekozen_Scenario_Id = Convert.ToInt32(this.mActive_Scenario_DataGridView.Rows[row_nr].Cells["slu_id"].Value);
            // The name column is chosen by the application language, so the grid must hold a
            // "slu_name_" column for every language the config can set, or this lookup fails.
            this.mGekozen_Scenario_Naam = this.mActive_Scenario_DataGridView.Rows[row_nr].Cells["slu_name_" + Config.Instance.Application_Language].Value.ToString();
            // The decision level is copied from the global Parameters at the moment of choosing,
            // not read from the grid row.
            this.mGekozen_Scenario_Beslissingsniveau = Parameters.Beslissingsniveau;
        }

        /// <summary>Handels buttonclick 'OK - selecteer het scenario'.</summary>
        private void uxOKToolStripButton_Click(object sender, EventArgs e)
        {
            this.SetGekozenScenarioEnRetourneer();
        }

        /// <summary>
        /// Handels buttonclick 'Sluit dit scherm (annuleren)'.
        /// </summary>
        private void uxCloseToolStripButton_Click(object sender, EventArgs e)
        {
            // With ControlBox off, this button and OK are the only ways to close the dialog;
            // setting DialogResult on a modal form closes it.
            this.DialogResult = DialogResult.Cancel;
        }

        /// <summary>Copieer het grid naar het Windows clipboard.</summary>
        private void uxCopyGridToClipboardToolStripButton_Click(object sender, EventArgs e)
        {
            // DoEvents lets the wait cursor paint before the copy blocks the UI thread, and lets
            // pending messages run before the cursor is reset.
            this.Cursor = Cursors.WaitCursor;
            Application.DoEvents();

            Util.DataGridViewCopyToClipboard(this.mActive_Scenario_DataGridView);

            Application.DoEvents();
            this.Cursor = Cursors.Default;
        }

        /// <summary>Handles SelectedIndexChanged of Tabcontrol</summary>
        private void uxMainTabControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Both branches pick the same grid, since this form has only the land-use tab.
            if (this.uxMainTabControl.SelectedTab == this.uxLandUseTabPage)
            {
                this.mActive_Scenario_DataGridView = this.uxScenarioLandUseDataGridView;
            }
            else
            {
                this.mActive_Scenario_DataGridView = this.uxScenarioLandUseDataGridView;
            }

            // Als er geen records zijn, maak dan alle bruikbare knoppen inactief.
            this.uxVerwijderToolStripButton.Enabled 
                = this.uxCopyGridToClipboardToolStripButton.Enabled
                = this.uxWijzigBeschrijvingToolStripButton.Enabled
                = this.uxWijzigNaamToolStripButton.Enabled
                = this.uxOKToolStripButton.Enabled = (this.mActive_Scenario_DataGridView.RowCount > 0);
        }

        private void uxScenarioN1DataGridView_DoubleClick(object sender, EventArgs e)
        {
            this.SetGekozenScenarioEnRetourneer();
        }

        /// <summary>Registreer het gekozen scenario en retourneer DialogResult OK</summary>
        private void SetGekozenScenarioEnRetourneer()
        {
            this.Set_Gekozen_Scenario();
            this.DialogResult = DialogResult.OK;
        }

        private void uxScenarioN2DataGridView_DoubleClick(object sender, EventArgs e)
        {
            this.SetGekozenScenarioEnRetourneer();
        }

        private void uxScenarioLandUseDataGridView_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
        }
    }
}
