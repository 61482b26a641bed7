/*
 * Keeps the user's chosen land-use scenarios and a ranking list that runs in parallel with them,
 * and connects a scenario view table read from the database to a DataGridView. The load methods
 * fill one DataTable and one BindingSource that the other methods share. ShowScenariosInDataGrid
 * only works after a successful load. SaveScenariosFromDataGrid then rebuilds SelectionList from
 * the checked grid rows. The exclusion and ranking methods find entries by their position in
 * SelectionList, so RankingInitialize has to run after the selection is built to give Ranking the
 * same length.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Sim4Tree.Properties; 

namespace Sim4Tree.Classes
{
    public class ScenariosLandUse
    {
        #region Klasse ScenariosLandUse
        // private members
        private List<Scenario> selectieLijst = new List<Scenario>();
        /// <summary>
        /// Entries line up by position with SelectionList. RankingInitialize fills every slot with
        /// int.MinValue, which marks a scenario that has no rank yet.
        /// </summary>
        private List<int> ranking = new List<int>(); // rank 0 is top rank
        private bool loadedFromDatabase = false;
        /// <summary>
        /// Stays int.MinValue until the first level-based load, and is read only through
        /// Decision_making_level.
        /// </summary>
        private int decisionMakingLevel = int.MinValue;
        /// <summary>
        /// Each load replaces this table. While it is null, the save and select-all methods return
        /// without doing anything.
        /// </summary>
        private DataTable scenarioViewDataTable = null;
        /// <summary>
        /// The same binding source is kept across reloads, so a grid bound to it picks up each new
        /// table through its DataSource.
        /// </summary>
        private BindingSource scenarioBindingSource = new BindingSource();
        private DataGridView scenarioDataGridView = null;
        /// <summary>
        /// Holds the next left-to-right position for a visible column. ShowScenariosInDataGrid sets
        /// it back to 0 before it lays out the columns.
        /// </summary>
        private int displayIndex = 0;

        // private methods

        private void SetColumn(string fieldname, bool visible, bool readOnly = true, string headerText = "", int width = int.MinValue, DataGridViewContentAlignment alignment = DataGridViewContentAlignment.MiddleLeft)
        {
            // A hidden column only has Visible and ReadOnly set. An empty header text or a width
            // of int.MinValue leaves the grid's existing header or width as it is.
            scenarioDataGridView.Columns[fieldname].Visible = visible;
            scenarioDataGridView.Columns[fieldname].ReadOnly = readOnly;
            if (visible && (headerText != "")) scenarioDataGridView.Columns[fieldname].HeaderText = headerText.Trim();
            if (visible && (width != int.MinValue)) scenarioDataGridView.Columns[fieldname].Width = width;
            if (visible)
            {
                // Visible columns get positions in the order of the calls, so the sequence of
                // visible SetColumn calls sets the column order. With a selection column, for
                // example, Selectie gets 0, the name gets 1 and the source gets 2.
                scenarioDataGridView.Columns[fieldname].DisplayIndex = displayIndex;
                displayIndex++;
                scenarioDataGridView.Columns[fieldname].DefaultCellStyle.Alignment = alignment;
                scenarioDataGridView.Columns[fieldname].DefaultCellStyle.WrapMode = DataGridViewTriState.True;
            }
        }

        /// <summary>
        /// Does a linear search by Id. It returns -99 when the list is null or no scenario matches,
        /// and callers compare against that value.
        /// </summary>
        private int GetIndexOfScenarioId(int scenarioId)
        {
            if (SelectionList == null) return -99;

            for (int i = 0; i < SelectionList.Count; i++)
                if (SelectionList[i].Id == scenarioId) return i;

            return -99;
        }

        // public properties

        public List<Scenario> SelectionList
        {
            get { return selectieLijst; }
            set { selectieLijst = value; }
        }

        public List<int> SelectionListScenarioIds
        {
            get
            {
                // Builds a new list on every call, so changing the result leaves the selection
                // untouched.
                List<int> scenarioIds = new List<int>(SelectionList.Count);

                foreach (Scenario scenario in SelectionList)
                    scenarioIds.Add(scenario.Id);

                return scenarioIds;
            }
        }

        public List<int> Ranking
        {
            get { return ranking; }
            set { ranking = value; }
        }

        public string RankingDescription(int index, int maxNumberOfIterations)
        {
            // Uses Dutch text when the language is "nl" and English otherwise. Index must be valid
            // in Ranking. A rank of 3 gives "suboptimal 03", and an unranked entry shows the
            // iteration maximum instead.
            if (Config.Instance.Application_Language == "nl")
            {
                if (Ranking[index] == 0) return "optimaal";
                if (Ranking[index] == int.MinValue) return "suboptimaal " + maxNumberOfIterations.ToString("D2");
                return "suboptimaal " + Ranking[index].ToString("D2");
            }
            else
            {
                if (Ranking[index] == 0) return "optimal";
                if (Ranking[index] == int.MinValue) return "suboptimal " + maxNumberOfIterations.ToString("D2");
                return "suboptimal " + Ranking[index].ToString("D2");
            }
        }

        public Bitmap RankingImage(int index, int maxNumberOfIterations)
        {
            // Maps the rank to a star image by its share of the maximum. Rank 0 gives five stars,
            // and rank 3 of 10 gives 0.3 and so three stars. An unranked int.MinValue makes the
            // ratio negative, and a zero maximum makes it NaN or infinite, and all of these end in
            // the zero-star image.
            double ratio = Convert.ToDouble(Ranking[index]) / maxNumberOfIterations;
            if (ratio == 0.0) return Resources.rating_stars5;
            else if ((ratio > 0.0) && (ratio <= 0.2)) return Resources.rating_stars4;
            else if ((ratio > 0.2) && (ratio <= 0.4)) return Resources.rating_stars3;
            else if ((ratio > 0.4) && (ratio <= 0.6)) return Resources.rating_stars2;
            else if ((ratio > 0.6) && (ratio <= 0.8)) return Resources.rating_stars1;
            else return Resources.rating_stars0;
        }

        public int Decision_making_level
        {
            get
            {
                // In test mode this returns the level from Parameters and ignores whatever was
                // loaded.
                if (Parameters.TestMode) return Parameters.Beslissingsniveau;
                else return decisionMakingLevel;
            }
        }

        public int ModelId
        {
            get
            {
                // Outside test mode the model of the first selected scenario stands for the whole
                // selection, and int.MinValue means nothing is selected.
                if (Parameters.TestMode) return Parameters.Model.Id;
                else if (SelectionList == null || SelectionList.Count == 0) return int.MinValue;
                else return SelectionList[0].ModelId;
            }
        }

        // public methods

        public void RefreshScenariosFromDatabase()
        {
            // Reloads at the current level, whatever the cached state.
            LoadScenariosFromDatabase(Decision_making_level, true);
        }

        public void LoadScenariosFromDatabase(int decision_making_level)
        {
            LoadScenariosFromDatabase(decision_making_level, false);
        }

        private void LoadScenariosFromDatabase(int decision_making_level, bool refresh)
        {
            // Reloads when nothing was loaded, when the level changed, when a fresh query's row
            // count differs from the cached table, or when a reload is forced. Because || stops
            // early, the extra database query for the row count runs only when the first three
            // checks all pass.
            if ((!loadedFromDatabase) || (scenarioViewDataTable == null) || (decision_making_level != Decision_making_level) || (DataSim4Tree.Instance.Scenario_View(Decision_making_level, false).Rows.Count != scenarioViewDataTable.Rows.Count) || refresh)
            {
                try
                {
                    // The level is stored first because the query below reads it back through
                    // Decision_making_level rather than from the argument.
                    decisionMakingLevel = decision_making_level;
                    scenarioViewDataTable = DataSim4Tree.Instance.Scenario_View(Decision_making_level, false);
                    scenarioBindingSource.DataSource = scenarioViewDataTable;
                    loadedFromDatabase = true;
                }
                catch (Exception ex)
                {
                    // After a failure the flag is cleared, so ShowScenariosInDataGrid does nothing
                    // and the next load tries again. The table field keeps whatever it held
                    // before.
                    MessageBox.Show("Error: probleem met het lezen van de scenario's uit de database." + Util_Library.Util.NL(2) + "Boodschap: " + ex.Message, "Sim4Tree Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    loadedFromDatabase = false;
                }
            }
        }

        public void LoadScenariosLandUseFromDatabase()
        {
            LoadScenariosLandUseFromDatabase(false);
        }

        private void LoadScenariosLandUseFromDatabase( bool refresh)
        {
            // Uses the same reload rule as the level-based load but without a level. Both loads
            // write the same table and flag, so each one replaces the other's data.
            if ((!loadedFromDatabase) || (scenarioViewDataTable == null) ||(DataSim4Tree.Instance.Scenario_Land_Use_View().Rows.Count != scenarioViewDataTable.Rows.Count) || refresh)
            {
                try
                {
                    scenarioViewDataTable = DataSim4Tree.Instance.Scenario_Land_Use_View();
                    scenarioBindingSource.DataSource = scenarioViewDataTable;
                    loadedFromDatabase = true;
                }
                catch (Exception ex)
                {
                    MessageBox.Show("Error: probleem met het lezen van de scenario's voor landgebruik uit de database." + Util_Library.Util.NL(2) + "Boodschap: " + ex.Message, "Sim4Tree Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    loadedFromDatabase = false;
                }
            }
        }

        public void ShowScenariosInDataGrid(DataGridView scenarioDataGridView, bool addSelectionColumn = false)
        {
            // When nothing is loaded, the grid is left as it is.
            if (loadedFromDatabase == true)
            {
                this.displayIndex = 0;

                // The boolean Selectie column is added to the DataTable itself, at most once per
                // table. A reload brings a new table without it, so it is added again.
                if (addSelectionColumn && (!scenarioViewDataTable.Columns.Contains("Selectie"))) scenarioViewDataTable.Columns.Add("Selectie", typeof(Boolean));

                this.scenarioDataGridView = scenarioDataGridView;
                Util_Library.DataUtil.Instance.LoadDataGridView(this.scenarioDataGridView, scenarioBindingSource);

                // The first pass hides the columns of the other language along with the rest of
                // the listed fields. The second pass below shows the current-language columns
                // again and gives them their order.
                SetColumn("slu_id", false);
                SetColumn("slu_source", false);
                if (Config.Instance.Application_Language == "nl") SetColumn("slu_name_en", false);
                else SetColumn("slu_name_nl", false);
                if (Config.Instance.Application_Language == "nl") SetColumn("slu_target_en", false);
                else SetColumn("slu_target_nl", false);
                if (Config.Instance.Application_Language == "nl") SetColumn("slu_assumption_en", false);
                else SetColumn("slu_assumption_nl", false);
                if (Config.Instance.Application_Language == "nl") SetColumn("slu_conversion_en", false);
                else SetColumn("slu_conversion_nl", false);
                SetColumn("slu_simulation_duration", false);
                SetColumn("slu_forest_area_2020", false);
                SetColumn("slu_forest_area_2050", false);
                SetColumn("slu_afforestation", false);
                SetColumn("slu_deforestation", false);

                scenarioDataGridView.AutoGenerateColumns = false;
                // The grid can be edited only when there is a selection column, and Selectie is
                // the only column set with readOnly false.
                scenarioDataGridView.ReadOnly = !addSelectionColumn;

                if (addSelectionColumn) SetColumn("Selectie", true,false, "Selectie", 68, DataGridViewContentAlignment.MiddleCenter);
                // The column name follows the language setting, but the header texts are always
                // the Dutch ones given here.
                SetColumn("slu_name_" + Config.Instance.Application_Language, true, true, "Scenarionaam", 150);
                SetColumn("slu_source", true, true, "Bron", 120);
                SetColumn("slu_target_" + Config.Instance.Application_Language, true, true, "Target", 200);
                SetColumn("slu_assumption_" + Config.Instance.Application_Language, true, true, "Assumptie", 235);
                SetColumn("slu_conversion_" + Config.Instance.Application_Language, true, true, "Conversie", 250);
                SetColumn("slu_simulation_duration", true, true, "Simulatieduur", 100);
                SetColumn("slu_forest_area_2020", true, true, "Oppervlakte bos 2020 [ha]", 100);
                SetColumn("slu_forest_area_2050", true, true, "Oppervlakte bos 2050 [ha]", 100);
                SetColumn("slu_afforestation", true, true, "Bebossing [ha]", 100);
                SetColumn("slu_deforestation", true, true, "Ontbossing [ha]", 100);

            }
        }

        public void SaveScenariosFromDataGrid()
        {
            // Expects a prior ShowScenariosInDataGrid with a selection column, because the loop
            // reads the Selectie and sce_id cells of every row.
            if ((scenarioViewDataTable == null) || (scenarioDataGridView == null)) return;

            // Commits the checkbox edit still in progress, so the box the user clicked last counts
            // before the values are read.
            scenarioDataGridView.EndEdit();
            scenarioViewDataTable.AcceptChanges();

            // The selection is rebuilt from nothing on every save. A null or DBNull Selectie cell
            // counts as unchecked, and a scenario that Scenario_Load returns as null is left out.
            SelectionList.Clear();

            Int32 scenarioId;
            int rowCount = scenarioDataGridView.RowCount;

             for (int i = 0; i < rowCount; i++)
             {
                 if ((scenarioDataGridView.Rows[i].Cells["Selectie"].Value != null) && (scenarioDataGridView.Rows[i].Cells["Selectie"].Value != DBNull.Value) && (Convert.ToBoolean(scenarioDataGridView.Rows[i].Cells["Selectie"].Value)))
                 {
                     scenarioId = Convert.ToInt32(scenarioDataGridView.Rows[i].Cells["sce_id"].Value);
                     Scenario scenario = DataSim4Tree.Instance.Scenario_Load(scenarioId, scenarioViewDataTable);
                     if (scenario != null) SelectionList.Add(scenario);
                 }
             }
        }

        private void SetSelectStatusAllScenariosInDataGrid(bool selectStatus)
        {
            // Needs the Selectie column too, and every grid row gets the same value.
            if ((scenarioViewDataTable == null) || (scenarioDataGridView == null)) return;

            scenarioDataGridView.EndEdit();
            scenarioViewDataTable.AcceptChanges();

            int rowCount = scenarioDataGridView.RowCount;

            for (int i = 0; i < rowCount; i++)
            {
                // Writing the cell goes through the grid's binding into the Selectie column of the
                // table. The EndEdit and AcceptChanges that follow commit it.
                scenarioDataGridView.Rows[i].Cells["Selectie"].Value = selectStatus;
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

        public bool CheckCompatibilityScenarioList()
        {
            // Fewer than two scenarios count as not compatible.
            if ((SelectionList == null) || (SelectionList.Count < 2)) return false;

            Scenario scenarioRef = SelectionList[0];

            // Compares every scenario with the first one on eight properties, and any single
            // difference makes the whole list incompatible.
            foreach (Scenario scenario in SelectionList)
            {
                if ((scenarioRef.Beslissingsniveau != scenario.Beslissingsniveau) ||
                        (scenarioRef.VraagType != scenario.VraagType) ||
                        (scenarioRef.BosId != scenario.BosId) ||
                        (scenarioRef.RegioBeschrijving != scenario.RegioBeschrijving) ||
                        (scenarioRef.StatuutBeschrijving != scenario.StatuutBeschrijving) ||
                        (scenarioRef.ModelId != scenario.ModelId) ||
                        (scenarioRef.SimulatieduurTot != scenario.SimulatieduurTot) ||
                        (scenarioRef.KlimaatscenarioId != scenario.KlimaatscenarioId)) return false;
            }

            return true;
        }

        public void ExcludeScenario(int scenarioId, string oorzaak)
        {
            // An Id that is not in the selection is ignored.
            int index = GetIndexOfScenarioId(scenarioId);
            if (index != -99)
            {
                SelectionList[index].Uitgesloten = true;
                // Adds to the existing cause instead of replacing it. Causes "A" and then "B" give
                // "A", then " & ", a newline and "B".
                if (SelectionList[index].UitgeslotenOorzaak != "") SelectionList[index].UitgeslotenOorzaak += " & " + Util_Library.Util.NL(1);
                SelectionList[index].UitgeslotenOorzaak += oorzaak;
            }
        }

        public void IncludeAllScenarios()
        {
            // Clears every exclusion and every cause in the selection.
            foreach (Scenario scenario in SelectionList)
            {
                scenario.Uitgesloten = false;
                scenario.UitgeslotenOorzaak = "";
            }
        }

        public int CountIncludedScenarios()
        {
            int count = 0;
            foreach (Scenario scenario in SelectionList)
            {
                if (!scenario.Uitgesloten) count++;
            }
            return count;
        }

        public void RankingInitialize()
        {
            // An empty or null selection leaves an empty ranking, and RankingComplete then reports
            // false.
            if ((SelectionList == null) || (SelectionList.Count == 0))
            {
                Ranking = new List<int>();
                return;
            }

            int count = SelectionList.Count;

            Ranking = new List<int>(count);

            // int.MinValue marks each slot as not ranked yet, which lets SetRanking tell
            // first-time ranks apart.
            for (int i = 0; i < count; i++) Ranking.Add(int.MinValue);
        }

        public void SetRanking(int scenarioId, int ranking, bool overwrite_if_not_null = false)
        {
            int index = GetIndexOfScenarioId(scenarioId);

            // Without overwrite, only the first rank given sticks. SetRanking(id, 2) followed by
            // SetRanking(id, 1) keeps 2. An unknown Id changes nothing.
            if ((index != -99) && ((Ranking[index] == int.MinValue) || overwrite_if_not_null)) Ranking[index] = ranking;
        }

        public bool RankingComplete()
        {
            // An empty selection or an empty ranking counts as incomplete.
            if ((SelectionList == null) || (SelectionList.Count == 0) || (Ranking == null) || (Ranking.Count == 0)) return false;

            for (int i = 0; i < Ranking.Count; i++)
            {
                // Excluded scenarios may stay unranked. Every scenario that is still included
                // needs a rank other than int.MinValue.
                if ((Ranking[i] == int.MinValue) && (!SelectionList[i].Uitgesloten)) return false;
            }

            return true;
        }

        #endregion
    }
}
