/*
 * Runs the "how" optimisation the first time the wizard step is shown, then shows the outcome. The
 * Shown handler calls OptimalisatieUitvoeren, which works through three steps in a fixed order.
 * Stap0 sets the time step. Stap1 rebuilds scenario_derived_data_igp from scenario_derived_data
 * for the selected scenarios, leaving out excluded ones. Stap2 runs the IGP and fills the three
 * grids. The two exclusion lists are filled in Stap1 and read later by ToonRangschikking. The
 * toolbar buttons then copy the visible grid or open the results of the selected scenario.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Util_Library;

namespace Sim4Tree.Forms
{

    public partial class frmHow_RunOptimisation : frmWizard
    {
        /// <summary>
        /// Set on the first Shown event, so a later Shown event does not run the optimisation
        /// again.
        /// </summary>
        private bool mForm_already_shown = false;
        /// <summary>
        /// Scenario ids rejected by the exclusion criteria. Stap1 replaces this list each run, and
        /// ToonRangschikking uses it to decide whether the excluded-scenarios tab gets columns.
        /// </summary>
        private List<Int32> mUitsluitingscriteria_ScenarioIds_to_exclude_list = new List<Int32>();
        /// <summary>
        /// Scenario ids rejected by the CDB analysis. Like the list above, it is set in Stap1 and
        /// read when the grids are built.
        /// </summary>
        private List<Int32> mCDB_ScenarioIds_to_exclude_list = new List<Int32>();

        public frmHow_RunOptimisation()
        {
            InitializeComponent();
            this.ConfigureUI();
        }

        private void ConfigureUI() // frmHow_RunOptimisation
        {
            this.uxVolgendeStapToolStripButton.Enabled = false; // not more output after execution of optimisation
            this.uxStapTitelToolStripTextBox.Text = "Hoe-vraag stap 4: Resultaat";
        }

        /// <summary>
        /// The work runs synchronously on the UI thread, so the form stays blocked until all three
        /// steps end. The cursor is reset after the block whether or not the optimisation ran.
        /// </summary>
        private void frmHow_RunOptimisation_Shown(object sender, EventArgs e)
        {
            if (!mForm_already_shown) // to prevent form from showing twice
            {
                mForm_already_shown = true;

                this.Size = Classes.Parameters.FormSize;
                this.Location = Classes.Parameters.FormLocation;

                // DoEvents lets the wait cursor paint before the long run starts.
                this.Cursor = Cursors.WaitCursor;
                Application.DoEvents();

                this.OptimalisatieUitvoeren();
            }

            Application.DoEvents();
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Any exception from the three steps lands in the catch below, and the remaining steps are
        /// skipped. In that case the end-of-run log line is not written, and the message shows both
        /// the short text and the full exception.
        /// </summary>
        private void OptimalisatieUitvoeren()
        {
            try
            {
                LogFile.Instance.Write("--Start optimalisatie", true, true);
                this.Stap0();
                this.Stap1_Optimalisatie_Voorbereiden();
                this.Stap2_Optimalisatie_Uitvoeren();
                LogFile.Instance.Write("--Einde optimalisatie", true, true);

                Application.DoEvents();
                this.Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                MessageBox.Show("Error: probleem met het uitvoeren van de optimalisatie." + Util.NL(2) + "Boodschap: " + ex.Message + Util.NL(2) + "Error full message: " + ex.ToString(), "Sim4Tree Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Sets Parameters.HoeTimeStep. For example, a chosen year of 2050, a start year of 2010
        /// and a model step of 10 give (2050 - 2010) / 10 = 4. When the one-time-step option is
        /// off, Int32.MinValue is stored as a marker, and Stap1 then takes every time step greater
        /// than 0.
        /// </summary>
        private void Stap0()
        {
            if (Classes.Parameters.HoeOptieOp1Tijdstap)
            {
                Classes.Model model = new Classes.Model(Classes.Parameters.Scenarios.ModelId, Classes.Parameters.Beslissingsniveau);
                Classes.Parameters.HoeTimeStep = Convert.ToInt32(Math.Round((double)((Classes.Parameters.HoeOptieTijdstapJaartal - Classes.Parameters.StartYear) / model.Simulation_time_step), 0));
            }
            else
            {
                Classes.Parameters.HoeTimeStep = Int32.MinValue;
            }
        }

        #region "Methods Sim4Tree - optimalisatie uitvoeren"

        /// <summary>
        /// Fills scenario_derived_data_igp with one row per kept scenario. The INSERT sums the
        /// pixel count, and one UPDATE per criterion then fills that criterion's aggregated column.
        /// </summary>
        private void Stap1_Optimalisatie_Voorbereiden()
        {
            this.uxTaak1PlayPictureBox.Image = Properties.Resources.Play1Normal_24;
            this.uxTaak1ProgressBar.Maximum = 5;
            this.uxTaak1ProgressBar.Value = 0;
            Application.DoEvents();

            // The table is emptied first so that rows from an earlier run don't mix with this
            // run's scenarios.
            DataUtil.Instance.TruncateTable("scenario_derived_data_igp", true);
            this.uxTaak1ProgressBar.Value = 1;
            Application.DoEvents();

            // ----
            // Aggregeren
            String __sql = "INSERT INTO scenario_derived_data_igp" + Util.NL(1);
            __sql = __sql + "(sddi_scenario_id, sddi_pixel_count)" + Util.NL(1);
            __sql = __sql + " SELECT sdd_scenario_id, SUM(sdd_pixel_count) AS pixel_count" + Util.NL(1);
            __sql = __sql + " FROM scenario_derived_data" + Util.NL(1);
            // This filter is built once and reused in the INSERT and in every criterion UPDATE.
            // That way all of them aggregate over the same scenarios and time steps.
            String __filter_criteria = "(sdd_scenario_id IN (" + Util.ListIntToString(Classes.Parameters.Scenarios.SelectionListScenarioIds) + "))";
            // Compares against the Int32.MinValue marker set in Stap0.
            if (Classes.Parameters.HoeTimeStep != Int32.MinValue)
                __filter_criteria = __filter_criteria + " AND (sdd_time_step = " + Classes.Parameters.HoeTimeStep + ")";
            else
                __filter_criteria = __filter_criteria + " AND (sdd_time_step > 0)";

            // Let op: ook scenarios van filters eerst includeren, anders gaat de lijst niet goed omdat Uitgesloten een cached variabele is.
            Classes.Parameters.Scenarios.IncludeAllScenarios();
            // Each NOT IN clause is added only when its list has ids.
            mUitsluitingscriteria_ScenarioIds_to_exclude_list = Classes.Parameters.HoeUitsluitingscriteria.UitsluitingscriteriaExcludeScenarios();
            if (mUitsluitingscriteria_ScenarioIds_to_exclude_list.Count() > 0)
                __filter_criteria = __filter_criteria + " AND (sdd_scenario_id NOT IN (" + Util.ListIntToString(mUitsluitingscriteria_ScenarioIds_to_exclude_list) + "))";

            //---------------------------
            // CDB-analyse
            Classes.CDB cdb = new Classes.CDB();
            // The CDB exclusions are applied the same way as the exclusion criteria, as a second
            // NOT IN on the shared filter.
            mCDB_ScenarioIds_to_exclude_list = cdb.CDBExcludeScenarios();
            if (mCDB_ScenarioIds_to_exclude_list.Count() > 0)
                __filter_criteria = __filter_criteria + " AND (sdd_scenario_id NOT IN (" + Util.ListIntToString(mCDB_ScenarioIds_to_exclude_list) + "))";
            //---------------------------

            __sql = __sql + "  WHERE " + __filter_criteria + Util.NL(1);
            // Grouping by scenario id collapses all time steps and rows of a scenario into one
            // row.
            String __group_by_and_order_by = "sdd_scenario_id";
            __sql = __sql + "  GROUP BY " + __group_by_and_order_by + Util.NL(1);
            __sql = __sql + "  ORDER BY " + __group_by_and_order_by;
            // The affected row count is the number of scenarios inserted. When it is 0, no UPDATE
            // runs and the table stays empty.
            Int32 __rows_affected = DataUtil.Instance.ExecuteSimpleInsert(__sql);

            Application.DoEvents();

            if (__rows_affected > 0)
            {
                String __sql_update = "";
                // For each criterion, an UPDATE writes a per-scenario aggregate from a subquery
                // into its own column. For example, VariabeleId 7 sets sddi_derived_7 from
                // sq.derived_7.
                foreach (Classes.HoeCriterium selected_criterium in Classes.Parameters.HoeCriteria.List)
                {
                    __sql_update = "UPDATE scenario_derived_data_igp" + Util.NL(1) + "SET sddi_derived_" + selected_criterium.VariabeleId.ToString() + " = sq.derived_" + selected_criterium.VariabeleId.ToString() + Util.NL(1) + "FROM (" + Util.NL(1) + " SELECT sdd_scenario_id, ";
                    String __sql_aggregate_function;
                    // Ids above 99 are always summed. For other ids, the aggregate function is
                    // looked up in the derived variable view and compared after upper-casing and
                    // trimming.
                    if (selected_criterium.VariabeleId > 99)
                        __sql_aggregate_function = "SUM";
                    else
                        __sql_aggregate_function = DataUtil.Instance.GetColumnStringValue(Classes.DataSim4Tree.Instance.Derived_variable_view_DataTable, "dva_id", selected_criterium.VariabeleId, "dva_sql_aggregate_function").ToUpper().Trim();
                    if (__sql_aggregate_function == "SUM") // momenteel volatility index en factor change
                        __sql_update = __sql_update + "SUM(sdd_derived_" + selected_criterium.VariabeleId.ToString() + ") ";
                    // AVG is weighted by pixel count. For example, rows (100 pixels, value 2) and
                    // (300 pixels, value 4) give (200 + 1200) / 400 = 3.5.
                    if (__sql_aggregate_function == "AVG")
                        __sql_update = __sql_update + "SUM(sdd_pixel_count*sdd_derived_" + selected_criterium.VariabeleId.ToString() + ")/SUM(sdd_pixel_count) ";
                    __sql_update = __sql_update + "AS derived_" + selected_criterium.VariabeleId.ToString();
                    __sql_update = __sql_update + Util.NL(1) + " FROM scenario_derived_data" + Util.NL(1);

                    String __expression = "";
                    // When a focus is selected, its condition is added as an extra AND. Only the
                    // matching rows then feed this criterion's aggregate, while sddi_pixel_count
                    // keeps the unrestricted total.
                    if (selected_criterium.CriteriumFocus != Classes.DataSim4Tree.How_Criterium_Focus_enum.NotSelected)
                        __expression = selected_criterium.CriteriumFocusWaardeCondition;
                    __sql_update = __sql_update + " WHERE " + __filter_criteria + Util.NL(1);

                    if (__expression != "") // Criteria focus
                        __sql_update = __sql_update + " AND (" + __expression + ")" + Util.NL(1);

                    __sql_update = __sql_update + " GROUP BY " + __group_by_and_order_by + Util.NL(1);
                    __sql_update = __sql_update + " ORDER BY " + __group_by_and_order_by + Util.NL(1);
                    __sql_update = __sql_update + ") AS sq" + Util.NL(1);
                    // Joins the subquery back to the table by scenario id. Scenarios with no
                    // matching rows in the subquery are not updated.
                    __sql_update = __sql_update + "WHERE sddi_scenario_id = sq.sdd_scenario_id";

                    DataUtil.Instance.ExecuteSimpleUpdate(__sql_update);

                    Application.DoEvents();
                }
            }

            this.uxTaak1ProgressBar.Value = this.uxTaak1ProgressBar.Maximum;
            this.uxTaak1PlayPictureBox.Image = Properties.Resources.tick_ok_green_24;
            Application.DoEvents();
        }

        /// <summary>
        /// The IGP receives the progress bar and label so it can report its own progress. The grids
        /// are filled only after Run returns.
        /// </summary>
        private void Stap2_Optimalisatie_Uitvoeren()
        {
            // ----
            // Run IGP
            this.uxTaak2PlayPictureBox.Image = Properties.Resources.Play1Normal_24;
            Application.DoEvents();

            Classes.IGP igp = new Classes.IGP();
            igp.MaxNumberOfIterations = Classes.Parameters.MaxNumberOfIterations;
            igp.Run(uxTaak2ProgressBar, uxTaak2BezigMetLabel);

            this.ToonRangschikking();
            this.ToonIGPConditions(igp);

            // Called directly because filling the grids raises no tab change. This sets the
            // enabled state of the results button for the tab currently shown.
            this.uxScenariosRankingTabControl_SelectedIndexChanged(null, null);

            this.uxTaak2PlayPictureBox.Image = Properties.Resources.tick_ok_green_24;
            Application.DoEvents();
        }

        #endregion

        #region Displaying results

        /// <summary>
        /// Rebuilds both scenario grids from scratch from Parameters.Scenarios.SelectionList. Each
        /// scenario goes to the excluded grid when its Uitgesloten flag is set, and to the ranking
        /// grid otherwise.
        /// </summary>
        public void ToonRangschikking()
        {
            this.uxScenarioDataGridView.Rows.Clear();
            this.uxScenarioDataGridView.Columns.Clear();
            this.uxExcludedScenarioDataGridView.Rows.Clear();
            this.uxExcludedScenarioDataGridView.Columns.Clear();

            this.uxScenarioDataGridView.Columns.Add("scenarioId", "scenarioId");
            this.uxScenarioDataGridView.Columns.Add("Bewaartijdstip", "Bewaartijdstip");
            this.uxScenarioDataGridView.Columns.Add("Scenarionaam", "Scenarionaam");
            this.uxScenarioDataGridView.Columns.Add("Beschrijving", "Beschrijving");
            this.uxScenarioDataGridView.Columns.Add("Ranking", "Rangschikking (1 - " + Classes.Parameters.MaxNumberOfIterations + ") (kleinste = beste)");
            DataGridViewImageColumn __ranking_stars = new DataGridViewImageColumn();
            __ranking_stars.Name = "RankingStars";
            __ranking_stars.HeaderText = "";
            this.uxScenarioDataGridView.Columns.Add(__ranking_stars);

            // The excluded grid gets its columns only when at least one exclusion list has ids.
            // Otherwise its tab is disabled.
            if (mUitsluitingscriteria_ScenarioIds_to_exclude_list.Count() > 0 || mCDB_ScenarioIds_to_exclude_list.Count() > 0)
            {
                this.uxUitgeslotenScenariosTabPage.Enabled = true;
                this.uxExcludedScenarioDataGridView.Columns.Add("scenarioId", "scenarioId");
                this.uxExcludedScenarioDataGridView.Columns.Add("Bewaartijdstip", "Bewaartijdstip");
                this.uxExcludedScenarioDataGridView.Columns.Add("Scenarionaam", "Scenarionaam");
                this.uxExcludedScenarioDataGridView.Columns.Add("Beschrijving", "Beschrijving");
                this.uxExcludedScenarioDataGridView.Columns.Add("Oorzaak", "Uitgesloten wegens");
            }
            else
            {
                this.uxUitgeslotenScenariosTabPage.Enabled = false;
            }
            
            // These lookups by name depend on the column names added above.
            this.uxScenarioDataGridView.Columns["scenarioId"].Visible = false;
            this.uxScenarioDataGridView.Columns["Bewaartijdstip"].Width = 120;
            this.uxScenarioDataGridView.Columns["Scenarionaam"].Width = 160;
            this.uxScenarioDataGridView.Columns["Beschrijving"].Width = 230;
            this.uxScenarioDataGridView.Columns["Ranking"].Width = 140;
            this.uxScenarioDataGridView.Columns["RankingStars"].Width = 115;
            this.uxScenarioDataGridView.Columns["Scenarionaam"].DefaultCellStyle.WrapMode = DataGridViewTriState.True;
            this.uxScenarioDataGridView.Columns["Beschrijving"].DefaultCellStyle.WrapMode = DataGridViewTriState.True;
            this.uxScenarioDataGridView.Columns["Ranking"].DefaultCellStyle.WrapMode = DataGridViewTriState.True;
            // Format "d" shows the save moment as a short date.
            this.uxScenarioDataGridView.Columns["Bewaartijdstip"].DefaultCellStyle.Format = "d";
            this.uxScenarioDataGridView.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCellsExceptHeaders;

            if (mUitsluitingscriteria_ScenarioIds_to_exclude_list.Count() > 0 || mCDB_ScenarioIds_to_exclude_list.Count() > 0)
            {
                this.uxExcludedScenarioDataGridView.Columns["scenarioId"].Visible = false;
                this.uxExcludedScenarioDataGridView.Columns["Bewaartijdstip"].Width = 120;
                this.uxExcludedScenarioDataGridView.Columns["Scenarionaam"].Width = 160;
                this.uxExcludedScenarioDataGridView.Columns["Beschrijving"].Width = 230;
                this.uxExcludedScenarioDataGridView.Columns["Oorzaak"].Width = 265;
                this.uxExcludedScenarioDataGridView.Columns["Scenarionaam"].DefaultCellStyle.WrapMode = DataGridViewTriState.True;
                this.uxExcludedScenarioDataGridView.Columns["Beschrijving"].DefaultCellStyle.WrapMode = DataGridViewTriState.True;
                this.uxExcludedScenarioDataGridView.Columns["Oorzaak"].DefaultCellStyle.WrapMode = DataGridViewTriState.True;
                this.uxExcludedScenarioDataGridView.Columns["Bewaartijdstip"].DefaultCellStyle.Format = "d";
                this.uxExcludedScenarioDataGridView.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCellsExceptHeaders;
            } 

            for (int __p = 0; __p < Classes.Parameters.Scenarios.SelectionList.Count; __p++)
            {
                if (Classes.Parameters.Scenarios.SelectionList[__p].Uitgesloten)
                {
                    this.uxExcludedScenarioDataGridView.Rows.Add(new object[] { 
                        Classes.Parameters.Scenarios.SelectionList[__p].Id,
                        Classes.Parameters.Scenarios.SelectionList[__p].BewaarTijdstip,
                        Classes.Parameters.Scenarios.SelectionList[__p].Naam, 
                        Classes.Parameters.Scenarios.SelectionList[__p].Beschrijving,
                        Classes.Parameters.Scenarios.SelectionList[__p].UitgeslotenOorzaak 
                    });
                }
                else
                {

                    // The ranking text and image are fetched by position __p in SelectionList,
                    // together with the iteration count.
                    this.uxScenarioDataGridView.Rows.Add(new object[] { 
                        Classes.Parameters.Scenarios.SelectionList[__p].Id,
                        Classes.Parameters.Scenarios.SelectionList[__p].BewaarTijdstip,
                        Classes.Parameters.Scenarios.SelectionList[__p].Naam, 
                        Classes.Parameters.Scenarios.SelectionList[__p].Beschrijving,
                        Classes.Parameters.Scenarios.RankingDescription(__p, Classes.Parameters.MaxNumberOfIterations), 
                        Classes.Parameters.Scenarios.RankingImage(__p, Classes.Parameters.MaxNumberOfIterations)
                    });

                }
            }

            
            // Sorting ascending on the Ranking column puts the smallest, and so best, rank first.
            // Row 0 is then made current, so the results button acts on the top scenario by
            // default.
            this.uxScenarioDataGridView.Sort(this.uxScenarioDataGridView.Columns["Ranking"], System.ComponentModel.ListSortDirection.Ascending);
            Util.DataGridViewSetCurrentRow(this.uxScenarioDataGridView, 0);
        }

        /// <summary>
        /// Shows one row per IGP iteration with its number and condition text. A null IterationList
        /// leaves only the column headers.
        /// </summary>
        public void ToonIGPConditions(Classes.IGP igp)
        {
            this.uxIGPConditionsDataGridView.Rows.Clear();
            this.uxIGPConditionsDataGridView.Columns.Clear();

            this.uxIGPConditionsDataGridView.Columns.Add("Iteratiestap", "Iteratiestap");
            this.uxIGPConditionsDataGridView.Columns.Add("Conditie", "Conditie");

            this.uxIGPConditionsDataGridView.Columns["Iteratiestap"].Width = 95;
            this.uxIGPConditionsDataGridView.Columns["Conditie"].Width = 670;
            this.uxIGPConditionsDataGridView.Columns["Conditie"].DefaultCellStyle.WrapMode = DataGridViewTriState.True;

            if (igp.IterationList != null)
            {
                foreach (Classes.IGPIteration iteration in igp.IterationList) {
                    this.uxIGPConditionsDataGridView.Rows.Add(new object[] { 
                        iteration.Nr,
                        iteration.ConditionToShow
                    });
                }
            }

            this.uxIGPConditionsDataGridView.Sort(this.uxIGPConditionsDataGridView.Columns["Iteratiestap"], System.ComponentModel.ListSortDirection.Ascending);
        }

        #endregion

        #region "Actions taken on events of the form"

        /// <summary>
        /// Copies the grid of the selected tab. Any tab other than the first two falls through to
        /// the IGP conditions grid.
        /// </summary>
        private void uxCopyGridToClipboardToolStripButton_Click(object sender, EventArgs e) 
        {
            DataGridView data_grid_view;

            this.Cursor = Cursors.WaitCursor;
            Application.DoEvents();
 
            if (this.uxScenariosRankingTabControl.SelectedTab == this.uxScenariosRankingTabPage)
                data_grid_view = this.uxScenarioDataGridView;
            else if (this.uxScenariosRankingTabControl.SelectedTab == this.uxUitgeslotenScenariosTabPage)
                data_grid_view = this.uxExcludedScenarioDataGridView;
            else
                data_grid_view = this.uxIGPConditionsDataGridView;
            Util.DataGridViewCopyToClipboard(data_grid_view);
            
            Application.DoEvents();
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Loads the selected scenario into the parameters and moves its saved output data to
        /// active. It then closes any open results table and shows a new one modally. This is done
        /// only after loading, so the new form is created after the parameters and data are set.
        /// </summary>
        private void uxToonResultatenToolStripButton_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            Application.DoEvents();

            DataGridView data_grid_view;
            // The third tab needs no branch here, because the button is disabled on it.
            if (this.uxScenariosRankingTabControl.SelectedTab == this.uxScenariosRankingTabPage)
                data_grid_view = this.uxScenarioDataGridView;
            else
                data_grid_view = this.uxExcludedScenarioDataGridView;

            Int32 __row_index = Util.DataGridViewCurrentRow(data_grid_view);
            // The hidden scenarioId column holds the id used to load the scenario.
            Int32 __scenario_id = Convert.ToInt32(data_grid_view.Rows[__row_index].Cells["scenarioId"].Value);

            Classes.Scenario __scenario = Classes.DataSim4Tree.Instance.Scenario_Load(__scenario_id);
            __scenario.ScenarioToParameters();
            Classes.DataSim4Tree.Instance.Scenario_Move_Output_Derived_Data_Save_To_Active(__scenario);

            Util.ApplicationCloseFormIfExists("frmResultsTable");
            Application.DoEvents();
            frmResultsTable __frm_resultaten_per_jaar_table = new frmResultsTable();
            __frm_resultaten_per_jaar_table.ShowDialog();
            Application.DoEvents();
            this.Cursor = Cursors.Default;
        }

        #endregion

        /// <summary>
        /// The results button is enabled only on the first or second tab, and only when that tab's
        /// grid has rows. It is always disabled on the IGP conditions tab.
        /// </summary>
        private void uxScenariosRankingTabControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.uxToonResultatenToolStripButton.Enabled =  
                (this.uxScenariosRankingTabControl.SelectedIndex == 0 && this.uxScenarioDataGridView.RowCount > 0) ||
                (this.uxScenariosRankingTabControl.SelectedIndex == 1 && this.uxExcludedScenarioDataGridView.RowCount > 0);
        }
    }
}
