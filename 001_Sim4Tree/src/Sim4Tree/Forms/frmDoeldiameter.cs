/*
 * Shows target diameter by age for one species under a given climate and management scenario, as a
 * line chart on the first tab and a read-only grid on the second. The constructor loads the data
 * table once and binds that same table to both the chart and the grid. It also fills the window
 * and chart titles from species and scenario lookups. The copy button copies whichever tab is
 * selected to the clipboard.
 */
namespace Sim4Tree.Forms
{
    using System;
    using System.Windows.Forms;
    using Sim4Tree.Classes;
    using System.Data;
    using System.Windows.Forms.DataVisualization.Charting;
    using Util_Library;

    public partial class frmDoeldiameter : Form
    {
        /// <summary>
        /// Filled once in the constructor and read by both the chart binding and the grid loading.
        /// </summary>
        public DataTable treeDiameter_DataTable; 

        public frmDoeldiameter(int climate_change_scenario_id, Int32 speciesId, Int32 model_management_scenario_id)
        {
            InitializeComponent();

            // Runs after InitializeComponent so the scaling reaches the controls it has just
            // created.
            Util.FontScaleSizeUsingDpiX(this, 120);

            // Get Species Name:
            string species_name = DataSim4Tree.Instance.SpeciesName(speciesId);

            this.Text = this.Text + " voor " + species_name;

            // Doeldiameter data ophalen:
            treeDiameter_DataTable = DataSim4Tree.Instance.TreeDiameter(climate_change_scenario_id, speciesId, model_management_scenario_id);

            uxDoeldiameterChart.Titles[0].Text = "Diameter/Leeftijd voor " + species_name + ":";
            // The second title says "standaard beheer" only when the chosen scenario equals the
            // species' standard scenario for the current model.
            Int32 model_management_scenario_standard_id = DataSim4Tree.Instance.ModelSpeciesStandardModelManagementScenarioId(Parameters.Model.Id, speciesId, Parameters.EnkelVlaams);
            if (model_management_scenario_id == model_management_scenario_standard_id)
                uxDoeldiameterChart.Titles[1].Text = "(standaard beheer: " + DataSim4Tree.Instance.ModelManagementScenarioDescription(model_management_scenario_id).ToLower().Trim() + ")";
            else
                uxDoeldiameterChart.Titles[1].Text = "(beheer: " + DataSim4Tree.Instance.ModelManagementScenarioDescription(model_management_scenario_id).ToLower().Trim() + ")";

            // DataBindCrossTable makes one series per distinct soil_suitability_id, with tree_age
            // on X and tree_diameter on Y. The series exist only after this call, so the loop
            // below must follow it.
            uxDoeldiameterChart.DataBindCrossTable(treeDiameter_DataTable.CreateDataReader(), "soil_suitability_id", "tree_age", "tree_diameter", "");
            foreach (Series oSeries in uxDoeldiameterChart.Series)
            {
                oSeries.ChartType = SeriesChartType.Line;
                oSeries.LegendText = Util.RightString(oSeries.Name, " - ", false);
            }


            // Tabel met resultaten op tabblad 2
            DataUtil.Instance.LoadDataGridView(uxDoeldiameterDataGridView, treeDiameter_DataTable);
            // These indexes assume the table's column order: a hidden first column, then boniteit,
            // age and diameter. "N1" shows a diameter of 23.46 as 23.5.
            uxDoeldiameterDataGridView.Columns[0].Visible = false;
            uxDoeldiameterDataGridView.Columns[1].Width = 70;
            uxDoeldiameterDataGridView.Columns[1].HeaderText = "Boniteit";
            uxDoeldiameterDataGridView.Columns[2].Width = 70;
            uxDoeldiameterDataGridView.Columns[2].HeaderText = "Leeftijd";
            uxDoeldiameterDataGridView.Columns[3].Width = 140;
            uxDoeldiameterDataGridView.Columns[3].HeaderText = "Diameter (cm)";
            uxDoeldiameterDataGridView.Columns[3].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            uxDoeldiameterDataGridView.Columns[3].DefaultCellStyle.Format = "N1";

            // Als geen data gevonden werden:
            if (treeDiameter_DataTable.Rows.Count == 0)
            {
                // The message appears, but the form still opens with an empty chart and grid.
                this.Cursor = Cursors.Default;
                MessageBox.Show("Geen Diameter/Leeftijd gegevens gevonden voor " + species_name + ".", "Geen data");
            }
        }

        private void uxLeeftijdsverdelingCopyToClipboardButton_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            // DoEvents lets the wait cursor show before the copy holds up the UI thread.
            Application.DoEvents();

            // Tab index 0 is the chart; any other tab copies the grid.
            if (uxDoeldiameterTabControl.SelectedIndex == 0)// grafiek
                Util.ChartCopyToClipboard(uxDoeldiameterChart);
            else // Tabel met resultaten op tabblad
                Util.DataGridViewCopyToClipboard(uxDoeldiameterDataGridView);

            Application.DoEvents();
            this.Cursor = Cursors.Default;
        }

    }
}
