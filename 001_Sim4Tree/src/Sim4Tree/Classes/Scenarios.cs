/*
 * Holds the scenario list of one decision-making level. It loads the scenario view table from
 * DataSim4Tree into a BindingSource, shows that table in a DataGridView with a fixed set of
 * visible columns and an optional editable Selectie checkbox column, and turns the ticked rows
 * into SelectionList. Callers load first, then show with the selection column, then save the
 * selection; SaveScenariosFromDataGrid and the select-all helpers act on the grid stored by the
 * last showing. The selection can be checked for compatibility and can have scenarios excluded
 * with a reason. It can also receive a ranking kept in a list parallel to SelectionList, which
 * RankingDescription and RankingImage turn into text and a star image.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using Util_Library;

namespace Sim4Tree.Classes
{
    /// <summary>
    /// Keeps the loaded table, the grid it was last shown in, the selection and its ranking as
    /// instance state, so the result of each method depends on which of the others ran before it.
    /// </summary>
    public class Scenarios
    {
        #region Declaration variables

        /// <summary>
        /// Set only after a successful load and cleared when loading throws;
        /// ShowScenariosInDataGrid does nothing while it is false.
        /// </summary>
        private bool loadedFromDatabase = false;

        /// <summary>
        /// Last result of Scenario_View; the binding source shows it, and the Selectie column is
        /// added to this table rather than to the grid alone.
        /// </summary>
        private DataTable scenarioViewDataTable = null;

        private BindingSource scenarioBindingSource = new BindingSource();
        /// <summary>
        /// Grid from the last ShowScenariosInDataGrid call; while it is null the save and
        /// select-all methods return without doing anything.
        /// </summary>
        private DataGridView scenarioDataGridView = null;
        
        /// <summary>
        /// Next display position that SetColumn hands to a visible column, so visible columns
        /// appear in the order they are set; reset to 0 at each showing.
        /// </summary>
        private int displayIndex = 0;

        /// <summary>
        /// Selected scenarios in grid row order; ranking holds one entry per scenario at the same
        /// index, with int.MinValue meaning no rank yet.
        /// </summary>
        private List<Scenario> selectieLijst = new List<Scenario>();
        private List<int> ranking = new List<int>();

        /// <summary>
        /// int.MinValue until the first load; outside test mode the Decision_making_level property
        /// returns it.
        /// </summary>
        private int decisionMakingLevel = int.MinValue;

        #endregion Declaration variables

        #region Private functions

        /// <summary>
        /// Hidden columns only get their visibility and read-only flag set; header, width, display
        /// position, alignment and wrapping apply to visible ones only. The column is looked up by
        /// name, so it must exist in the grid. A blank headerText keeps the generated header, and
        /// int.MinValue as width keeps the current width.
        /// </summary>
        private void SetColumn(string fieldname, bool visible, bool readOnly = true, string headerText = "", int width = int.MinValue, DataGridViewContentAlignment alignment = DataGridViewContentAlignment.MiddleLeft)
        {
            scenarioDataGridView.Columns[fieldname].Visible = visible;
            scenarioDataGridView.Columns[fieldname].ReadOnly = readOnly;

            if (visible && headerText != "")
            {
                scenarioDataGridView.Columns[fieldname].HeaderText = headerText.Trim();
            }

            if (visible && width != int.MinValue)
            {
                scenarioDataGridView.Columns[fieldname].Width = width;
            }

            if (visible)
            {
                scenarioDataGridView.Columns[fieldname].DisplayIndex = displayIndex;
                // Example: after the reset in ShowScenariosInDataGrid, Selectie gets position 0,
                // the save timestamp 1, the scenario name 2, and so on.
                displayIndex++;

                scenarioDataGridView.Columns[fieldname].DefaultCellStyle.Alignment = alignment;
                scenarioDataGridView.Columns[fieldname].DefaultCellStyle.WrapMode = DataGridViewTriState.True;
            }
        }

        /// <summary>
        /// Returns the position of the first selected scenario with this id, or -99 when there is
        /// none or the list is null; ExcludeScenario and SetRanking test for that -99.
        /// </summary>
        private int GetIndexOfScenarioId(int scenarioId)
        {
            if (SelectionList == null) return -99;

            for (int i = 0; i < SelectionList.Count; i++)
            {
                if (SelectionList[i].Id == scenarioId) return i;
            }

            return -99;
        }

        #endregion Private functions

        #region Properties

        /// <summary>
        /// Selection: 
        /// scenario's
        /// </summary>
        public List<Scenario> SelectionList
        {
            get { return selectieLijst; }
            set { selectieLijst = value; }
        }

        /// <summary>
        /// Selection: 
        /// scenario_id's
        /// </summary>
        public List<int> SelectionListScenarioIds
        {
            get 
            {
                // Builds a new list on each read, in selection order, so changing the returned
                // list does not change the selection.
                List<int> selectionIds = new List<int>(SelectionList.Count);
                foreach (Scenario s in SelectionList)
                {
                    selectionIds.Add(s.Id);
                }
                return selectionIds;
            }
        }

        /// <summary>
        /// Selection: 
        /// ranking
        /// </summary>
        public List<int> Ranking
        {
            get { return ranking; }
            set { ranking = value; }
        }

        /// <summary>
        /// Selection: 
        /// ranking description
        /// </summary>
        public string RankingDescription(int index, int maxNumberOfIterations)
        {
            // Rank 0 reads as optimal and an unset rank (int.MinValue) as suboptimal with the
            // iteration maximum. Any other rank reads as suboptimal with at least two digits, e.g.
            // rank 3 gives "suboptimal 03" and rank 12 "suboptimal 12". Dutch words are used when
            // the language is nl, English otherwise.
            if (Config.Instance.Application_Language == "nl")
            {
                if (Ranking[index] == 0)
                {
                    return "optimaal";
                }
                else if (Ranking[index] == int.MinValue)
                {
                    return "suboptimaal " + maxNumberOfIterations.ToString("D2");
                }
                else
                {
                    return "suboptimaal " + Ranking[index].ToString("D2");
                }
            }
            else
            {
                if (Ranking[index] == 0)
                {
                    return "optimal";
                }
                else if (Ranking[index] == int.MinValue)
                {
                    return "suboptimal " + maxNumberOfIterations.ToString("D2");
                }
                else
                {
                    return "suboptimal " + Ranking[index].ToString("D2");
                }
            }
        }

        /// <summary>
        /// Selection: 
        /// ranking image
        /// </summary>
        public Bitmap RankingImage(int index, int maxNumberOfIterations)
        {
            double ratio = Convert.ToDouble(Ranking[index]) / maxNumberOfIterations;
            
            if (ratio == 0)
            {
                return Properties.Resources.rating_stars5;
            }
            else if (ratio > 0 && ratio <= 0.2)
            {
                return Properties.Resources.rating_stars4;
            }
            else if (ratio > 0.2 && ratio <= 0.4)
            {
                return Properties.Resources.rating_stars3;
            }
            else if (ratio > 0.4 && ratio <= 0.6)
            {
                return Properties.Resources.rating_stars2;
            }
            else if (ratio > 0.6 && ratio <= 0.8)
            {
                return Properties.Resources.rating_stars1;
            }
            else
            {
                // Reached for a ratio above 0.8 and also for a negative ratio, which an unset rank
                // of int.MinValue produces, so both show zero stars.
                return Properties.Resources.rating_stars0;
            }
        }

        /// <summary>
        /// Scenarios: 
        /// decision making level
        /// </summary>
        public int Decision_making_level
        {
            get
            {
                // In test mode the level comes from Parameters, whatever level was last loaded.
                if (Parameters.TestMode) return Parameters.Beslissingsniveau;

                return decisionMakingLevel;
            }
        }

        /// <summary>
        /// Scenarios:
        /// model
        /// </summary>
        public int ModelId
        {
            get
            {
                if (Parameters.TestMode) return Parameters.Model.Id;

                // int.MinValue signals an empty selection; otherwise the model of the first
                // selected scenario stands for the whole selection, and
                // CheckCompatibilityScenarioList requires all of them to share one model.
                if (SelectionList == null || SelectionList.Count == 0) return int.MinValue;

                return SelectionList[0].ModelId;
            }
        }

        #endregion Properties

        #region Public functions

        public void RefreshScenariosFromDatabase()
        {
            // Forces a reload at the current level, with bestaand_scenario set to true.
            LoadScenariosFromDatabase(Decision_making_level, true, true);
        }

        /// <summary>
        /// Scenarios:
        /// load from database
        /// </summary>
        public void LoadScenariosFromDatabase(int decision_making_level, bool bestaand_scenario = false)
        {
            // Reloads only when the private overload finds the cached table out of date.
            LoadScenariosFromDatabase(decision_making_level, false, bestaand_scenario);
        }

        /// <summary>
        /// Scenarios:
        /// load from database
        /// </summary>
        private void LoadScenariosFromDatabase(int decision_making_level, bool refresh, bool bestaand_scenario = false)
        {
            // A reload happens in any of these cases: nothing is loaded yet, the requested level
            // differs from the current one, refresh is set, or a fresh Scenario_View query (with
            // false) returns a different row count than the cached table. Because || stops at the
            // first true test, that extra query runs only when every earlier test is false.
            if (!this.loadedFromDatabase || scenarioViewDataTable == null || decision_making_level != Decision_making_level ||
                (!(DataSim4Tree.Instance.Scenario_View(Decision_making_level, false).Rows.Count == scenarioViewDataTable.Rows.Count)) || refresh)
            {
                try
                {
                    // Stored before querying so that the Decision_making_level getter on the next
                    // line returns the new level (outside test mode).
                    decisionMakingLevel = decision_making_level;
                    scenarioViewDataTable = DataSim4Tree.Instance.Scenario_View(Decision_making_level, bestaand_scenario);

                    // Replacing the DataSource makes any grid bound to this binding source show
                    // the new table.
                    this.scenarioBindingSource.DataSource = scenarioViewDataTable;

                    this.loadedFromDatabase = true;
                }
                catch (Exception ex)
                {
                    // On failure the message is shown and the loaded flag is cleared, but
                    // decisionMakingLevel keeps the new level and the binding source keeps its
                    // previous table.
                    MessageBox.Show("Error: probleem met het lezen van de scenario's uit de database." + Util.NL(2) + "Boodschap: " + ex.Message, "Sim4Tree Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    this.loadedFromDatabase = false;
                }
            }
        }

        /// <summary>
        /// Scenarios:
        /// show in data grid view
        /// </summary>
        public void ShowScenariosInDataGrid(DataGridView scenarioDataGridView, bool addSelectionColumn = false)
        {
            if (this.loadedFromDatabase)
            {
                displayIndex = 0;

                // Contains prevents adding the column twice when the same table is shown again;
                // because the column lives in the data table, ticks survive a new showing of the
                // same table.
                if (addSelectionColumn && !scenarioViewDataTable.Columns.Contains("Selectie"))
                    scenarioViewDataTable.Columns.Add("Selectie", typeof(bool));

                // Kept so that SaveScenariosFromDataGrid and the select-all methods act on this
                // grid.
                this.scenarioDataGridView = scenarioDataGridView;
                // Mono keeps no column a grid generated while AutoGenerateColumns is off (as below):
                // the columns are generated anew on each showing.
                this.scenarioDataGridView.AutoGenerateColumns = true;
                DataUtil.Instance.LoadDataGridView(this.scenarioDataGridView, scenarioBindingSource);

                // Technical columns are hidden first; SetColumn gives hidden columns no display
                // position, so the visible columns below number from 0.
                SetColumn("sce_id", false, true, "");
                SetColumn("sce_decision_making_level", false, true, "");
                SetColumn("sce_question_type", false, true, "");
                SetColumn("sce_n2_forest_id", false, true, "");
                SetColumn("sce_region_xml", false, true, "");
                SetColumn("sce_statute_xml", false, true, "");
                SetColumn("sce_model_id", false, true, "");
                SetColumn("sce_use_only_flemish_submodels", false, true, "");
                SetColumn("sce_climate_change_scenario_id", false, true, "");
                SetColumn("sce_max_felled_hectares_per_year", false, true, "");
                SetColumn("sce_management_rules_present_xml", false, true, "");
                SetColumn("sce_management_rules_future_xml", false, true, "");
                SetColumn("sce_cost_benefit_interest_rate", false, true, "");
                SetColumn("sce_cost_benefit_amounts_overview", false, true, "");
                // The model name and the climate scenario description each come in an nl and an en
                // column. The other language's column is hidden here, and the matching one is
                // shown further down through the language suffix.
                if (Config.Instance.Application_Language == "nl")
                {
                    SetColumn("mod_name_en", false, true, "");
                }
                else
                {
                    SetColumn("mod_name_nl", false, true, "");
                }
                if (Config.Instance.Application_Language == "nl")
                {
                    SetColumn("ccs_description_en", false, true, "");
                }
                else
                {
                    SetColumn("ccs_description_nl", false, true, "");
                }
                // The forest name is shown only at decision-making level 2 and is hidden at every
                // other level.
                if (Decision_making_level != 2)
                {
                    SetColumn("for_name", false, true, "");
                }
                SetColumn("sce_cdb_applied_legally", false, true, "");
                SetColumn("sce_cdb_not_applied_legally_reason", false, true, "");
                SetColumn("sce_cdb_full_area_applied", false, true, "");
                SetColumn("sce_cdb_not_full_area_applied_reason", false, true, "");

                // Start year, yield table and land-use columns are hidden here and made visible
                // again below; the later call wins and places them after the other visible
                // columns.
                SetColumn("sce_start_year", false, true, "");

                SetColumn("sce_yieldtable_region_year", false, true, "");

                SetColumn("sce_scenario_landuse_id", false, true, "");
                SetColumn("sce_scenario_landuse_name", false, true, "");

                scenarioDataGridView.AutoGenerateColumns = false;
                // The grid is editable only when the Selectie column is present, and SetColumn
                // keeps every other column read-only.
                scenarioDataGridView.ReadOnly = !addSelectionColumn;

                if (addSelectionColumn) SetColumn("Selectie", true, false, "Selectie", 68, DataGridViewContentAlignment.MiddleCenter);
                SetColumn("sce_saved_timestamp", true, true, "Bewaartijdstip", 125);
                SetColumn("sce_name", true, true, "Scenarionaam", 145);
                SetColumn("sce_description", true, true, "Beschrijving", 200);
                if (Decision_making_level == 2)
                {
                    SetColumn("for_name", true, true, "Naam bos", 120);
                }
                SetColumn("sce_region_description", true, true, "Regio", 210);
                SetColumn("sce_statute_description", true, true, "Statuut selectie", 140);
                SetColumn("sce_simulation_duration", true, true, "Simulatieduur", 105, DataGridViewContentAlignment.MiddleRight);
                // Appending the language code selects mod_name_nl or mod_name_en; the climate
                // scenario description is chosen the same way.
                SetColumn("mod_name_" + Config.Instance.Application_Language, true, true, "Model", 135);
                SetColumn("ccs_description_" + Config.Instance.Application_Language, true, true, "Klimaatscenario", 125);
                SetColumn("sce_cost_benefit_calculate", true, true, "Kosten-Baten berekend", 100);

                SetColumn("sce_start_year", true, true, "Startjaar", 70);

                SetColumn("sce_yieldtable_region_year", true, true, "Opbrengsttabel regio & jaar", 120);

                SetColumn("sce_scenario_landuse_id", true, true, "Scenario landgebruik ID", 100);
                SetColumn("sce_scenario_landuse_name", true, true, "Scenario landgebruik naam", 170);
            }
        }

        /// <summary>
        /// Scenarios:
        /// save from data grid
        /// </summary>
        public void SaveScenariosFromDataGrid()
        {
            // Requires a prior showing, and the loop reads the Selectie cell, so that showing must
            // have added the selection column.
            if (scenarioViewDataTable == null || scenarioDataGridView == null) return;

            // EndEdit commits a checkbox the user is still editing; otherwise its last click would
            // not be read below.
            scenarioDataGridView.EndEdit();
            scenarioViewDataTable.AcceptChanges();

            // The selection is rebuilt from scratch in grid row order. Ranking is not resized
            // here, so RankingInitialize must run before ranks are set.
            this.SelectionList.Clear();

            int rowCount = scenarioDataGridView.RowCount;

            for (int index = 0; index < rowCount; index++)
            {
                // A null or DBNull cell, from a row that was never ticked, counts as not selected.
                if (scenarioDataGridView.Rows[index].Cells["Selectie"].Value != null &&
                    scenarioDataGridView.Rows[index].Cells["Selectie"].Value != System.DBNull.Value &&
                    Convert.ToBoolean(scenarioDataGridView.Rows[index].Cells["Selectie"].Value))
                {
                    int scenarioId = Convert.ToInt32(scenarioDataGridView.Rows[index].Cells["sce_id"].Value);
                    // Each ticked row is loaded into a Scenario from the same table; a null result
                    // is skipped, so the selection can be shorter than the number of ticked rows.
                    Scenario scenario = DataSim4Tree.Instance.Scenario_Load(scenarioId, scenarioViewDataTable);
                    if (scenario != null)
                    {
                        SelectionList.Add(scenario);
                    }
                }
            }
        }

        /// <summary>
        /// Scenarios:
        /// select all scenario's in data grid
        /// </summary>
        private void SetSelectStatusAllScenariosInDataGrid(bool selectStatus)
        {
            if (scenarioViewDataTable == null || scenarioDataGridView == null) return;

            // Pending edits are committed before and after writing, so both the grid and its table
            // hold the new checkbox values.
            scenarioDataGridView.EndEdit();
            scenarioViewDataTable.AcceptChanges();

            int rowCount = scenarioDataGridView.RowCount;

            for (int index = 0; index < rowCount; index++)
            {
                scenarioDataGridView.Rows[index].Cells["Selectie"].Value = selectStatus;
            }

            scenarioDataGridView.EndEdit();
            scenarioViewDataTable.AcceptChanges();
        }

        public void SelectAllScenariosInDataGrid()
        {
            SetSelectStatusAllScenariosInDataGrid(true);
        }

        public void DeSelectAllScenariosInDataGrid()
        {
            SetSelectStatusAllScenariosInDataGrid(false);
        }

        /// <summary>
        /// Scenarios:
        /// check scenario compatibility scenario list
        /// </summary>
        public bool CheckCompatibilityScenarioList()
        {
            // Fewer than two scenarios count as incompatible. Every scenario, the first included,
            // is compared with the first on level, question type, forest, region, statute, model,
            // simulation end and climate scenario; any difference returns false.
            if (SelectionList == null || SelectionList.Count < 2) return false;

            Scenario s1 = SelectionList[0];

            foreach (Scenario s2 in SelectionList)
            {
                if (s1.Beslissingsniveau != s2.Beslissingsniveau || 
                    s1.VraagType != s2.VraagType || 
                    s1.BosId != s2.BosId || 
                    s1.RegioBeschrijving != s2.RegioBeschrijving || 
                    s1.StatuutBeschrijving != s2.StatuutBeschrijving || 
                    s1.ModelId != s2.ModelId || 
                    s1.SimulatieduurTot != s2.SimulatieduurTot || 
                    s1.KlimaatscenarioId != s2.KlimaatscenarioId) return false;
            }

            return true;
        }

        public void ExcludeScenario(int scenarioId, string oorzaak)
        {
            // An id not in the selection (-99) is ignored.
            int index = GetIndexOfScenarioId(scenarioId);

            if (index != -99)
            {
                SelectionList[index].Uitgesloten = true;
                // Reasons accumulate: after "A" and then "B", the text is "A & " followed by
                // Util.NL(1) and "B".
                if (SelectionList[index].UitgeslotenOorzaak != "") 
                    SelectionList[index].UitgeslotenOorzaak = SelectionList[index].UitgeslotenOorzaak + " & " + Util.NL(1);
                SelectionList[index].UitgeslotenOorzaak = SelectionList[index].UitgeslotenOorzaak + oorzaak;
            }
        }

        /// <summary>
        /// Clears every exclusion and its reason, leaving the ranking as it is.
        /// </summary>
        public void IncludeAllScenarios()
        {
            foreach (Scenario s in SelectionList)
            {
                s.Uitgesloten = false;
                s.UitgeslotenOorzaak = "";
            }
        }

        public int CountIncludedScenarios()
        {
            int countIncluded = 0;

            foreach (Scenario s in SelectionList)
            {
                if (!s.Uitgesloten) countIncluded++;
            }

            return countIncluded;
        }

        public void RankingInitialize()
        {
            // Adds one int.MinValue (no rank) per selected scenario, so Ranking[i] matches
            // SelectionList[i]; an empty or null selection gives an empty ranking.
            if (SelectionList == null || SelectionList.Count == 0)
            {
                Ranking = new List<int>();
            }
            else
            {
                int size = SelectionList.Count;
                Ranking = new List<int>(size);
                for (int i = 0; i < size; i++)
                {
                    Ranking.Add(int.MinValue);
                }
            }
        }

        public void SetRanking(int scenarioId, int ranking, bool overwrite_if_not_null = false)
        {
            int index = GetIndexOfScenarioId(scenarioId);

            // && binds looser than | and ==, so this reads: the id is found and (the slot is unset
            // or overwrite is requested). A rank already set is kept unless overwrite_if_not_null
            // is true.
            if (index != -99 && Ranking[index] == int.MinValue | overwrite_if_not_null)
            {
                Ranking[index] = ranking;
            }
        }

        /// <summary>
        /// Relies on Ranking being parallel to SelectionList, as RankingInitialize builds it.
        /// Complete means every scenario that is not excluded has a rank; excluded scenarios may
        /// stay at int.MinValue. Empty lists give false.
        /// </summary>
        public bool RankingComplete()
        {
            if (SelectionList == null || SelectionList.Count == 0 || Ranking == null || Ranking.Count == 0) return false;

            for (int i = 0; i < Ranking.Count; i++)
            {
                if (Ranking[i] == int.MinValue && !(SelectionList[i].Uitgesloten)) return false;
            }

            return true;
        }

        #endregion Public functions
    }
}
