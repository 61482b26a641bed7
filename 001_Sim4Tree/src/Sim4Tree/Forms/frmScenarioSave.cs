/*
 * Lets the user save the current scenario either as a new one, with a name and description, or
 * over an existing scenario chosen from a grid filled with the scenarios of the current
 * Parameters.Beslissingsniveau. Both radio buttons share one click handler, which enables the
 * inputs of the chosen mode and then recomputes whether OK is allowed. Name edits also trigger
 * that recomputation.
 */
using System;
using System.Windows.Forms;

using Sim4Tree.Classes;
using Util_Library;

namespace Sim4Tree.Forms
{
    public partial class frmScenarioSave : Form
    {
        public frmScenarioSave()
        {
            InitializeComponent();

            Util.FontScaleSizeUsingDpiX(this, 120);

            ConfigureUI();
        }

        // Private
        private bool first_Show = true;

        // Private functions
        private void ConfigureUI()
        {
            uxOverschrijvenRadioButton.Text = "Bestaand scenario overschrijven (N" + Parameters.Beslissingsniveau.ToString() + ")";
            Scenarios scenarios = new Scenarios();
            scenarios.LoadScenariosFromDatabase(Parameters.Beslissingsniveau, false);
            scenarios.ShowScenariosInDataGrid(uxScenarioDataGridView, false);

            // Called with null arguments to set the starting state: with "new" checked by default,
            // the text boxes are enabled, the grid is disabled with no current cell, and OK stays
            // off until a name is typed.
            uxNieuwRadioButton_Click(null, null);
            uxNaamTextBox.Focus();

            this.Text += " - Scenario: " + Parameters.ScenarioNaam;
        }

        private void uxNieuwRadioButton_Click(object sender, EventArgs e)
        {
            uxNaamTextBox.Enabled = uxNieuwRadioButton.Checked;
            uxBeschrijvingTextBox.Enabled = uxNieuwRadioButton.Checked;

            uxScenarioDataGridView.Enabled = uxOverschrijvenRadioButton.Checked;
            if (!uxScenarioDataGridView.Enabled)
            {
                uxScenarioDataGridView.CurrentCell = null;
            }
            else if (uxScenarioDataGridView.CurrentCell == null)
            {
                // Selects the first row when switching to overwrite mode, so OK can be enabled
                // without an extra click.
                Util.DataGridViewSetCurrentRow(uxScenarioDataGridView, 0);
            }

            Set_OKButton_Enabled();
        }

        private void Set_OKButton_Enabled()
        {
            // && binds tighter than ||, so either branch can enable OK; a name of only spaces
            // trims to length 0 and keeps it disabled.
            uxOKButton.Enabled = uxOverschrijvenRadioButton.Checked && uxScenarioDataGridView.RowCount > 0 && uxScenarioDataGridView.SelectedRows.Count > 0 || uxNieuwRadioButton.Checked && uxNaamTextBox.Text.Trim().Length > 0;
        }

        private void uxNaamTextBox_TextChanged(object sender, EventArgs e)
        {
            Set_OKButton_Enabled();
        }

        private void frmScenarioSave_Shown(object sender, EventArgs e)
        {
            // The flag limits this clearing to the first showing of the form.
            if (first_Show) // eerste keer logica
            {
                uxScenarioDataGridView.CurrentCell = null; // default niets selecteren
                first_Show = false;
            }
        }

        // UI handlers
        private void uxHelpButton_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.Default;
            Manual.Instance.ShowUrlHelp(this.Name);
        }
    }
}
