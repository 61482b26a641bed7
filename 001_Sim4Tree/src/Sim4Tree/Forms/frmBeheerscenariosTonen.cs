/*
 * Shows the management scenarios of one species in a grid, and beside it the parameters of the
 * scenario the user picks. The constructor builds a BeheerWaarden for the current model and
 * species. It fills the parameter panel, then reduces the scenario table to distinct id and
 * description pairs for the grid. Each row entered stores its id and redraws the parameter panel,
 * and Gekozen_Scenario_Id exposes that id.
 */
using Sim4Tree.Classes;
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

namespace Sim4Tree.Forms
{
    public partial class frmBeheerscenariosTonen : Form
    {
    #region "Privates"
        int mSpeciesId = -99;
        BeheerWaarden mBeheerWaarden;
        /// <summary>
        /// Stays Int32.MinValue until a grid row is entered, for example when the scenario table
        /// has no rows.
        /// </summary>
        int mGekozen_Scenario_Id = Int32.MinValue;
    #endregion "Privates"

    #region "Constructors"
        public frmBeheerscenariosTonen(int speciesId)
        {
            InitializeComponent();

            Util_Library.Util.FontScaleSizeUsingDpiX(this, 120);

            mSpeciesId = speciesId;
            var speciesNaam = DataSim4Tree.Instance.SpeciesName(mSpeciesId);
            this.Text = this.Text
                      + " voor " + speciesNaam;

            mBeheerWaarden = new BeheerWaarden(Parameters.Model.Id, mSpeciesId);
            mBeheerWaarden.InitialiseTableLayoutPanel(uxBeheerWaardenTableLayoutPanel, this);

            DataTable mDT = mBeheerWaarden.Scenario_values_DataTable;
            // The description column name ends in the configured language code, so only
            // descriptions in that language are listed.
            string[] columnsGroupBy = { "mms_id", "mms_long_description_" + Config.Instance.Application_Language };
            DataTable dataTabelDistinct = Util_Library.DataUtil.Instance.DistinctDataTable(mDT, columnsGroupBy);

            Util_Library.DataUtil.Instance.LoadDataGridView(uxBeheerscenariosDataGridView, dataTabelDistinct);

            // Column 0 stays hidden but is what the RowEnter handler reads as the scenario id.
            uxBeheerscenariosDataGridView.Columns[0].Visible = false;
            uxBeheerscenariosDataGridView.Columns[1].Width = 400;
            uxBeheerscenariosDataGridView.Columns[1].HeaderText = "Beschrijving beheerscenario";
            // Sorting comes before selecting row 0, so the first scenario shown is the first one
            // alphabetically.
            uxBeheerscenariosDataGridView.Sort(uxBeheerscenariosDataGridView.Columns[1], ListSortDirection.Ascending);

            Util_Library.Util.DataGridViewSetCurrentRow(uxBeheerscenariosDataGridView, 0);
        }
    #endregion "Constructors"

    #region "Events"
        private void uxBeheerscenariosDataGridView_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            // Reads the hidden id cell through its string form.
            mGekozen_Scenario_Id = Convert.ToInt32(uxBeheerscenariosDataGridView.Rows[e.RowIndex].Cells[0].Value.ToString());

            mBeheerWaarden.ShowScenario(mGekozen_Scenario_Id);
        }
    #endregion "Events"

    #region "Properties"
        public int Gekozen_Scenario_Id { get { return mGekozen_Scenario_Id; } }
    #endregion "Properties"

    #region "Methods"
        private void uxHelpButton_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.Default;
            Manual.Instance.ShowUrlHelp(this.Name);
        }
    #endregion "Methods"
    }
}
