/*
 * Wizard step in which the user builds weighted ranking criteria and scenario exclusion criteria,
 * and sets the time-step and iteration options for the optimisation. ConfigureUI loads the
 * selectable variables from a derived-variable query plus four fixed net-value rows, fills the
 * combo boxes, shows the lists already held in Parameters.HoeCriteria and
 * Parameters.HoeUitsluitingscriteria, and ends by calling LoadParameters to restore earlier
 * choices. The add and delete handlers edit those shared lists directly and then redraw the grids
 * through ToonCriteria or ToonUitsluitingscriteria. ToonCriteria also gates the next-step button
 * on a weight total of exactly 100. SaveParameters writes the CDB, iteration and time-step choices
 * back to Parameters.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Util_Library;
using Sim4Tree.Properties;
using Sim4Tree.Classes;

namespace Sim4Tree.Forms
{
    public partial class frmHow_SetCriteria : frmWizard
    {
        /// <summary>
        /// Key-to-text items for the "van toepassing op" combo; the keys 0 to 6 are the values the
        /// SelectedIndexChanged handler switches on, and key 0 (empty text) maps to NotSelected.
        /// </summary>
        Dictionary<int, string> mCriteriaVanToepassingOp_Dictionary = new Dictionary<int, string>();

        /// <summary>
        /// Set by the "van toepassing op" handler and copied into each new HoeCriterium when it is
        /// added.
        /// </summary>
        DataSim4Tree.How_Criterium_Focus_enum mCriteriumFocus;

        /// <summary>
        /// Species that occur in the derived data of the selected scenarios, sorted by localized
        /// name; it fills the value combo when "Eén soort" (key 1) is chosen.
        /// </summary>
        DataTable mAanwezige_Species_DataTable_Ref;

        /// <summary>
        /// True only while the exclusion variable combo is being loaded, so its
        /// SelectedIndexChanged handler skips the unit and cumulative lookups during that load.
        /// </summary>
        bool mUitsluitingscriteriumVariabeleComboBoxLoading;

        /// <summary>
        /// InitializeComponent must run first because ConfigureUI reads and changes the designer
        /// controls.
        /// </summary>
        public frmHow_SetCriteria()
        {
            InitializeComponent();

            ConfigureUI();
        }
        
        /// <summary>
        /// Order matters: the variable table is queried before the exclusion combo copies it, and
        /// the time-step combo is filled before LoadParameters sets its text.
        /// </summary>
        private void ConfigureUI()
        {
            uxStapTitelToolStripTextBox.Text = "Hoe-vraag stap 3: plaats criteria";
            // Mono docks a NumericUpDown's text box (Controls[1]) over its spin buttons, which hide the right-aligned digits; in front it docks beside them.
            uxCriteriaGewichtNumericUpDown.Controls[1].BringToFront();
            uxMaxNumberOfIterationsNumericUpDown.Controls[1].BringToFront();

            // ============================================================================
            // Load Criteria

            DataSim4Tree.Instance.LoadModelSpecifics(Parameters.Scenarios.Decision_making_level, Parameters.Scenarios.ModelId);

            // Selects id and name in the application language for derived variables allowed at the
            // scenario's decision-making level and model, keeping only rows with a
            // derived-variable SQL id or id 1, in viewing order.
            String strSql = "SELECT dva_id, dva_name_" + Config.Instance.Application_Language + " FROM vi_derived_variable" + Util.NL(1) +
                " WHERE (dva_allowed_n" + Parameters.Scenarios.Decision_making_level + " = TRUE) AND (mdv_model_id = " + Parameters.Scenarios.ModelId + ") AND (dva_derived_variable_sql_id IS NOT NULL OR dva_id = 1)"
                + Util.NL(1) + " ORDER BY mdv_viewing_order";

            DataTable vi_derived_variable_DataTable = DataUtil.Instance.ExecuteSimpleQuery("vi_derived_variable", strSql);

            // Ids 100 to 103 are added by hand; the exclusion handler treats every id above 99 as
            // a euro value and decides cumulativeness from the text "cumul", so 102 and 103 count
            // as cumulative and 100 and 101 do not.
            vi_derived_variable_DataTable.Rows.Add(new object[] { 100, "Netto waarde" });
            vi_derived_variable_DataTable.Rows.Add(new object[] { 101, "Netto tegenwoordige waarde" });
            vi_derived_variable_DataTable.Rows.Add(new object[] { 102, "Netto waarde cumul" });
            vi_derived_variable_DataTable.Rows.Add(new object[] { 103, "Netto tegenwoordige waarde cumul" });

            DataUtil.Instance.LoadComboBox(uxCriteriaVariabeleComboBox,
                vi_derived_variable_DataTable, false, false, "", "");

            // Guards against an empty table, where setting index 0 would throw.
            if (uxCriteriaVariabeleComboBox.Items.Count > 0)
            {
                uxCriteriaVariabeleComboBox.SelectedIndex = 0;
            }


            // Shows criteria already stored in Parameters and sets the weight total, the next
            // button and the time-step option state.
            ToonCriteria();

            // ============================================================================
            // Uitsluitingscriteria

            mCriteriaVanToepassingOp_Dictionary.Add(0, "");
            mCriteriaVanToepassingOp_Dictionary.Add(1, "Eén soort");
            mCriteriaVanToepassingOp_Dictionary.Add(2, "Alle loofbomen");
            mCriteriaVanToepassingOp_Dictionary.Add(3, "Alle naaldbomen");
            mCriteriaVanToepassingOp_Dictionary.Add(4, "Alle inheemse bomen");
            mCriteriaVanToepassingOp_Dictionary.Add(5, "Alle inheemse loofbomen");
            mCriteriaVanToepassingOp_Dictionary.Add(6, "Eén diameterklasse");

            // The BindingSource exposes the dictionary as KeyValuePair items, so Key serves as the
            // value and Value as the shown text.
            uxCriteriaVanToepassingOpComboBox.DataSource = new BindingSource(mCriteriaVanToepassingOp_Dictionary, null);
            uxCriteriaVanToepassingOpComboBox.ValueMember = "Key";
            uxCriteriaVanToepassingOpComboBox.DisplayMember = "Value";

            // Raised around the load so the unit lookup does not run for each intermediate
            // selection.
            mUitsluitingscriteriumVariabeleComboBoxLoading = true;

            // A copy gives this combo its own table, separate from the criteria combo's, so the
            // two selections stay independent.
            DataUtil.Instance.LoadComboBox(uxUitsluitingscriteriumVariabeleComboBox,
                DataUtil.Instance.CopyDataTable(vi_derived_variable_DataTable, "", ""), false, false, "", "");

            mUitsluitingscriteriumVariabeleComboBoxLoading = false;

            // After the flag is cleared, selecting the first item can update the unit label and
            // the time-step radios.
            if (uxUitsluitingscriteriumVariabeleComboBox.Items.Count > 0)
            {
                uxUitsluitingscriteriumVariabeleComboBox.SelectedIndex = 0;
            }

            // Default comparison is the first designer item, "<".
            uxUitsluitingscriteriumVergelijkingComboBox.SelectedIndex = 0;

            ToonUitsluitingscriteria();

            // The step list is built only when scenarios are selected, and it uses the model and
            // decision level of the first scenario in the list.
            if (Parameters.Scenarios.SelectionList != null && Parameters.Scenarios.SelectionList.Count > 0)
            {
                uxOptiesOp1TijdstapComboBox.Items.Clear();

                // Reads the model's mod_simulation_time_step_n column for that level; with
                // StartYear 2000 and a value of 10, StartJaar becomes 2010.
                int ModelStartJaar = DataUtil.Instance.GetColumnIntValue(DataSim4Tree.Instance.Model_DataTable_Full, "mod_id", Parameters.Scenarios.SelectionList[0].ModelId, "mod_simulation_time_step_n" + Parameters.Scenarios.SelectionList[0].Beslissingsniveau);
                int StartJaar = Parameters.StartYear + ModelStartJaar;

                // Called with StartJaar as the first year, the scenario's SimulatieduurTot and the
                // model value as the remaining numeric arguments.
                Util.ComboBoxFillWithSteps(uxOptiesOp1TijdstapComboBox, StartJaar, Parameters.Scenarios.SelectionList[0].SimulatieduurTot, ModelStartJaar, false, true);

                uxOptiesOp1TijdstapComboBox.SelectedIndex = 0;
            }

            // GROUP BY gives each species id once across all selected scenarios, ordered by id.
            strSql = "SELECT sdd_species_id" + Util.NL(1) +
                    "FROM scenario_derived_data" + Util.NL(1) +
                    "WHERE (sdd_scenario_id IN (" + Util.ListIntToString(Parameters.Scenarios.SelectionListScenarioIds, ",") + "))" + Util.NL(1) +
                    "GROUP BY sdd_species_id" + Util.NL(1) +
                    "ORDER BY sdd_species_id";

            DataTable Scenario_Derived_Data_DataTable = DataUtil.Instance.ExecuteSimpleQuery("scenario_derived_data", strSql);

            List<int> Species_ID_List = DataUtil.Instance.GetColumnAllIntValues(Scenario_Derived_Data_DataTable, "sdd_species_id", "", "");

            // Filters the model's available species to those ids and sorts them by name in the
            // application language.
            mAanwezige_Species_DataTable_Ref = DataUtil.Instance.CopyDataTable(DataSim4Tree.Instance.Species_Available_For_Model_DataTable_Ref,
                "spc_id IN (" + Util.ListIntToString(Species_ID_List, ",") + ")", "spc_name_" + Config.Instance.Application_Language);

            // Runs last because it sets the time-step combo text and radios, which must already be
            // filled.
            LoadParameters();
        }

        /// <summary>
        /// Maps the chosen key to mCriteriumFocus and, for the two keys that need a concrete value,
        /// loads the second combo.
        /// </summary>
        private void uxCriteriaVanToepassingOpComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            // Lets the wait cursor paint before the data load below.
            Application.DoEvents();

            int Selected_Value = Util.ComboBoxGetSelectedIntValue(uxCriteriaVanToepassingOpComboBox);

            // Only key 1 (species) and key 6 (diameter class) take an extra value.
            uxCriteriaVanToepassingOpValueComboBox.Visible =
                (Selected_Value == 1 || Selected_Value == 6);

            if (!uxCriteriaVanToepassingOpValueComboBox.Visible)
            {
                // Detaches any earlier species or diameter list when the value combo is hidden.
                uxCriteriaVanToepassingOpValueComboBox.DataSource = null;
            }

            if (Selected_Value == 0)    // Alle
            {
                mCriteriumFocus = DataSim4Tree.How_Criterium_Focus_enum.NotSelected;
            }
            else if (Selected_Value == 1)
            {
                mCriteriumFocus = DataSim4Tree.How_Criterium_Focus_enum.Eén_soort;

                DataUtil.Instance.LoadComboBox(uxCriteriaVanToepassingOpValueComboBox,
                    mAanwezige_Species_DataTable_Ref, false, false, "", "");
            }
            else if (Selected_Value == 2)
            {
                mCriteriumFocus = DataSim4Tree.How_Criterium_Focus_enum.Alle_loofbomen;
            }
            else if (Selected_Value == 3)
            {
                mCriteriumFocus = DataSim4Tree.How_Criterium_Focus_enum.Alle_naaldbomen;
            }
            else if (Selected_Value == 4)
            {
                mCriteriumFocus = DataSim4Tree.How_Criterium_Focus_enum.Alle_inheemse_bomen;
            }
            else if (Selected_Value == 5)
            {
                mCriteriumFocus = DataSim4Tree.How_Criterium_Focus_enum.Alle_inheemse_loofbomen;
            }
            else if (Selected_Value == 6)
            {
                mCriteriumFocus = DataSim4Tree.How_Criterium_Focus_enum.Eén_diameterklasse;

                // Diameter classes use dmc_id as value and the localized dmc_description as text.
                DataUtil.Instance.LoadComboBox(uxCriteriaVanToepassingOpValueComboBox,
                    DataSim4Tree.Instance.Diameter_class_DataTable_Full, false, false, "dmc_id", "dmc_description_" + Config.Instance.Application_Language);
            }

            // Preselects the first value so an added criterium gets a focus value id without the
            // user choosing one.
            if (uxCriteriaVanToepassingOpValueComboBox.Items.Count > 0)
            {
                uxCriteriaVanToepassingOpValueComboBox.SelectedIndex = 0;
            }

            Application.DoEvents();

            Cursor = Cursors.Default;
        }    

        /// <summary>
        /// Builds a HoeCriterium from the current controls and appends it to Parameters.HoeCriteria
        /// unless the weight limit or the duplicate check rejects it.
        /// </summary>
        private void uxCriteriaToevoegButton_Click(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            Application.DoEvents();

            HoeCriterium HoeCriterium = new HoeCriterium();

            HoeCriterium.VariabeleId = Util.ComboBoxGetSelectedIntValue(uxCriteriaVariabeleComboBox);
            HoeCriterium.VariabeleNaam = uxCriteriaVariabeleComboBox.Text;
            HoeCriterium.Gewicht = Convert.ToInt32(uxCriteriaGewichtNumericUpDown.Value);
            HoeCriterium.Maximaliseren = uxCriteriaMaxRadioButton.Checked;
            HoeCriterium.CriteriumFocus = mCriteriumFocus;

            // The focus value id is set only when the value combo is shown and has a selection;
            // otherwise it keeps the HoeCriterium default.
            if (uxCriteriaVanToepassingOpValueComboBox.Visible &&
                uxCriteriaVanToepassingOpValueComboBox.SelectedIndex > -1)
            {
                HoeCriterium.CriteriumFocusWaardeId = Util.ComboBoxGetSelectedIntValue(uxCriteriaVanToepassingOpValueComboBox);
            }

            // The list total may never pass 100: with 70 already used, a weight of 30 is accepted
            // and 50 is refused (120).
            if (Parameters.HoeCriteria.GewichtTotaal + HoeCriterium.Gewicht > 100)
            {
                // The cursor is reset before each message box because these branches return before
                // the reset at the end.
                Cursor = Cursors.Default;
                MessageBox.Show("Criterium kan niet worden toegevoegd." + Util.NL(2) + "Het totale gewicht van alle criteria zou dan boven de 100 zijn.", "Sim4Tree Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // Duplicates are decided by CriteriumBestaat on the new object.
            if (Parameters.HoeCriteria.CriteriumBestaat(HoeCriterium))
            {
                Cursor = Cursors.Default;
                MessageBox.Show("Criterium '" + HoeCriterium.VariabeleNaam + "' kan niet worden toegevoegd." + Util.NL(2) + "Het komt reeds voor in de lijst.", "Sim4Tree Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            Parameters.HoeCriteria.List.Add(HoeCriterium);

            ToonCriteria();

            Application.DoEvents();

            Cursor = Cursors.Default;
        }

        /// <summary>
        /// Redraws the criteria grid and the weight total, and adapts the time-step options to the
        /// current criteria.
        /// </summary>
        private void ToonCriteria()
        {
            Parameters.HoeCriteria.ShowCriteriaInDataGrid(uxCriteriaDataGridView);

            int totaalGewicht = Parameters.HoeCriteria.GewichtTotaal;

            uxCriteriaGewichtTotaalTextBox.Text = totaalGewicht.ToString();

            if (totaalGewicht == 100)
            {
                uxCriteriaGewichtTotaalTextBox.BackColor = Color.LimeGreen;
            }
            else
            {
                uxCriteriaGewichtTotaalTextBox.BackColor = Control.DefaultBackColor;
            }

            // The wizard can only go to the next step when the weights add up to exactly 100.
            uxVolgendeStapToolStripButton.Enabled = (totaalGewicht == 100);

            // With a cumulative criterion only a single time step is allowed, so that option is
            // forced and "over alle tijdstappen" is disabled with its explanation shown.
            if (Parameters.HoeCriteria.MetEenCumulVariabele)
            {
                uxOptiesOp1TijdstapRadioButton.Checked = true;
                
                uxOptiesOp1TijdstapComboBox.Enabled = true;
                uxOptiesOverAlleTijdstappenRadioButton.Enabled = false;

                uxOptiesTijdstappenUitleg1Label.Visible = true;
                uxOptiesTijdstappenUitleg2Label.Visible = true;
            }
            else
            {
                // This branch re-enables the option but does not re-check it; the radios keep
                // their state.
                uxOptiesOverAlleTijdstappenRadioButton.Enabled = true;

                uxOptiesTijdstappenUitleg1Label.Visible = false;
                uxOptiesTijdstappenUitleg2Label.Visible = false;
            }
        }

        /// <summary>
        /// Shared by the copy buttons of both grids; sender tells which grid to copy.
        /// </summary>
        private void uxCriteriaCopyGridToClipboardToolStripButton_Click(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            Application.DoEvents();

            DataGridView dataGridView;

            if (sender == uxCriteriaCopyGridToClipboardToolStripButton)
            {
                dataGridView = uxCriteriaDataGridView;
            }
            else
            {
                dataGridView = uxUitsluitingscriteriaDataGridView;
            }

            Util.DataGridViewCopyToClipboard(dataGridView);

            Application.DoEvents();

            Cursor = Cursors.Default;
        }

        /// <summary>
        /// Shared by the delete buttons of both grids; sender selects both the grid and the list to
        /// remove from.
        /// </summary>
        private void uxCriteriaVerwijderToolStripButton_Click(object sender, EventArgs e)
        {
            DataGridView dataGridView;

            if (sender == uxCriteriaVerwijderToolStripButton)
            {
                dataGridView = uxCriteriaDataGridView;
            }
            else
            {
                dataGridView = uxUitsluitingscriteriaDataGridView;
            }

            if (dataGridView.RowCount > 0)
            {
                int currentRow = Util.DataGridViewCurrentRow(dataGridView);

                if (currentRow != -1)
                {
                    // The grid's "index" column holds the item's position in the matching list, so
                    // removal does not depend on the row order.
                    int Index = Convert.ToInt32(dataGridView.Rows[currentRow].Cells["index"].Value);

                    // Rows with a negative index are left alone.
                    if (Index >= 0)
                    {
                        if (sender == uxCriteriaVerwijderToolStripButton)
                        {
                            Parameters.HoeCriteria.List.RemoveAt(Index);

                            ToonCriteria();
                        }
                        else
                        {
                            Parameters.HoeUitsluitingscriteria.List.RemoveAt(Index);

                            ToonUitsluitingscriteria();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Sets the unit label and the allowed time-step choices for the chosen exclusion variable.
        /// </summary>
        private void uxUitsluitingscriteriumVariabeleComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!mUitsluitingscriteriumVariabeleComboBoxLoading)
            {
                int Id = Util.ComboBoxGetSelectedIntValue(uxUitsluitingscriteriumVariabeleComboBox);

                string Unit;

                // The added net-value rows (ids above 99) have no derived-variable record, so
                // their unit is fixed as euro.
                if (Id > 99)
                {
                    Unit = "€";
                }
                else
                {
                    // Other ids read the trimmed measurement unit from the derived-variable view
                    // row with that dva_id.
                    Unit = DataUtil.Instance.GetColumnStringValue(DataSim4Tree.Instance.Derived_variable_view_DataTable, "dva_id = " + Id, "dva_measurement_unit", "").Trim();
                    string Da1Function = DataUtil.Instance.GetColumnStringValue(DataSim4Tree.Instance.Derived_variable_view_DataTable, "dva_id = " + Id, "dva_sql_aggregate_function", "").ToUpper().Trim();
                }

                bool IsCumulative;

                if (Id > 99)
                {
                    IsCumulative = uxUitsluitingscriteriumVariabeleComboBox.Text.ToLower().Contains("cumul");
                }
                else
                {
                    IsCumulative = DataUtil.Instance.GetColumnBoolValue(DataSim4Tree.Instance.Derived_variable_view_DataTable, "dva_id = " + Id, "dva_is_cumulative");
                }

                // A cumulative variable is only compared on the end result: that radio is checked
                // and "op één van de tijdstappen" is disabled.
                if (IsCumulative)
                {
                    Unit = Unit + " (cumulatief)";

                    uxUitsluitingscriteriumTijdstapOpEindresultaatRadioButton.Checked = true;

                    uxUitsluitingscriteriumTijdstapAlleRadioButton.Enabled = false;
                }
                else
                {
                    uxUitsluitingscriteriumTijdstapAlleRadioButton.Enabled = true;
                }

                uxUitsluitingscriteriumEenheidLabel.Text = Unit;
            }
        }

        /// <summary>
        /// Validates the entered value, builds a HoeUitsluitingscriterium and appends it to
        /// Parameters.HoeUitsluitingscriteria unless it already exists.
        /// </summary>
        private void uxUitsluitingscriteriumToevoegButton_Click(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            Application.DoEvents();

            String Waarde = uxUitsluitingscriteriumWaardeTextBox.Text.Trim();

            // Empty or non-numeric text goes to the error branch and nothing is added.
            if (Waarde != "" && Util.CheckIsDouble(Waarde))
            {
                HoeUitsluitingscriterium HoeUitsluitingscriterium = new HoeUitsluitingscriterium();

                HoeUitsluitingscriterium.VariabeleId = Util.ComboBoxGetSelectedIntValue(uxUitsluitingscriteriumVariabeleComboBox);

                HoeUitsluitingscriterium.VariabeleNaam = uxUitsluitingscriteriumVariabeleComboBox.Text;
                // Turns the shown operator "niet =" into "!=" before storing; the other operators
                // are stored as shown.
                HoeUitsluitingscriterium.Vergelijking = uxUitsluitingscriteriumVergelijkingComboBox.Text.Replace("niet ", "!").Trim();
                HoeUitsluitingscriterium.Waarde = Convert.ToDouble(uxUitsluitingscriteriumWaardeTextBox.Text);
                // The unit is taken from the label, including the "(cumulatief)" suffix when
                // present.
                HoeUitsluitingscriterium.Eenheid = uxUitsluitingscriteriumEenheidLabel.Text;

                if (uxUitsluitingscriteriumTijdstapOpEindresultaatRadioButton.Checked)
                {
                    HoeUitsluitingscriterium.WelkeTijdstap = HoeUitsluitingscriterium.WelkeTijdstap_enum.OpEindresultaat;
                }
                else
                {
                    HoeUitsluitingscriterium.WelkeTijdstap = HoeUitsluitingscriterium.WelkeTijdstap_enum.Alle;
                }

                // Duplicates are decided by UitsluitingscriteriumBestaat on the new object.
                if (Parameters.HoeUitsluitingscriteria.UitsluitingscriteriumBestaat(HoeUitsluitingscriterium))
                {
                    Cursor = Cursors.Default;
                    MessageBox.Show("Uitsluitingscriterium '" + HoeUitsluitingscriterium.ToString() + "' kan niet worden toegevoegd." + Util.NL(2) + "Het komt reeds voor in de lijst.", "Sim4Tree Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                Parameters.HoeUitsluitingscriteria.List.Add(HoeUitsluitingscriterium);

                ToonUitsluitingscriteria();

                Application.DoEvents();

                Cursor = Cursors.Default;
            }
            else
            {
                Cursor = Cursors.Default;
                MessageBox.Show("Error: de waarde '" + Waarde + "' is niet ingevuld of is geen getal.", "Sim4Tree Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void ToonUitsluitingscriteria()
        {
            Parameters.HoeUitsluitingscriteria.ShowUitsluitingscriteriaInDataGrid(uxUitsluitingscriteriaDataGridView);
        }

        /// <summary>
        /// Copies this step's CDB, iteration and time-step choices into Parameters.
        /// </summary>
        protected override void SaveParameters()
        {
            // If none of the three radios is checked, HoeCDB keeps its previous value.
            if (uxCDBNietToegepastRadioButton.Checked)
            {
                Parameters.HoeCDB = Parameters.CDB_enum.NietToegepast;
            }
            else if (uxCDBWettelijkToegepastRadioButton.Checked)
            {
                Parameters.HoeCDB = Parameters.CDB_enum.WettelijkToegepast;
            }
            else if (uxCDBGebiedsdekkendToegepastRadioButton.Checked)
            {
                Parameters.HoeCDB = Parameters.CDB_enum.GebiedsdekkendToegepast;
            }

            Parameters.MaxNumberOfIterations = Convert.ToInt32(uxMaxNumberOfIterationsNumericUpDown.Value);

            Parameters.HoeOptieOp1Tijdstap = uxOptiesOp1TijdstapRadioButton.Checked;
            
            if (Parameters.HoeOptieOp1Tijdstap)
            {
                // The combo text is read as the chosen year.
                Parameters.HoeOptieTijdstapJaartal = Convert.ToInt32(uxOptiesOp1TijdstapComboBox.Text);
            }
            else
            {
                // Int32.MinValue marks "no single year"; LoadParameters checks for it before
                // restoring the year.
                Parameters.HoeOptieTijdstapJaartal = Int32.MinValue;
            }
        }

        /// <summary>
        /// Restores window geometry and this step's options from Parameters; called at the end of
        /// ConfigureUI.
        /// </summary>
        protected override void LoadParameters()
        {
            this.Size = Parameters.FormSize;
            this.Location = Parameters.FormLocation;

            uxCDBNietToegepastRadioButton.Checked = (Parameters.HoeCDB == Parameters.CDB_enum.NietToegepast);
            uxCDBWettelijkToegepastRadioButton.Checked = (Parameters.HoeCDB == Parameters.CDB_enum.WettelijkToegepast);
            uxCDBGebiedsdekkendToegepastRadioButton.Checked = (Parameters.HoeCDB == Parameters.CDB_enum.GebiedsdekkendToegepast);

            uxMaxNumberOfIterationsNumericUpDown.Value = Parameters.MaxNumberOfIterations;

            uxOptiesOp1TijdstapRadioButton.Checked = Parameters.HoeOptieOp1Tijdstap;
            uxOptiesOverAlleTijdstappenRadioButton.Checked = !Parameters.HoeOptieOp1Tijdstap;

            // The year is restored only in single-step mode with a real year, so the sentinel
            // never reaches the combo.
            if (Parameters.HoeOptieOp1Tijdstap && Parameters.HoeOptieTijdstapJaartal != Int32.MinValue)
            {
                uxOptiesOp1TijdstapComboBox.Text = Parameters.HoeOptieTijdstapJaartal.ToString();
            }

            // Setting Checked in code does not raise Click, so the handler is called directly to
            // sync the year combo's enabled state.
            uxOptiesOp1TijdstapRadioButton_Click(null, null);
        }

        /// <summary>
        /// Handles Click for both time-step radios; the year combo is usable only in single-step
        /// mode.
        /// </summary>
        private void uxOptiesOp1TijdstapRadioButton_Click(object sender, EventArgs e)
        {
            uxOptiesOp1TijdstapComboBox.Enabled = uxOptiesOp1TijdstapRadioButton.Checked;
        }
    }
}
