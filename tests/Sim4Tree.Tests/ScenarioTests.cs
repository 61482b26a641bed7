/*
 * Drives the Sim4Tree WinForms screens in xUnit tests against the shared "Database" collection:
 * scenarios are saved from the wizard, managed, opened again, exported and imported, level-2
 * forests are changed and afforested, and land-use scenarios are run. Each test installs a Dialogs
 * handler, a callback that gets every form shown while it is alive and answers with a
 * DialogResult. The callback fills or clicks controls on that form, and the assertions compare
 * dialogs.All, the " | "-joined titles and messages that were seen. The helpers Beheer, Save,
 * Import and Export wrap one menu or button path each, and New supplies the callback for
 * frmScenarioSave. Delete and Rows work on the scenario tables directly through SQL. Because every
 * test changes the shared database or static Parameters, each one restores them in a finally
 * block.
 */
using System;
using System.Collections.Generic;
using System.IO;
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
    /// Saved scenarios (save, manage, import), level-2 forests and their afforestation, land-use scenarios.
    /// </summary>
    [Collection("Database")]
    public class ScenarioTests
    {

        /// <summary>
        /// Makes current the first row whose cell in column has the same text as value, so an int
        /// such as 9 matches a cell holding 9. First throws if no row matches.
        /// </summary>
        private static void SelectRow(Form f, string grid, string column, object value)
        {
            DataGridView g = Get<DataGridView>(f, grid);
            // The row is chosen through Util.DataGridViewSetCurrentRow by index, so the form
            // reacts to the new current row (pixel captions and button targets depend on it).
            Util.DataGridViewSetCurrentRow(g, g.Rows.Cast<DataGridViewRow>().First(r => r.Cells[column].Value.ToString() == value.ToString()).Index);
        }

        /// <summary>The file chosen in Mono's own open or save dialog: its name in the file-name box, then the button.</summary>
        private static DialogResult ChooseFile(Form f, string file, string button)
        {
            // The file-name box is found as the first ComboBox whose text is still empty. The
            // button is found by its caption ("Open" or "Save"), and the click leaves the dialog's
            // result to that button.
            f.Controls.OfType<ComboBox>().First(c => c.Text == "").Text = file;
            f.Controls.OfType<Button>().First(b => b.Text == button).PerformClick();
            return DialogResult.None;
        }

        // A land-use scenario chosen in step 1 steers only the level-1 afforestation: the new stand gets the area asked for.
        [Theory]
        [InlineData(0)]
        [InlineData(1)]
        public void N2Forests_FromStep1_AreRenamedAfforestedShownAndDeleted(int scenarioLandUseId)
        {
            // A static setting read by the forms; the finally block always puts it back to 0 so
            // later tests see no land-use scenario.
            Parameters.ScenarioLandUseId = scenarioLandUseId;
            // A copy of 'Populier' (forest 9, one zone, one stand, its 24 pixels) to change.
            DataUtil.Instance.ExecuteScript("insert into forest values (9, 'Kopie', '', ''); insert into zone values (9, 'Kopie zone', 9); insert into stand values (9, 'Kopie bestand', 9, 9);" +
                " create temp table t9 as select * from pixel where pxl_forest_id = 1; update t9 set pxl_id = pxl_id + 9000, pxl_forest_id = 9, pxl_zone_id = 9, pxl_stand_id = 9;" +
                " insert into pixel select * from t9; drop table t9;");
            // Reloads the cached forest, zone and stand tables, so the forms see forest 9 that the
            // SQL above inserted behind their back.
            DataSim4Tree.Instance.Load_Forest_DataTable_Full();
            DataSim4Tree.Instance.Load_Zone_DataTable_Full();
            DataSim4Tree.Instance.Load_Stand_DataTable_Full();
            // The rename prompt takes these in turn: "Populier" already exists and is refused, and
            // then "Hernoemd" is accepted.
            Queue<string> names = new Queue<string>(new[] { "Populier", "Hernoemd" });
            // The afforestation dialog takes these in turn: "Kopie bestand" is a stand of the
            // forest already and is refused, and then "Aanplant" creates the new stand.
            Queue<string> stands = new Queue<string>(new[] { "Kopie bestand", "Aanplant" });
            // Collects the pixel group box caption at three moments: before the changes, after the
            // afforestation, and after the stand is deleted.
            List<string> pixels = new List<string>();
            try
            {
                using (frmUitgangssituatie stap1 = new frmUitgangssituatie())
                using (Dialogs dialogs = new Dialogs(f =>
                {
                    // The whole scenario runs inside frmN2Change's handler, while the dialog is
                    // shown, and Cancel then closes it.
                    if (f is frmN2Change)
                    {
                        SelectRow(f, "uxBestaandeBossenDataGridView", "for_id", 9);
                        pixels.Add(Get<GroupBox>(f, "uxPixelsGroupBox").Text);
                        // An existing name is refused, then the forest is renamed.
                        Get<ToolStripButton>(f, "uxBestaandeBossenWijzigNaamToolStripButton").PerformClick();
                        // The second click gets the next queued name, "Hernoemd", after the first
                        // attempt ended in the update error.
                        Get<ToolStripButton>(f, "uxBestaandeBossenWijzigNaamToolStripButton").PerformClick();
                        // Opens frmN2Bebossing, which the branch below answers. Afterwards the
                        // forest holds the copied stand and the new one.
                        Get<ToolStripButton>(f, "uxBestaandeBossenBebossingToolStripButton").PerformClick();
                        // Limits the pixel list to the current stand, so the caption counts only
                        // the new stand's pixels, 10 in the assertion.
                        Get<RadioButton>(f, "uxPixelsToon1BestandRadioButton").PerformClick();
                        pixels.Add(Get<GroupBox>(f, "uxPixelsGroupBox").Text);
                        SelectRow(f, "uxBestandenDataGridView", "sta_name", "Kopie bestand");
                        // Removing "Kopie bestand" takes its 24 copied pixels with it, so the
                        // forest caption then shows the 10 afforested pixels.
                        Get<ToolStripButton>(f, "uxBestandenVerwijderToolStripButton").PerformClick();
                        SelectRow(f, "uxBestaandeBossenDataGridView", "for_id", 9);
                        pixels.Add(Get<GroupBox>(f, "uxPixelsGroupBox").Text);
                        // Deletes the renamed forest after confirmation; the check after the using
                        // block proves no pixel of forest 9 is left.
                        Get<ToolStripButton>(f, "uxBestaandeBossenVerwijderToolStripButton").PerformClick();
                        return DialogResult.Cancel;
                    }
                    if (f is frmN2Bebossing)
                    {
                        // A stand name the forest has already is refused and the dialog stays open.
                        Get<TextBox>(f, "uxOppervlakteTextBox").Text = "1";
                        Get<RadioButton>(f, "uxZoneNieuwRadioButton").Checked = true;
                        Get<TextBox>(f, "uxZoneNieuwTextBox").Text = "Nieuwe zone";
                        Get<TextBox>(f, "uxBestandNieuwTextBox").Text = stands.Dequeue();
                        Get<Button>(f, "uxOKButton").PerformClick();
                        // Runs only while a name remains: the first OK is refused because the
                        // forest already has that stand, and the second name is then tried in the
                        // same open dialog.
                        if (stands.Count > 0) { Get<TextBox>(f, "uxBestandNieuwTextBox").Text = stands.Dequeue(); Get<Button>(f, "uxOKButton").PerformClick(); }
                        // None leaves closing to the form itself, which closes after the accepted
                        // OK.
                        return DialogResult.None;
                    }
                    // The rename prompt gets the next queued name. Every "Geef ..." prompt is
                    // answered OK, and each other message box (errors, confirmations, the
                    // afforestation notice) is answered Yes.
                    if (f.Text == "Geef bos een nieuwe naam") f.Controls.OfType<TextBox>().First().Text = names.Dequeue();
                    return f.Text.StartsWith("Geef") ? DialogResult.OK : DialogResult.Yes;
                }))
                {
                    stap1.Show();
                    // Opens frmN2Change, and the handler above runs while it is shown. All dialogs
                    // have been answered once the click returns.
                    Get<Button>(stap1, "uxN2ChangeButton").PerformClick();
                    // Each refused try still shows its error and reopens the input: rename twice,
                    // then afforestation with one refused stand name, then the two delete
                    // confirmations. "\r" is dropped so the comparison does not depend on line
                    // endings.
                    Assert.Equal("Bosgegevens (N2) bekijken / aanpassen | Geef bos een nieuwe naam | Error: probleem bij het update.\n\nVermoedelijk bestaat er reeds een bos met de naam 'Populier'."
                        + " | Geef bos een nieuwe naam | Bebossing N2 voor 'Hernoemd' | Error: het opgegeven nieuwe bestand bestaat reeds. | 1 hectaren bebossing gecreëerd."
                        + " | Verwijder bestand 'Kopie bestand'? | Verwijder bos 'Hernoemd' volledig?", dialogs.All.Replace("\r", ""));
                    Assert.Equal(new[] { "Pixels van bos 'Kopie' (24)", "Pixels van bestand 'Aanplant' (10)", "Pixels van bos 'Hernoemd' (10)" }, pixels);
                    // Step 1's forest list now holds only 'Populier', so the deleted forest 9 no
                    // longer appears there.
                    Assert.Equal(new object[] { "Populier" }, Get<ComboBox>(stap1, "uxBosComboBox").Items.Cast<System.Data.DataRowView>().Select(r => r["for_name"]));
                }
                Assert.Equal("0", Scalar("select count(*) from pixel where pxl_forest_id = 9"));
            }
            finally
            {
                Parameters.ScenarioLandUseId = 0;
                // Removes forest 9 again even after a failure, in dependency order (pixels,
                // stands, zones, forest last), then reloads the cached tables.
                DataUtil.Instance.ExecuteScript("delete from pixel where pxl_forest_id = 9; delete from stand where sta_forest_id = 9; delete from zone where zon_forest_id = 9; delete from forest where for_id = 9;");
                DataSim4Tree.Instance.Load_Forest_DataTable_Full();
                DataSim4Tree.Instance.Load_Zone_DataTable_Full();
                DataSim4Tree.Instance.Load_Stand_DataTable_Full();
            }
        }

        /// <summary>Extra → "Scenario's beheren..." with answer for its dialogs; frmScenario itself is handed to manage.</summary>
        private static string Beheer(Func<Form, DialogResult> manage, Func<Form, DialogResult> answer = null)
        {
            // frmScenario goes to manage and every other dialog goes to answer, which defaults to
            // Yes. The returned text lists all dialogs that were seen, the manager's own title
            // included.
            using (frmWelkom welkom = new frmWelkom())
            using (Dialogs dialogs = new Dialogs(f => f is frmScenario ? manage(f) : (answer ?? (x => DialogResult.Yes))(f)))
            {
                Get<ToolStripMenuItem>(welkom, "uxScenarioBeheerToolStripMenuItem").PerformClick();
                return dialogs.All;
            }
        }

        /// <summary>
        /// The first file carries no VERSIE marker and counts as an old scenario. The second names
        /// version 3.9, which the message refuses against 4.2.
        /// </summary>
        [Theory]
        [InlineData("naam\tbeschrijving\n", "U laadt een scenario uit een oudere Sim4Tree versie.\nDeze is niet meer compatibel met de huidige versie.")]
        [InlineData("naam\tVERSIE\n3.9VERSIE\nDERIVED DATA\n", "U laadt een scenario uit Sim4Tree versie 3.9 en deze is niet meer compatibel met versie 4.2.")]
        public void Import_OfAFileWithoutOrWithAnOlderDatabaseVersion_IsRefused(string text, string message)
        {
            string file = DatabaseFixture.Dir + "oud.csv";
            File.WriteAllText(file, text);
            string scenarios = Scalar("select count(*) from scenario");
            // Only the Open dialog and the refusal message should appear, and the scenario count
            // must stay the same, so nothing was stored.
            string seen = Beheer(f =>
            {
                Get<ToolStripButton>(f, "uxImporteer").PerformClick();
                return DialogResult.Cancel;
            }, f => f.Text == "Open" ? ChooseFile(f, file, "Open") : DialogResult.OK);
            Assert.Equal("Beheerscenario's | Open | " + message, seen);
            Assert.Equal(scenarios, Scalar("select count(*) from scenario"));
            File.Delete(file);
        }

        /// <summary>The toolbar's "Scenario Opslaan" on a wizard step; fill sets frmScenarioSave and closes it.</summary>
        internal static string Save(Form step, Func<Form, DialogResult> fill)
        {
            // frmScenarioSave is handled by fill; every other dialog, such as a confirmation, is
            // answered OK.
            using (Dialogs dialogs = new Dialogs(f => f is frmScenarioSave ? fill(f) : DialogResult.OK))
            {
                Get<ToolStripButton>(step, "uxToolStripButtonSaveScenario").PerformClick();
                return dialogs.All;
            }
        }

        /// <summary>
        /// Returns a handler for frmScenarioSave. It answers OK only when the form enabled its OK
        /// button for that name, otherwise Cancel. For "  " the button stays disabled, so nothing
        /// is saved and only the save dialog's title is recorded.
        /// </summary>
        internal static Func<Form, DialogResult> New(string name, string description = "")
        {
            return f =>
            {
                Get<TextBox>(f, "uxNaamTextBox").Text = name;
                Get<TextBox>(f, "uxBeschrijvingTextBox").Text = description;
                return Get<Button>(f, "uxOKButton").Enabled ? DialogResult.OK : DialogResult.Cancel;
            };
        }

        /// <summary>Removes the scenarios a test saved, with their rows.</summary>
        private static void Delete(string condition)
        {
            // The ids subquery reads the scenario table, so the derived-data and output rows must
            // go before the scenario rows themselves. The condition is pasted into the SQL as it
            // stands.
            string ids = "(select sce_id from scenario where " + condition + ")";
            DataUtil.Instance.ExecuteScript("delete from scenario_derived_data where sdd_scenario_id in " + ids + "; delete from output_derived_data_save_n1 where odds_scenario_id in " + ids
                + "; delete from output_derived_data_save_n2 where odds_scenario_id in " + ids + "; delete from scenario where " + condition + ";");
        }

        /// <summary>
        /// Takes the highest id for the name, so with duplicates the newest scenario is returned.
        /// </summary>
        private static string Id(string name) { return Scalar("select max(sce_id) from scenario where sce_name = '" + name + "'"); }

        /// <summary>
        /// A saved scenario's rows as text, without its id, name, description and save time; decimals to the 15
        /// digits that a scenario file carries.
        /// </summary>
        private static string Rows(string id, int level)
        {
            // extra_float_digits = 0 prints float8 with 15 significant digits, matching the file
            // format, so exported and imported rows compare equal. Each table's rows are ordered
            // by id and prefixed with their count, so missing or extra rows change the text.
            return Scalar("set extra_float_digits = 0; select (select to_jsonb(s) - 'sce_id' - 'sce_name' - 'sce_description' - 'sce_saved_timestamp' from scenario s where sce_id = " + id + ")::text"
                + " || (select count(*) || string_agg((to_jsonb(d) - 'sdd_scenario_id')::text, '' order by sdd_output_derived_data_id) from scenario_derived_data d where sdd_scenario_id = " + id + ")"
                + " || (select count(*) || coalesce(string_agg((to_jsonb(o) - 'odds_scenario_id')::text, '' order by odds_id), '') from output_derived_data_save_n" + level + " o where odds_scenario_id = " + id + "); reset extra_float_digits;");
        }

        [Fact]
        public void Save_FromTheToolbar_StoresANewScenario_OverwritesIt_AndRefusesAnEmptyName()
        {
            // Wizard.Run leaves the results screen open; the finally block closes it and deletes
            // 'Bewaard' whatever fails.
            try
            {
                frmResultsTable results = Wizard.Run();
                string scenarios = Scalar("select count(*) from scenario");
                // A blank name yields only the save dialog's own title and stores nothing.
                Assert.Equal("Bewaar scenario - Scenario: Test", Save(results, New("  ")));
                Assert.Equal(scenarios, Scalar("select count(*) from scenario"));

                Assert.EndsWith("Gelukt, scenario 'Bewaard' bewaard.", Save(results, New("Bewaard", "Eerste run")));
                string id = Id("Bewaard");
                // Level 1 with the given description; model 2 and start year 2020 are what the
                // default run was expected to store.
                Assert.Equal("1|Eerste run|2|2020", Scalar("select sce_decision_making_level || '|' || sce_description || '|' || sce_model_id || '|' || sce_start_year from scenario where sce_id = " + id));
                // One derived-data row per distinct (time step, species, diameter class) of the
                // run's output, and below, one saved output row per output row.
                Assert.Equal(Scalar("select count(*) from (select distinct odd_time_step, odd_species_id, odd_diameter_class_id from output_derived_data_n1) g"), Scalar("select count(*) from scenario_derived_data where sdd_scenario_id = " + id));
                Assert.Equal(Scalar("select count(*) from output_derived_data_n1"), Scalar("select count(*) from output_derived_data_save_n1 where odds_scenario_id = " + id));
                // Fingerprint of the first save, compared after overwriting.
                string rows = Rows(id, 1);

                // Overwriting the scenario picked in the grid replaces its rows.
                Save(results, f =>
                {
                    // Switches the dialog to overwrite mode; the grid row picked next is the
                    // scenario that gets replaced.
                    Get<RadioButton>(f, "uxOverschrijvenRadioButton").PerformClick();
                    SelectRow(f, "uxScenarioDataGridView", "sce_name", "Bewaard");
                    return DialogResult.OK;
                });
                // Overwriting keeps the id and gives identical rows, and the scenario count rose
                // by one only for the first save.
                Assert.Equal(id, Id("Bewaard"));
                Assert.Equal(rows, Rows(id, 1));
                Assert.Equal((int.Parse(scenarios) + 1).ToString(), Scalar("select count(*) from scenario"));
            }
            finally
            {
                Wizard.Close();
                Delete("sce_name = 'Bewaard'");
            }
        }

        [Fact]
        public void Manage_RenamesDescribesCopiesDeletesAndChoosesSavedScenarios_AndTheNextRunWorks()
        {
            try
            {
                frmResultsTable results = Wizard.Run();
                // Two scenarios are saved from one run: "Beheer" gets renamed and described, and
                // "Weg" gets deleted.
                Save(results, New("Beheer", "oud"));
                Save(results, New("Weg"));
                string weg = Id("Weg");
                Wizard.Close();
                // The pixel table's oid, to detect below that choosing a scenario recreated the
                // table.
                string pixel = Scalar("select 'pixel'::regclass::oid"), copied = null;
                List<string> names = null;
                // Text for the two input prompts, keyed by their titles.
                Dictionary<string, string> input = new Dictionary<string, string> { { "Geef scenario een nieuwe naam", "Beheer 2" }, { "Geef nieuwe scenariobeschrijving", "nieuw" } };
                string seen = Beheer(f =>
                {
                    SelectRow(f, "uxScenarioN1DataGridView", "sce_name", "Beheer");
                    Get<ToolStripButton>(f, "uxWijzigNaamToolStripButton").PerformClick();
                    Get<ToolStripButton>(f, "uxWijzigBeschrijvingToolStripButton").PerformClick();
                    // The grid is copied to the clipboard as tab-separated lines, checked below
                    // for the new name and description.
                    Get<ToolStripButton>(f, "uxCopyGridToClipboardToolStripButton").PerformClick();
                    copied = Clipboard.GetText();
                    SelectRow(f, "uxScenarioN1DataGridView", "sce_name", "Weg");
                    Get<ToolStripButton>(f, "uxVerwijderToolStripButton").PerformClick();
                    DataGridView n1 = Get<DataGridView>(f, "uxScenarioN1DataGridView");
                    // The grid's names after the deletion, to check that "Beheer 2" is there and
                    // "Weg" is gone.
                    names = n1.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["sce_name"].Value.ToString()).ToList();
                    // Double-clicking a scenario chooses it and closes the dialog.
                    SelectRow(f, "uxScenarioN1DataGridView", "sce_name", "Beheer 2");
                    // Raises the grid's double-click, which chooses "Beheer 2" and closes the
                    // manager, so the handler returns None.
                    Raise(n1, "OnDoubleClick");
                    return DialogResult.None;
                }, f =>
                {
                    if (input.ContainsKey(f.Text)) f.Controls.OfType<TextBox>().First().Text = input[f.Text];
                    // Prompts get their text and OK; the delete confirmation gets Yes.
                    return input.ContainsKey(f.Text) ? DialogResult.OK : DialogResult.Yes;
                });
                Assert.Equal("Beheerscenario's | Geef scenario een nieuwe naam | Geef nieuwe scenariobeschrijving | Scenario 'Weg' verwijderen?", seen);
                Assert.Contains(copied.Split('\n'), l => l.Contains("Beheer 2\t") && l.Contains("\tnieuw\t"));
                Assert.Contains("Beheer 2", names);
                Assert.DoesNotContain("Weg", names);
                Assert.Equal("nieuw", Scalar("select sce_description from scenario where sce_name = 'Beheer 2'"));
                // The deleted scenario leaves no scenario, derived-data or saved-output rows.
                Assert.Equal("0 0 0", Scalar("select (select count(*) from scenario where sce_id = " + weg + ") || ' ' || (select count(*) from scenario_derived_data where sdd_scenario_id = " + weg
                    + ") || ' ' || (select count(*) from output_derived_data_save_n1 where odds_scenario_id = " + weg + ")"));
                // Choosing a scenario rebuilt the pixel table (and its views) for its start year; a run still works.
                Assert.NotEqual(pixel, Scalar("select 'pixel'::regclass::oid"));
                // A new run after the table was rebuilt must still produce level-1 output.
                Wizard.Run();
                Assert.NotEqual("0", Scalar("select count(*) from output_derived_data_n1"));
            }
            finally
            {
                Wizard.Close();
                Delete("sce_name in ('Beheer', 'Beheer 2', 'Weg')");
            }
        }

        [Fact]
        public void Open_InStep1_RestoresItsSettingsAndRulesInEveryStep_AndItsRunGivesItsResults()
        {
            // Fingerprint of a run: row count and two derived columns summed and rounded to 6
            // decimals.
            Func<string> output = () => Scalar("select count(*) || ' ' || round(sum(odd_derived_2)::numeric, 6) || ' ' || round(sum(odd_derived_41)::numeric, 6) from output_derived_data_n1");
            // Afforestation and felling rules as text: species, selection percentage, rotation and
            // hectares per rule.
            Func<string> rules = () => string.Join("|", Parameters.KapregimeVerjongingRegels.List.Select(r => r.SpeciesName + " " + r.ProcentSelectie + " " + r.Bedrijfstijd + " " + r.AantalHectaren));
            try
            {
                // A default run saved as "Open 2030" gives the grid a second scenario next to the
                // one that is opened.
                Save(Wizard.Run(), New("Open 2030"));
                Wizard.Close();
                // Provinces 1 and 2 to 2035, land use 'Gemengd', 2 ha NPH, Zomereik partly felled at 40 years, at most 0.2 ha a year, costs and benefits.
                frmResultsTable results;
                // frmBosBeheer gets WizardTests.Detail with "50" and "40" (partly felled at 40
                // years), and other dialogs are answered by Wizard.Answer(3).
                using (Dialogs dialogs = new Dialogs(f => f is frmBosBeheer ? WizardTests.Detail(f, "50", "40") : Wizard.Answer(3)(f)))
                {
                    results = Wizard.Run(regios: new[] { 1, 2 }, tot: 2035, kostenBaten: true, scenarioLandUseId: 3, dialogs: dialogs, set: f =>
                    {
                        if (f is frmNPHtoekennen) WizardTests.Nph(f, 2);
                        // Only frmBeheerInit goes on: Zomereik's rule is detailed and the felled
                        // area capped at 0.2 a year.
                        if (!(f is frmBeheerInit)) return;
                        DataGridView grid = Get<DataGridView>(f, "uxKapregimeVerjongingDataGridView");
                        Util.DataGridViewSetCurrentRow(grid, grid.Rows.Cast<DataGridViewRow>().First(r => r.Cells["uxKapregimeVerjongingSpeciesNameColumn"].Value.ToString() == "Zomereik").Index);
                        Wizard.Click(f, "uxKapregimeVerjongingDetaillerenToolStripButton");
                        Get<RadioButton>(f, "uxMaxGekapteOppervlakteRadioButton").Checked = true;
                        Get<TextBox>(f, "uxMaxGekapteOppervlakteTextBox").Text = "0.2";
                    });
                }
                Save(results, New("Open 2035"));
                // Rules and output are taken before Close, to be compared with the reopened
                // scenario's steps and run.
                string regels = rules(), resultaat = output();
                Wizard.Close();

                using (new Dialogs(f =>
                {
                    // Every other dialog goes to Wizard.Answer(). In the manager, "Open 2035" is
                    // chosen with the OK button, which closes it.
                    if (!(f is frmScenario)) return Wizard.Answer()(f);
                    SelectRow(f, "uxScenarioN1DataGridView", "sce_name", "Open 2035");
                    Get<ToolStripButton>(f, "uxOKToolStripButton").PerformClick();
                    return DialogResult.None;
                }))
                {
                    // A new step 1 named "Nieuw"; opening the scenario must then replace its name
                    // and land use.
                    frmUitgangssituatie stap1 = Wizard.Uitgangssituatie(naam: "Nieuw");
                    Get<Button>(stap1, "uxScenarioOpenenButton").PerformClick();
                    Assert.Equal("Open 2035 Gemengd", Get<TextBox>(stap1, "uxScenarioNaamTextBox").Text + " " + Get<TextBox>(stap1, "uxScenarioLandUseTextBox").Text);
                    // Each Next moves to the next step. The restored regions, end year, cap, rules
                    // and costs-and-benefits flag are checked on the step that shows them.
                    frmInit stap2 = Wizard.Next<frmInit>(stap1);
                    Assert.Equal("1 2 2035", string.Join(" ", Util.CheckedListBoxValuesToIntList(Get<CheckedListBox>(stap2, "uxRegioCheckedListBox"))) + " " + Get<ComboBox>(stap2, "uxSimulatieduurComboBox").Text);
                    frmBeheerInit stap4 = Wizard.Next<frmBeheerInit>(Wizard.Next<frmNPHtoekennen>(stap2));
                    Assert.Equal("0.2", Get<TextBox>(stap4, "uxMaxGekapteOppervlakteTextBox").Text);
                    Assert.Equal(regels, rules());
                    frmKostenBatenBedragen stap5 = Wizard.Next<frmKostenBatenBedragen>(stap4);
                    Assert.True(Get<CheckBox>(stap5, "uxKostenBatenBerekenTijdensSimulatieCheckBox").Checked);
                    Wizard.Next<frmResultsTable>(stap5);
                }
                // The run of the reopened scenario gives the same fingerprint as the saved run.
                Assert.Equal(resultaat, output());
            }
            finally
            {
                Wizard.Close();
                // The afforestation pixels and the NPH list are held by static state, so they are
                // cleared for later tests.
                Bebossing.Instance.Delete_Alle_Pixels();
                Parameters.NPH.ClearPixelsAndList();
                Delete("sce_name like 'Open 20%'");
            }
        }

        /// <summary>The results screen's "Exporteer scenario" into file.</summary>
        private static void Export(frmResultsTable results, string file)
        {
            File.Delete(file);
            using (new Dialogs(f => f.Text == "Save As" ? ChooseFile(f, file, "Save") : DialogResult.OK))
                Get<Button>(results, "btnBewaarScenarioOpDisk").PerformClick();
        }

        /// <summary>frmScenario's "Importeer scenario" of file; answer takes the other dialogs. Returns them and the level-2 grid's scenarios.</summary>
        private static string Import(string file, Func<Form, DialogResult> answer = null, List<string> n2 = null)
        {
            return Beheer(f =>
            {
                Get<ToolStripButton>(f, "uxImporteer").PerformClick();
                // After importing, the level-2 grid's rows are added as "forest id forest name"
                // when a list is given.
                n2?.AddRange(Get<DataGridView>(f, "uxScenarioN2DataGridView").Rows.Cast<DataGridViewRow>().Select(r => r.Cells["sce_n2_forest_id"].Value + " " + r.Cells["for_name"].Value));
                return DialogResult.Cancel;
            }, f => f.Text == "Open" ? ChooseFile(f, file, "Open") : (answer ?? (x => DialogResult.OK))(f));
        }

        /// <summary>
        /// The message shown when an import fails after the scenario row was stored and everything
        /// is rolled back.
        /// </summary>
        private const string Rolled = "Bij het importeren van uw scenario werd een fout onderschept.\nHierdoor is het gehele scenario teruggedraaid.";

        [Fact]
        public void Import_OfAnExportedScenario_GivesTheSameRows_AndAnErrorRollsItBack()
        {
            string file = DatabaseFixture.Dir + "export.csv", bad = DatabaseFixture.Dir + "fout.csv";
            try
            {
                frmResultsTable results = Wizard.Run();
                Save(results, New("Origineel"));
                Export(results, file);
                Wizard.Close();
                string scenarios = Scalar("select count(*) from scenario");

                // A derived value that is no number stops the import after the scenario was stored: it is removed again.
                string[] parts = File.ReadAllText(file).Split(new[] { "DERIVED DATA\n" }, StringSplitOptions.None);
                string[] fields = parts[1].Split('\t');
                fields[6] = "x";
                parts[1] = string.Join("\t", fields);
                File.WriteAllText(bad, string.Join("DERIVED DATA\n", parts));
                // The broken file shows the rollback message and leaves the scenario count
                // unchanged.
                Assert.Equal("Beheerscenario's | Open | " + Rolled, Import(bad));
                Assert.Equal(scenarios, Scalar("select count(*) from scenario"));

                Assert.Equal("Beheerscenario's | Open | Scenario opgeladen", Import(file));
                // The newest scenario is the one just imported; its description marks it as coming
                // from a file.
                string id = Scalar("select max(sce_id) from scenario");
                Assert.Equal("Scenario uit excel bestand", Scalar("select sce_description from scenario where sce_id = " + id));
                // Apart from id, name, description and time, the imported rows equal those of the
                // saved original.
                Assert.Equal(Rows(Id("Origineel"), 1), Rows(id, 1));
            }
            finally
            {
                Wizard.Close();
                Delete("sce_name = 'Origineel' or sce_description = 'Scenario uit excel bestand'");
                File.Delete(file);
                File.Delete(bad);
            }
        }

        [Fact]
        public void Level2_RunOverAZone_GivesLevel2Results_AndItsExportImportsAsANewOrTheSameForest()
        {
            string file = DatabaseFixture.Dir + "populier.csv";
            // The escaped underscore matches a literal "_", so only the copies named
            // "Populier_..." match, not 'Populier' itself.
            string forests = "(select for_id from forest where for_name like 'Populier\\_%')";
            try
            {
                // Step 1 level 2 with 'Populier', step 2 its zone 'Noord' as the region.
                frmResultsTable results = Wizard.Run(bosId: 1, set: f =>
                {
                    // Only step 2 is changed: the region type becomes zones and zone 1 is checked.
                    if (!(f is frmInit)) return;
                    Get<RadioButton>(f, "uxIHDgebieden_Zone_RadioButton").Checked = true;
                    Util.CheckedListBoxSetCheckStateUsingIntListValues(Get<CheckedListBox>(f, "uxRegioCheckedListBox"), new List<int> { 1 });
                });
                // A level-2 run fills only level-2 output: no level-1 rows, zone 1 only and stands
                // 1 and 2.
                Assert.Equal("0 1 1,2", Scalar("select (select count(*) from output_derived_data_n1) || ' ' || string_agg(distinct odd_pixel_zone_id::text, ',') || ' ' || string_agg(distinct odd_pixel_stand_id::text, ',') from output_derived_data_n2"));
                Export(results, file);
                Wizard.Close();

                // The forest exists: No imports a new forest with its zones, stands and pixels (in pixel and pixel_2010).
                List<string> n2 = new List<string>();
                // Because 'Populier' exists, the import asks. No brings in a new forest, and the
                // n2 list receives the level-2 grid's rows.
                Assert.Equal("Beheerscenario's | Open | Bos Populier bestaat reeds.\nWilt u hetzelfde bos gebruiken druk dan op Ja.\nIndien u op nee drukt wordt een nieuw bos geïmporteerd. | Scenario opgeladen",
                    Import(file, f => DialogResult.No, n2));
                // The newest copy is the forest this import created.
                string bos = Scalar("select max(for_id) from forest where for_id in " + forests);
                // The copy gets 2 zones and 3 stands, and its 24 pixels in both pixel and
                // pixel_2010.
                Assert.Equal("2 3 24 24", Scalar("select (select count(*) from zone where zon_forest_id = " + bos + ") || ' ' || (select count(*) from stand where sta_forest_id = " + bos
                    + ") || ' ' || (select count(*) from pixel where pxl_forest_id = " + bos + ") || ' ' || (select count(*) from pixel_2010 where pxl_forest_id = " + bos + ")"));
                // The copied pixels keep the original ages and restrictions, compared as sums.
                Assert.Equal(Scalar("select sum(pxl_age_in_reference_year) || ' ' || sum(pxl_restriction) from pixel where pxl_forest_id = 1"), Scalar("select sum(pxl_age_in_reference_year) || ' ' || sum(pxl_restriction) from pixel where pxl_forest_id = " + bos));
                Assert.Contains(n2, r => r.StartsWith(bos + " Populier_"));

                // Yes takes the existing forest.
                Assert.EndsWith("Scenario opgeladen", Import(file, f => DialogResult.Yes));
                Assert.Equal("1 2 1", Scalar("select count(*) || ' ' || max(sce_decision_making_level) || ' ' || max(sce_n2_forest_id) from scenario where sce_id = (select max(sce_id) from scenario)"));
                Assert.Equal("1", Scalar("select count(*) from forest where for_id in " + forests));
            }
            finally
            {
                Wizard.Close();
                Delete("sce_description = 'Scenario uit excel bestand'");
                // Removes every 'Populier_' copy from both pixel tables, then stands, zones and
                // forests, and reloads the cached tables.
                DataUtil.Instance.ExecuteScript("delete from pixel where pxl_forest_id in " + forests + "; delete from pixel_2010 where pxl_forest_id in " + forests + "; delete from stand where sta_forest_id in " + forests
                    + "; delete from zone where zon_forest_id in " + forests + "; delete from forest where for_id in " + forests + ";");
                DataSim4Tree.Instance.Load_Forest_DataTable_Full();
                DataSim4Tree.Instance.Load_Zone_DataTable_Full();
                DataSim4Tree.Instance.Load_Stand_DataTable_Full();
                File.Delete(file);
            }
        }

        /// <summary>
        /// 'Ontbossing' (2): 4 afforestation pixels, simulated pixels deforested at the time steps 1, 2 and 4 (the one of
        /// step 3 has an undefined site class); 'Gemengd' (3): 12 afforestation pixels, deforestation at the steps 2, 3 and 4.
        /// </summary>
        [Theory]
        [InlineData(2, "Ontbossing", 4, "1 2 4")]
        [InlineData(3, "Gemengd", 12, "2 3 4")]
        public void LandUse_ChosenInStep1_AddsTheAfforestationRule_AndAppliesItsAfforestationAndDeforestationPerTimeStep(int id, string naam, int ha, string ontbost)
        {
            try
            {
                // Wizard.Answer(id) answers the run's dialogs for this land-use scenario, and the
                // run's messages are collected here.
                using (Dialogs dialogs = new Dialogs(Wizard.Answer(id)))
                {
                    Wizard.Run(regios: new[] { 1, 2 }, tot: 2040, scenarioLandUseId: id, dialogs: dialogs);
                    Assert.Contains(ha + " hectaren nieuw bos behorend tot landgebruikscenario '" + naam + "' werden automatisch virtueel gecreëerd.", dialogs.All);
                }
                // Choosing the land use in step 1 sets its name and adds the afforestation species
                // to the felling and regeneration rules.
                Assert.Equal(naam, Parameters.ScenarioLandUseName);
                Assert.True(Parameters.KapregimeVerjongingRegels.SpeciesExistsInList(Bebossing.Instance.Bebossing_SpeciesId));
                // At time step 0, species 80 has as many output rows as pxl_s has afforestation
                // pixels, ha of each.
                Assert.Equal(ha + " " + ha, Scalar("select count(*) || ' ' || (select count(*) from pxl_s where pxl_aff > 0) from output_hard_data where ohd_time_step = 0 and ohd_species_id = 80"));
                // Each simulated pixel that the scenario deforests is felled in its time step.
                Assert.Equal("0", Scalar("select count(*) filter (where not ohd_chop_down) from output_hard_data join pxl_s on pxl_id = ohd_pixel_id where pxl_def > 0 and pxl_def = ohd_time_step"));
                // The time steps in which that felling happened, as listed in the summary.
                Assert.Equal(ontbost, Scalar("select string_agg(distinct ohd_time_step::text, ' ') from output_hard_data join pxl_s on pxl_id = ohd_pixel_id where pxl_def > 0 and pxl_def = ohd_time_step"));
            }
            finally
            {
                Wizard.Close();
                Bebossing.Instance.Delete_Alle_Pixels();
            }
        }
    }
}
