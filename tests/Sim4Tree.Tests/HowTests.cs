/*
 * Exercises the "how" wizard path: choosing saved scenarios, entering ranking and exclusion
 * criteria, and running the optimisation that ranks them. A shared class fixture runs the wizard
 * four times to save scenarios A to D once, records their ids and deletes them when the class is
 * done. Each test starts from the welcome form through Select or Criteria, drives the steps with
 * the Criterium, Uitsluiting and Tick helpers, and afterwards closes the wizard in Dispose.
 * Assertions read the grids, the Parameters static state and the igp and output tables in the
 * database. Dialogs scopes collect the messages shown and close any results window that opens.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Sim4Tree.Classes;
using Sim4Tree.Forms;
using Util_Library;
using Xunit;
using static Sim4Tree.Tests.DatabaseFixture;

namespace Sim4Tree.Tests
{
    /// <summary>
    /// Scenarios saved once for HowTests by real runs at level 1 (province 1, 2020 - 2030) and the program's own
    /// "Scenario Opslaan": A without a felling limit, B with 0 ha and C with 0.5 ha a year (so their stock and
    /// harvest differ), and D, like A but ending in 2025 (not comparable with the others). Deleted afterwards.
    /// </summary>
    public class HowScenarios : IDisposable
    {
        /// <summary>
        /// Maps each scenario name to the sce_id read right after saving it. It stays empty until
        /// Make has run; Dispose deletes these ids, and the tests look scenarios up here by name.
        /// </summary>
        public readonly Dictionary<string, int> Ids = new Dictionary<string, int>();

        public void Make()
        {
            // The Ids count guard lets every HowTests instance call Make while the four wizard
            // runs happen only once per fixture.
            if (Ids.Count > 0) return;
            Save("Hoe A", "geen kapgrens", null, 2030);
            Save("Hoe B", "0 ha per jaar", "0", 2030);
            Save("Hoe C", "0,5 ha per jaar", "0.5", 2030);
            Save("Hoe D", "tot 2025", null, 2025);
        }

        private void Save(string naam, string beschrijving, string maxHa, int tot)
        {
            // Runs the whole wizard up to the results table with the given end year. The callback
            // only acts on frmBeheerInit and only when a limit is given: it checks the
            // maximum-felled-area option and types the hectares, so A and D keep the wizard's
            // default.
            frmResultsTable results = Wizard.Run(tot: tot, set: f =>
            {
                if (!(f is frmBeheerInit) || maxHa == null) return;
                DatabaseFixture.Get<RadioButton>(f, "uxMaxGekapteOppervlakteRadioButton").Checked = true;
                DatabaseFixture.Get<TextBox>(f, "uxMaxGekapteOppervlakteTextBox").Text = maxHa;
            });
            // The save goes through the program's own save dialog; the returned text must end with
            // the success message naming this scenario, or the fixture fails here.
            Assert.EndsWith("Gelukt, scenario '" + naam + "' bewaard.", ScenarioTests.Save(results, ScenarioTests.New(naam, beschrijving)));
            Wizard.Close();
            // The wizard is closed before the id is taken as the highest sce_id, which counts on
            // the scenario just saved having the largest id.
            Ids[naam] = Convert.ToInt32(DataUtil.Instance.ExecuteSimpleQuery("t", "SELECT MAX(sce_id) FROM scenario").Rows[0][0]);
        }

        public void Dispose()
        {
            // Deletes only the scenarios this fixture saved, by their recorded ids.
            foreach (int id in Ids.Values) DataSim4Tree.Instance.ScenarioDelete(id, 1);
        }
    }

    /// <summary>The "how" question: select saved scenarios, set the criteria, run the optimisation (frmHow_*).</summary>
    [Collection("Database")]
    public class HowTests : IClassFixture<HowScenarios>, IDisposable
    {
        private readonly HowScenarios mScenarios;

        /// <summary>
        /// xUnit builds a new HowTests for each test but shares one HowScenarios instance, so Make
        /// is called every time and saves only the first time.
        /// </summary>
        public HowTests(HowScenarios scenarios)
        {
            mScenarios = scenarios;
            scenarios.Make();
        }

        /// <summary>
        /// Closes whatever wizard step a test left open, so the next test starts from the welcome
        /// form again.
        /// </summary>
        public void Dispose() { Wizard.Close(); }


        /// <summary>
        /// Convert.ToString turns a null cell into an empty string and a bool into "True" or
        /// "False"; the selection-column assertions compare against exactly these strings.
        /// </summary>
        private static List<string> Column(DataGridView grid, string column) { return grid.Rows.Cast<DataGridViewRow>().Select(r => Convert.ToString(r.Cells[column].Value)).ToList(); }

        /// <summary>Welcome → step 1 with "Hoe" at level 1 → the scenario selection.</summary>
        private static frmHow_SelectScenarios Select()
        {
            // The welcome form is shown and its pending messages processed before Wizard.Next
            // moves on from it.
            frmWelkom welkom = Wizard.Welkom();
            welkom.Show();
            Application.DoEvents();
            frmUitgangssituatie stap1 = Wizard.Next<frmUitgangssituatie>(welkom);
            Get<RadioButton>(stap1, "uxHoeRadioButton").Checked = true;
            return Wizard.Next<frmHow_SelectScenarios>(stap1);
        }

        /// <summary>Ticks exactly the scenarios named.</summary>
        private static void Tick(frmHow_SelectScenarios stap, params string[] namen)
        {
            // Every row is written, ticked when its sce_name is in the list and unticked
            // otherwise, so ticks from an earlier call never carry over.
            foreach (DataGridViewRow row in stap.uxScenarioDataGridView.Rows)
                row.Cells["Selectie"].Value = namen.Contains(row.Cells["sce_name"].Value.ToString());
        }

        /// <summary>Shows a tab of the criteria step (its buttons only click when shown).</summary>
        private static void Tab(frmHow_SetCriteria stap, string tab)
        {
            Get<TabControl>(stap, "uxMainTabControl").SelectedTab = Get<TabPage>(stap, tab);
        }

        /// <summary>Adds a ranking criterion (variable, weight, maximise).</summary>
        private static void Criterium(frmHow_SetCriteria stap, string variabele, int gewicht, bool max = true)
        {
            // The weight is set through the spin box and the max or min radio is checked before
            // the add button is clicked.
            Tab(stap, "uxCriteriaTabPage");
            Get<ComboBox>(stap, "uxCriteriaVariabeleComboBox").Text = variabele;
            Get<NumericUpDown>(stap, "uxCriteriaGewichtNumericUpDown").Value = gewicht;
            Get<RadioButton>(stap, max ? "uxCriteriaMaxRadioButton" : "uxCriteriaMinRadioButton").Checked = true;
            Get<Button>(stap, "uxCriteriaToevoegButton").PerformClick();
        }

        /// <summary>Adds an exclusion criterion (variable, comparison, value, at the end or on any time step).</summary>
        private static void Uitsluiting(frmHow_SetCriteria stap, string variabele, string vergelijking, string waarde, bool opEinde)
        {
            // opEinde true checks the end-result option; false checks the option for any time
            // step.
            Tab(stap, "uxUitsluitingscriteriaTabPage");
            Get<ComboBox>(stap, "uxUitsluitingscriteriumVariabeleComboBox").Text = variabele;
            Get<ComboBox>(stap, "uxUitsluitingscriteriumVergelijkingComboBox").Text = vergelijking;
            Get<TextBox>(stap, "uxUitsluitingscriteriumWaardeTextBox").Text = waarde;
            Get<RadioButton>(stap, opEinde ? "uxUitsluitingscriteriumTijdstapOpEindresultaatRadioButton" : "uxUitsluitingscriteriumTijdstapAlleRadioButton").Checked = true;
            Get<Button>(stap, "uxUitsluitingscriteriumToevoegButton").PerformClick();
        }

        /// <summary>A, B and C ticked → the criteria step.</summary>
        private static frmHow_SetCriteria Criteria()
        {
            frmHow_SelectScenarios stap2 = Select();
            Tick(stap2, "Hoe A", "Hoe B", "Hoe C");
            return Wizard.Next<frmHow_SetCriteria>(stap2);
        }

        /// <summary>The ranking shown: "name: ranking" from best to worst.</summary>
        private static string Ranking(frmHow_RunOptimisation stap)
        {
            DataGridView grid = Get<DataGridView>(stap, "uxScenarioDataGridView");
            // Rows are read in grid order, which is the ranking order, giving for example "Hoe B:
            // suboptimaal 03, Hoe C: suboptimaal 08".
            return string.Join(", ", grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["Scenarionaam"].Value + ": " + r.Cells["Ranking"].Value));
        }

        /// <summary>Answers frmResultsTable, opened modally, by checking it is the close-only window and closing it.</summary>
        private static DialogResult SluitResultaten(Form f, List<string> gezien)
        {
            // Any other form, such as a message box, is answered OK; the results table is closed
            // through its own button and answered None.
            if (!(f is frmResultsTable)) return DialogResult.OK;
            ToolStripButton afsluiten = Get<ToolStripButton>(f, "uxAfsluitenToolStripButton");
            // Records the close button's text, whether the previous-step button is enabled, and
            // the row count of output_derived_data_n1 while the window is open; the tests compare
            // that count with the scenario's rows in output_derived_data_save_n1.
            gezien.Add(afsluiten.Text + "|" + Get<ToolStripButton>(f, "uxVorigeStapToolStripButton").Enabled + "|" + DataUtil.Instance.ExecuteSimpleQuery("t", "SELECT COUNT(*) FROM output_derived_data_n1").Rows[0][0]);
            afsluiten.PerformClick();
            return DialogResult.None;
        }

        [Fact]
        public void SelectScenarios_ListsTicksCopiesShowsResultsAndRefusesTooFewOrIncomparable()
        {
            List<string> gezien = new List<string>();
            using (Dialogs dialogs = new Dialogs(f => SluitResultaten(f, gezien)))
            {
                frmHow_SelectScenarios stap2 = Select();
                DataGridView grid = stap2.uxScenarioDataGridView;
                // The four fixture scenarios only need to be among the listed names, so other
                // saved scenarios in the database don't fail the check.
                Assert.Subset(new HashSet<string>(Column(grid, "sce_name")), new HashSet<string> { "Hoe A", "Hoe B", "Hoe C", "Hoe D" });

                Wizard.Click(stap2, "uxSelectAllToolStripButton");
                // Select-all and unselect-all each set every Selectie cell, read back as "True" or
                // "False".
                Assert.All(Column(grid, "Selectie"), v => Assert.Equal("True", v));
                Wizard.Click(stap2, "uxUnselectAllToolStripButton");
                Assert.All(Column(grid, "Selectie"), v => Assert.Equal("False", v));

                // Fewer than two, then two that differ in their end year, are refused; the step stays.
                Tick(stap2, "Hoe A");
                Wizard.Click(stap2, "uxVolgendeStapToolStripButton");
                Tick(stap2, "Hoe A", "Hoe D");
                Wizard.Click(stap2, "uxVolgendeStapToolStripButton");
                // Each message has its "\r" removed and every "\n" replaced by "\r\n", so the
                // comparison holds whichever line endings the program used; the refusals must
                // appear in this order.
                Assert.Equal(new[] { "U moet minimum 2 scenario's selecteren om verder te gaan met de hoe-vraag.",
                    "Error: u heeft scenario's geselecteerd die niet met elkaar vergeleken kunnen worden.\r\n\r\nDe geselecteerd scenario's dienen dezelfde regio, statuutselectie, model, simulatieduur en klimaatscenario te hebben." },
                    dialogs.Seen.Select(s => s.Replace("\r", "").Replace("\n", "\r\n")));
                // The same step instance is still current, so neither refusal moved the wizard on.
                Assert.Same(stap2, Wizard.Step<frmHow_SelectScenarios>());

                // A scenario renamed meanwhile (as Scenariobeheer does) shows after "Scenario's herladen", also with a
                // selection cell being edited (as a tick by mouse leaves it); the ticks are cleared.
                DataSim4Tree.Instance.ScenarioUpdateName(mScenarios.Ids["Hoe C"], "Hoe C2");
                grid.CurrentCell = grid.Rows[0].Cells["Selectie"];
                grid.BeginEdit(true);
                Wizard.Click(stap2, "uxRefreshToolStripButton");
                Assert.Contains("Hoe C2", Column(grid, "sce_name"));
                // After reloading, the selection cells hold null, which Column reports as empty
                // strings rather than "False".
                Assert.All(Column(grid, "Selectie"), v => Assert.Equal("", v));
                // The name is changed back and the grid reloaded, because the fixture is shared
                // and later ticks look for "Hoe C".
                DataSim4Tree.Instance.ScenarioUpdateName(mScenarios.Ids["Hoe C"], "Hoe C");
                Wizard.Click(stap2, "uxRefreshToolStripButton");

                Wizard.Click(stap2, "uxCopyGridToClipboardToolStripButton");
                Assert.Contains("Hoe B", Clipboard.GetText());

                // The results of the current scenario open in the close-only results window.
                Util.DataGridViewSetCurrentRow(grid, Column(grid, "sce_name").IndexOf("Hoe B"));
                Wizard.Click(stap2, "uxToonResultatenToolStripButton");
                // Exactly one entry: one results window opened, with the close-only button text,
                // previous step disabled, and the working table holding as many rows as B's saved
                // output.
                Assert.Equal(new[] { "Dit scherm sluiten|False|" + DataUtil.Instance.ExecuteSimpleQuery("t", "SELECT COUNT(*) FROM output_derived_data_save_n1 WHERE odds_scenario_id = " + mScenarios.Ids["Hoe B"]).Rows[0][0] }, gezien);

                Tick(stap2, "Hoe A", "Hoe B");
                Wizard.Next<frmHow_SetCriteria>(stap2);
                // The names are sorted so that only the content of the selection, not its order,
                // is checked.
                Assert.Equal(new[] { "Hoe A", "Hoe B" }, Parameters.Scenarios.SelectionList.Select(s => s.Naam).OrderBy(n => n));
            }
        }

        [Fact]
        public void SetCriteria_WeightsTo100_ExclusionsCdbIterationsAndAllTimeSteps_AreAppliedByTheRun()
        {
            // The run saves the CDB result of Parameters, which this version's run leaves passed: C's is set to failed here.
            string sql = "UPDATE scenario SET sce_cdb_applied_legally = {0} WHERE sce_id = " + mScenarios.Ids["Hoe C"];
            // Marks C as failing the legal CDB check in the database; the finally block resets it
            // to true whatever the outcome, since later tests share the scenario.
            DataUtil.Instance.ExecuteSimpleUpdate(string.Format(sql, "false"));
            try
            {
                using (Dialogs dialogs = new Dialogs())
                {
                    frmHow_SetCriteria stap3 = Criteria();
                    // Both number boxes show their digits beside their spin buttons, not under them.
                    foreach (NumericUpDown getal in new[] { "uxCriteriaGewichtNumericUpDown", "uxMaxNumberOfIterationsNumericUpDown" }.Select(n => Get<NumericUpDown>(stap3, n)))
                        Assert.True(getal.Controls.OfType<TextBox>().Single().Right <= getal.Controls.Cast<Control>().Single(c => !(c is TextBox)).Left);
                    ToolStripButton volgende = Get<ToolStripButton>(stap3, "uxVolgendeStapToolStripButton");
                    Criterium(stap3, "Voorraad", 70);
                    // The total weight is 70 of 100, so the next-step button stays disabled.
                    Assert.False(volgende.Enabled);
                    // Over 100 in all, or a variable already in the list, is refused.
                    Criterium(stap3, "Oogstvolume", 40);
                    Criterium(stap3, "Voorraad", 30);
                    Criterium(stap3, "Oogstvolume", 30);
                    Assert.Equal("100", Get<TextBox>(stap3, "uxCriteriaGewichtTotaalTextBox").Text);
                    Assert.True(volgende.Enabled);

                    Uitsluiting(stap3, "Kaalkap", ">=", "4", false);
                    Uitsluiting(stap3, "Kaalkap", ">=", "x", false);
                    // Only the valid exclusion is listed, because "x" is refused; each row's first
                    // cell is skipped and the others are joined with "|".
                    Assert.Equal(new[] { "Kaalkap|>=|4|ha|(op één van de tijdstappen)" }, Get<DataGridView>(stap3, "uxUitsluitingscriteriaDataGridView").Rows.Cast<DataGridViewRow>()
                        .Select(r => string.Join("|", r.Cells.Cast<DataGridViewCell>().Skip(1).Select(c => c.Value))));
                    // Only the first line of each message is compared, and the three refusals must
                    // come in the order they happened.
                    Assert.Equal(new[] { "Criterium kan niet worden toegevoegd.", "Criterium 'Voorraad' kan niet worden toegevoegd.", "Error: de waarde 'x' is niet ingevuld of is geen getal." },
                        dialogs.Seen.Select(t => t.Split('\r', '\n')[0]));

                    Get<RadioButton>(stap3, "uxCDBWettelijkToegepastRadioButton").Checked = true;
                    Get<NumericUpDown>(stap3, "uxMaxNumberOfIterationsNumericUpDown").Value = 20;
                    Get<RadioButton>(stap3, "uxOptiesOverAlleTijdstappenRadioButton").Checked = true;
                    frmHow_RunOptimisation stap4 = Wizard.Next<frmHow_RunOptimisation>(stap3);

                    // Choosing all time steps gives HoeOptieOp1Tijdstap false and HoeTimeStep
                    // int.MinValue; the CDB option and the iteration count pass through as set.
                    Assert.Equal(new object[] { Parameters.CDB_enum.WettelijkToegepast, 20, false, int.MinValue },
                        new object[] { Parameters.HoeCDB, Parameters.MaxNumberOfIterations, Parameters.HoeOptieOp1Tijdstap, Parameters.HoeTimeStep });
                    // A clear-felled 4 ha in one time step, C fails the CDB; B alone is ranked.
                    DataGridView uitgesloten = Get<DataGridView>(stap4, "uxExcludedScenarioDataGridView");
                    Assert.Equal(new[] { "Hoe A: Kaalkap >= 4 ha (op één van de tijdstappen)", "Hoe C: De CDB - toegepast binnen hun wettelijk toepassingsbereik - zijn niet voldaan." },
                        uitgesloten.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["Scenarionaam"].Value + ": " + r.Cells["Oorzaak"].Value).OrderBy(t => t));
                    Assert.Equal(new[] { "Hoe B" }, Column(Get<DataGridView>(stap4, "uxScenarioDataGridView"), "Scenarionaam"));
                    // The header's range ends at 20, the iteration count set above.
                    Assert.Equal("Rangschikking (1 - 20) (kleinste = beste)", Get<DataGridView>(stap4, "uxScenarioDataGridView").Columns["Ranking"].HeaderText);
                    // Over all time steps: the sums of steps 1 and 2.
                    Assert.Equal(Convert.ToDouble(DataUtil.Instance.ExecuteSimpleQuery("t", "SELECT SUM(sdd_derived_2) FROM scenario_derived_data WHERE sdd_time_step > 0 AND sdd_scenario_id = " + mScenarios.Ids["Hoe B"]).Rows[0][0]),
                        Convert.ToDouble(DataUtil.Instance.ExecuteSimpleQuery("t", "SELECT sddi_derived_2 FROM scenario_derived_data_igp").Rows[0][0]), 6);
                }
            }
            finally { DataUtil.Instance.ExecuteSimpleUpdate(string.Format(sql, "true")); }
        }

        [Fact]
        public void Run_RanksByTheWeights_FillsTheIgpTable_ShowsConditions_CopiesAndShowsAScenariosResults()
        {
            List<string> gezien = new List<string>();
            using (new Dialogs(f => SluitResultaten(f, gezien)))
            {
                frmHow_SetCriteria stap3 = Criteria();
                Criterium(stap3, "Voorraad", 80);
                Criterium(stap3, "Oogstvolume", 20);
                // The weights 80 and 20 total 100, so Next can move on to the run.
                frmHow_RunOptimisation stap4 = Wizard.Next<frmHow_RunOptimisation>(stap3);
                // In 2030 (the last time step) B has the most stock and C the most harvest, A has the least stock.
                Assert.Equal("Hoe B: suboptimaal 03, Hoe C: suboptimaal 08, Hoe A: suboptimaal 10", Ranking(stap4));
                // All three ranked scenarios get an igp row in which both checked columns are
                // positive.
                Assert.Equal("3", DataUtil.Instance.ExecuteSimpleQuery("t", "SELECT COUNT(*) FROM scenario_derived_data_igp WHERE sddi_derived_2 > 0 AND sddi_derived_10 > 0").Rows[0][0].ToString());
                List<string> condities = Column(Get<DataGridView>(stap4, "uxIGPConditionsDataGridView"), "Conditie");
                // There are eleven conditions, of which only the first is compared by its text.
                Assert.Equal(11, condities.Count);
                // The best values rounded down, so the threshold never excludes the scenario that holds them.
                Assert.Equal("(Voorraad >= 2833.7999) & (Oogstvolume >= 722.4999)", condities[0]);
                // No scenario is excluded here, so the excluded-scenarios tab is disabled.
                Assert.False(Get<TabPage>(stap4, "uxUitgeslotenScenariosTabPage").Enabled);

                Wizard.Click(stap4, "uxCopyGridToClipboardToolStripButton");
                Assert.Contains("Hoe C", Clipboard.GetText());
                // Row 1 is the second in the ranking, C under the 80/20 weights, and C's saved
                // output count is what the entry must show.
                Util.DataGridViewSetCurrentRow(Get<DataGridView>(stap4, "uxScenarioDataGridView"), 1);
                Wizard.Click(stap4, "uxToonResultatenToolStripButton");
                Assert.Equal(new[] { "Dit scherm sluiten|False|" + DataUtil.Instance.ExecuteSimpleQuery("t", "SELECT COUNT(*) FROM output_derived_data_save_n1 WHERE odds_scenario_id = " + mScenarios.Ids["Hoe C"]).Rows[0][0] }, gezien);

                // Back, the criteria deleted and added with the weights the other way round: C and A move up.
                Wizard.Click(stap4, "uxVorigeStapToolStripButton");
                stap3 = Wizard.Step<frmHow_SetCriteria>();
                // Clicked twice to remove both criteria, so Voorraad and Oogstvolume can be added
                // again without the duplicate refusal.
                Wizard.Click(stap3, "uxCriteriaVerwijderToolStripButton");
                Wizard.Click(stap3, "uxCriteriaVerwijderToolStripButton");
                Criterium(stap3, "Voorraad", 20);
                Criterium(stap3, "Oogstvolume", 80);
                Assert.Equal("Hoe C: suboptimaal 02, Hoe A: suboptimaal 05, Hoe B: suboptimaal 10", Ranking(Wizard.Next<frmHow_RunOptimisation>(stap3)));
            }
        }

        /// <summary>
        /// With A 4/1, B 0/0 and C 2/2, "&gt;= 2" on any step excludes A (4) and C (2). At the end
        /// only C (2) is excluded, since A has 1. "niet = 2" at the end excludes A (1) and B (0).
        /// </summary>
        [Theory]
        [InlineData(">=", "2", false, "Hoe A, Hoe C")]
        [InlineData(">=", "2", true, "Hoe C")]
        [InlineData("niet =", "2", true, "Hoe A, Hoe B")]
        public void Exclusion_OnAnyTimeStepOrTheEndResult_ExcludesTheScenariosThatMeetIt(string vergelijking, string waarde, bool opEinde, string expected)
        {
            using (new Dialogs())
            {
                // Clear-felled ha in 2025 / 2030: A 4 / 1, B 0 / 0, C 2 / 2.
                frmHow_SetCriteria stap3 = Criteria();
                Criterium(stap3, "Voorraad", 100);
                Uitsluiting(stap3, "Kaalkap", vergelijking, waarde, opEinde);
                // A second criterion that no scenario meets leaves them excluded.
                Uitsluiting(stap3, "Voorraad", "<", "0", false);
                frmHow_RunOptimisation stap4 = Wizard.Next<frmHow_RunOptimisation>(stap3);
                Assert.Equal(expected, string.Join(", ", Column(Get<DataGridView>(stap4, "uxExcludedScenarioDataGridView"), "Scenarionaam").OrderBy(n => n)));
                // The ranked count is 3 minus the excluded names; for example, "Hoe A, Hoe C"
                // splits into 2 parts, leaving one ranked row and one igp row.
                Assert.Equal(3 - expected.Split(',').Length, Get<DataGridView>(stap4, "uxScenarioDataGridView").RowCount);
                Assert.Equal((3 - expected.Split(',').Length).ToString(), DataUtil.Instance.ExecuteSimpleQuery("t", "SELECT COUNT(*) FROM scenario_derived_data_igp").Rows[0][0].ToString());
            }
        }

        [Fact]
        public void CumulativeVariables_ForceOneTimeStepAndTheEndResult()
        {
            using (new Dialogs())
            {
                frmHow_SetCriteria stap3 = Criteria();
                RadioButton alle = Get<RadioButton>(stap3, "uxOptiesOverAlleTijdstappenRadioButton");
                // Checking all time steps first shows that adding a cumulative criterion both
                // disables and unchecks that option; removing the criterion enables it again.
                alle.Checked = true;
                Criterium(stap3, "Netto waarde cumul", 50);
                Assert.False(alle.Enabled || alle.Checked);
                Wizard.Click(stap3, "uxCriteriaVerwijderToolStripButton");
                Assert.True(alle.Enabled);

                // Choosing a cumulative variable for an exclusion disables the any-time-step
                // option, checks the end-result option and shows the cumulative euro unit.
                Get<ComboBox>(stap3, "uxUitsluitingscriteriumVariabeleComboBox").Text = "Netto tegenwoordige waarde cumul";
                Assert.False(Get<RadioButton>(stap3, "uxUitsluitingscriteriumTijdstapAlleRadioButton").Enabled);
                Assert.True(Get<RadioButton>(stap3, "uxUitsluitingscriteriumTijdstapOpEindresultaatRadioButton").Checked);
                Assert.Equal("€ (cumulatief)", Get<Label>(stap3, "uxUitsluitingscriteriumEenheidLabel").Text);
            }
        }

        [Fact]
        public void Run_ACriterionWithoutValuesInTheOutput_StopsWithItsMessage()
        {
            using (Dialogs dialogs = new Dialogs())
            {
                // The runs computed no costs and benefits, so their net value is empty.
                frmHow_SetCriteria stap3 = Criteria();
                Criterium(stap3, "Netto waarde", 100);
                Wizard.Next<frmHow_RunOptimisation>(stap3);
                // Exactly one message is seen, and only its last line is compared.
                Assert.Equal(new[] { "Er zijn geen waarden in de output voor criterium 'Netto waarde'." }, dialogs.Seen.Select(t => t.Split('\n').Last()));
            }
        }

        [Theory]
        [InlineData("RegioBeschrijving", "Provincies: Limburg")]
        [InlineData("StatuutBeschrijving", "Statuut: Privaat")]
        [InlineData("ModelId", 3)]
        [InlineData("KlimaatscenarioId", 2)]
        [InlineData("BosId", 1)]
        public void Compatibility_ScenariosThatDifferInRegionStatuteModelClimateOrForest_AreNotComparable(string eigenschap, object waarde)
        {
            Scenarios scenarios = new Scenarios();
            scenarios.SelectionList.Add(DataSim4Tree.Instance.Scenario_Load(mScenarios.Ids["Hoe A"]));
            scenarios.SelectionList.Add(DataSim4Tree.Instance.Scenario_Load(mScenarios.Ids["Hoe B"]));
            // A and B, as loaded from the database, start out compatible; reflection then sets one
            // property of B's loaded Scenario to the case's value, and the check must fail.
            Assert.True(scenarios.CheckCompatibilityScenarioList());
            typeof(Scenario).GetProperty(eigenschap).SetValue(scenarios.SelectionList[1], waarde);
            Assert.False(scenarios.CheckCompatibilityScenarioList());
        }
    }
}
