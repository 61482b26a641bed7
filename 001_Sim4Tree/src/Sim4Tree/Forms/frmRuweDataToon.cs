/*
 * Lets the user pick a test-pixel filter and view the matching raw output data for the current
 * model in a read-only grid, with an option to copy that grid to the clipboard. The constructor
 * fills the filter combo from the test pixels for the current decision level and model. Each click
 * on the show button clears the grid, queries with the current selection, reloads and then formats
 * the columns. The static Parameters settings are read both when the form is built and on every
 * query.
 */
using System;
using System.Windows.Forms;
using System.Data;
using Util_Library;
using Sim4Tree.Classes;

namespace Sim4Tree.Forms
{
    /// <summary>
    /// Form for viewing the raw output data, optionally filtered on test pixels
    /// </summary>
    public partial class frmRuweDataToon : Form
    {
        //------------------------------
        #region constructor

        public frmRuweDataToon()
        {
            InitializeComponent();
            
            // Must follow InitializeComponent, because it fills the combo box that
            // InitializeComponent creates.
            ConfigureUI();
        }

        #endregion
        //------------------------------

        //------------------------------
        #region private methods

        private void ConfigureUI()
        {
            Util.FontScaleSizeUsingDpiX(this);

            DataUtil.Instance.LoadComboBox(
                uxTestPixelsComboBox,
                DataSim4Tree.Instance.OutputHardData_TestPixels(Parameters.Beslissingsniveau, Parameters.Model),
                false, false);

            // With an empty list the index stays at -1, and the show handler then keeps its
            // int.MinValue filter.
            if (uxTestPixelsComboBox.Items.Count > 0)
                uxTestPixelsComboBox.SelectedIndex = 0;
        }

        /// <summary>
        /// Works only on the columns created by LoadDataGridView, so it has to run after each
        /// reload.
        /// </summary>
        private void LayoutDataGrid()
        {
            DataGridView dgView = uxOutputDataGridView;
            string valType = "";

            for (int i = 0; i < dgView.Columns.Count; i++)
            {
                // Underscores in the header become spaces, so a column named soort_code shows as
                // two words.
                dgView.Columns[i].HeaderText = Util.ToUpperFirstLetter(dgView.Columns[i].HeaderText)
                    .Replace("_", " ").Trim();

                dgView.Columns[i].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;

                // The .NET type name is lower-cased so one Contains check covers Int16, Int32,
                // Int64 and the unsigned forms, which all get N0. Single gets N1, and every other
                // non-string type, such as Double or Decimal, falls through to N2.
                valType = dgView.Columns[i].ValueType.Name.ToLower().Trim();
                if (valType == "string")
                {
                    dgView.Columns[i].DefaultCellStyle.Format = "";
                    dgView.Columns[i].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
                }
                else if (valType.Contains("int"))
                {
                    dgView.Columns[i].DefaultCellStyle.Format = "N0";
                    dgView.Columns[i].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                }
                else if (valType == "single")
                {
                    dgView.Columns[i].DefaultCellStyle.Format = "N1";
                    dgView.Columns[i].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                }
                else
                {
                    dgView.Columns[i].DefaultCellStyle.Format = "N2";
                    dgView.Columns[i].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                }
            }
        }

        #endregion
        //------------------------------

        //------------------------------
        #region control events

        private void uxDataToonButton_Click(object sender, EventArgs e)
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;
                // Lets the wait cursor paint before the grid is cleared and the query blocks the
                // UI thread.
                Application.DoEvents();

                DataUtil.Instance.ClearDataGridView(uxOutputDataGridView);
                Application.DoEvents();

                // Get test pixel filter from combobox
                int testPixelsFilter = int.MinValue;
                // With no selection, int.MinValue is passed to the query unchanged.
                if (uxTestPixelsComboBox.SelectedIndex >= 0)
                    testPixelsFilter = Util.ComboBoxGetSelectedIntValue(uxTestPixelsComboBox);

                DataTable dtOutputHardData = DataSim4Tree.Instance.OutputHardData_View(
                    Parameters.Model, testPixelsFilter);

                DataUtil.Instance.LoadDataGridView(uxOutputDataGridView, dtOutputHardData);
                LayoutDataGrid();

                Application.DoEvents();
                this.Cursor = Cursors.Default;

                // An empty result is only a notice, shown after the cursor has been restored.
                if (dtOutputHardData.Rows.Count == 0)
                    MessageBox.Show("Geen gegevens gevonden.", "Geen data");
            }
            catch (Exception ex)
            {
                // Any exception from clearing, querying, loading or formatting ends up here, with
                // its message shown to the user.
                MessageBox.Show(
                    "Error: probleem bij het tonen van de data." + Util.NL(2) + "Boodschap: " + ex.Message,
                    "Sim4Tree Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void uxCopyTabelButton_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            Application.DoEvents();

            // Copies whatever the grid holds right now, so it reflects the most recent show click.
            Util.DataGridViewCopyToClipboard(uxOutputDataGridView);

            Application.DoEvents();
            this.Cursor = Cursors.Default;
        }

        #endregion
        //------------------------------
    }
}
