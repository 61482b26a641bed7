/*
 * Drives the what-if wizard end to end through the program's own forms. Each test opens steps with
 * the Wizard helpers (Uitgangssituatie, Init, Next, Run), sets controls found by name with Get,
 * and checks the screen, the shared Parameters state and database rows read back through Scalar.
 * Dialogs the program opens go to the function given to a Dialogs instance, which may fill in and
 * confirm them; the texts it saw are checked through All or Seen. Each test ends in a finally that
 * calls Wizard.Close, and tests that write pixels, NPH marks or configuration rows also remove
 * those. All tests sit in the xUnit "Database" collection, so they do not run in parallel.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Sim4Tree.Classes;
using Sim4Tree.Forms;
using Util_Library;
using Xunit;
using static Sim4Tree.Tests.DatabaseFixture;

namespace Sim4Tree.Tests
{
    /// <summary>The what-if wizard at level 1 (and the route at level 2): its steps, the run and the results.</summary>
    [Collection("Database")]
    public class WizardTests
    {
        /// <summary>
        /// Joins one column's cell values over all rows with "|", so a whole grid column can be
        /// compared with a single string_agg result from SQL; a null cell becomes an empty entry
        /// between the separators.
        /// </summary>
        private static string Column(DataGridView grid, string column) { return string.Join("|", grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[column].Value)); }

        /// <summary>
        /// Reaches step 4 at level 1 with Wizard's defaults (province 1, end year 2030) and passes
        /// step 3 unchanged. Every caller runs inside a using Dialogs, which the step-1 dialogs
        /// need.
        /// </summary>
        private static frmBeheerInit Stap4(string opbrengsttabel = null)
        {
            frmInit stap2 = Wizard.Init(Wizard.Uitgangssituatie());
            // The yield-table year belongs to step 2, so it has to be set here, before Next leaves
            // that form.
            if (opbrengsttabel != null) Get<ComboBox>(stap2, "uxModelYearComboBox").SelectedItem = opbrengsttabel;
            // Read inside out: step 2 → step 3 (frmNPHtoekennen, shown only at level 1) → step 4.
            return Wizard.Next<frmBeheerInit>(Wizard.Next<frmNPHtoekennen>(stap2));
        }

        /// <summary>In step 3: NPH on, with ha hectares of the first species; returns the step's grid.</summary>
        internal static DataGridView Nph(Form stap3, int ha)
        {
            // NPH is switched on through OnClick, the handler a mouse click reaches, rather than
            // by setting Checked.
            Raise(Get<CheckBox>(stap3, "uxNPHtoekennenCheckBox"), "OnClick");
            DataGridView grid = Get<DataGridView>(stap3, "uxNPHinputDataGridView");
            // Writing the cell value does not end an edit by itself, so OnCellEndEdit is raised
            // next for column BerekendOpp, row 0, to make the form recompute the row as it does
            // after typing.
            grid.Rows[0].Cells["BerekendOpp"].Value = ha;
            Raise(grid, "OnCellEndEdit", new DataGridViewCellEventArgs(grid.Columns["BerekendOpp"].Index, 0));
            return grid;
        }

        /// <summary>In frmBosBeheer: part of the species (percentage, region ids of a region type) with a custom rotation.</summary>
        internal static DialogResult Detail(Form f, string procent, string bedrijfstijd, string regioType = null, int regio = 0)
        {
            // With a region type, the rule is first limited to that single region; with null the
            // form's own region choice stays.
            if (regioType != null)
            {
                Get<RadioButton>(f, regioType).Checked = true;
                Util.CheckedListBoxSetCheckStateUsingIntListValues(Get<CheckedListBox>(f, "uxRegioCheckedListBox"), new List<int> { regio });
            }
            Get<TextBox>(f, "uxProcentSelectieTextBox").Text = procent;
            Get<RadioButton>(f, "uxTijdstipKappenAangepasteBedrijfstijdRadioButton").Checked = true;
            Get<ComboBox>(f, "uxTijdstipKappenAangepasteBedrijfstijdComboBox").Text = bedrijfstijd;
            // The handler presses the dialog's own OK and returns None, the value these handlers
            // return once the dialog's button has done the work.
            Get<Button>(f, "uxOKButton").PerformClick();
            return DialogResult.None;
        }

        /// <summary>
        /// Goes forward to step 4 and back, checking that steps 2 and 1 still show the earlier
        /// choices, then checks that Herbegin clears Parameters and that Afsluiten closes the forms
        /// and the connection.
        /// </summary>
        [Fact]
        public void Navigation_NextPreviousRestartAndClose_FollowWizardNavigation()
        {
            // Answer() with no land-use scenario: "Weet u zeker" questions get Yes, the rest OK.
            using (new Dialogs(Wizard.Answer()))
            {
                try
                {
                    // Welcome → step 1 named "Heen en terug" → step 2 with province 1 → step 3 →
                    // step 4.
                    frmBeheerInit stap4 = Wizard.Next<frmBeheerInit>(Wizard.Next<frmNPHtoekennen>(Wizard.Init(Wizard.Uitgangssituatie(naam: "Heen en terug"))));
                    // The toolbar shows the step title at its designed width.
                    Assert.Equal(395, Get<ToolStripTextBox>(stap4, "uxStapTitelToolStripTextBox").TextBox.Width);
                    // Back from step 4 goes through step 3 (level 1) to step 2, which shows the saved region ...
                    Wizard.Click(stap4, "uxVorigeStapToolStripButton");
                    // At level 1, Back from step 4 lands on step 3, so a second Back is needed to
                    // reach step 2.
                    Wizard.Click(Wizard.Step<frmNPHtoekennen>(), "uxVorigeStapToolStripButton");
                    frmInit stap2 = Wizard.Step<frmInit>();
                    Assert.True(Get<RadioButton>(stap2, "uxProvincies_Bestand_RadioButton").Checked);
                    // {1} is the region list that Wizard.Init checks by default.
                    Assert.Equal(new[] { 1 }, Util.CheckedListBoxValuesToIntList(Get<CheckedListBox>(stap2, "uxRegioCheckedListBox")));
                    // ... and step 1 the saved name.
                    Wizard.Click(stap2, "uxVorigeStapToolStripButton");
                    frmUitgangssituatie stap1 = Wizard.Step<frmUitgangssituatie>();
                    Assert.Equal("Heen en terug", Get<TextBox>(stap1, "uxScenarioNaamTextBox").Text);

                    // Herbegin shows the welcome form again with every choice cleared.
                    Wizard.Click(Wizard.Next<frmNPHtoekennen>(Wizard.Next<frmInit>(stap1)), "uxHerbeginToolStripButton");
                    // Only visible forms are compared, and the welcome form must be the single one
                    // left visible.
                    Assert.Equal(new Form[] { Wizard.Welkom() }, Application.OpenForms.OfType<Form>().Where(f => f.Visible));
                    // Level 0, an empty scenario name and region type NotSelected are the cleared
                    // values Herbegin leaves behind.
                    Assert.Equal(0, Parameters.Beslissingsniveau);
                    Assert.Equal("", Parameters.ScenarioNaam);
                    Assert.Equal(Regio.RegioType_enum.NotSelected, Parameters.Regio.RegioType);

                    // Afsluiten closes every form and the database connection.
                    Wizard.Click(Wizard.Uitgangssituatie(), "uxAfsluitenToolStripButton");
                    // Afsluiten was pressed on a fresh step 1, opened again through the welcome
                    // form that Welkom returns.
                    Assert.Equal(ConnectionState.Closed, DataUtil.Instance.Connection.State);
                    Assert.Empty(Application.OpenForms.OfType<Form>().Where(f => f.Visible));
                }
                finally
                {
                    // Runs even after a failed assert: the welcome form is hidden, every other
                    // form closed and disposed, and Parameters disposed.
                    Wizard.Close();
                }
            }
        }

        /// <summary>
        /// At level 2, step 1 refuses to continue without a forest; once one is chosen, step 3 is
        /// skipped both forward and back.
        /// </summary>
        [Fact]
        public void Step1_Level2WithoutForest_IsRefused_AndWithTheForestSkipsStep3BothWays()
        {
            using (Dialogs dialogs = new Dialogs())
            {
                try
                {
                    // bosId 1 checks the forest radio button and selects forest 1 in the combo
                    // box.
                    frmUitgangssituatie stap1 = Wizard.Uitgangssituatie(bosId: 1);
                    // SelectedIndex -1 empties the forest choice, which is what the refusal below
                    // needs.
                    Get<ComboBox>(stap1, "uxBosComboBox").SelectedIndex = -1;
                    Wizard.Click(stap1, "uxVolgendeStapToolStripButton");
                    Assert.Contains("Geen bos geselecteerd.", dialogs.All);
                    // After the refusal step 1 is still shown.
                    Assert.True(stap1.Visible);

                    // Forest 1 is chosen again, so Next from step 1 now opens step 2.
                    Get<ComboBox>(stap1, "uxBosComboBox").SelectedValue = 1;
                    frmInit stap2 = Wizard.Next<frmInit>(stap1);
                    Assert.Equal(Parameters.VraagType_enum.WatIndien, Parameters.VraagType);
                    // Forest 1 is named "Populier" in the test data, and step 2 shows that name in
                    // its forest radio button.
                    Assert.Equal("Populier", Parameters.BosNaam);
                    Assert.Equal("Bos 'Populier'", Get<RadioButton>(stap2, "uxVlaanderen_Bos_RadioButton").Text);
                    // Next from step 2 opening frmBeheerInit directly shows step 3 was skipped;
                    // Back from step 4 is then checked on the line below.
                    Wizard.Click(Wizard.Next<frmBeheerInit>(stap2), "uxVorigeStapToolStripButton");
                    // Step throws when no frmInit is open, or when more than one is, so this call
                    // itself is the assertion.
                    Wizard.Step<frmInit>();
                }
                finally
                {
                    Wizard.Close();
                }
            }
        }

        /// <summary>
        /// Each case gives a region-type radio button, the one region id to check, and the pixel
        /// column for that region type; for Flanders the column is null and no region filter
        /// applies.
        /// </summary>
        [Theory]
        [InlineData("uxVlaanderen_Bos_RadioButton", 0, null)]
        [InlineData("uxIHDgebieden_Zone_RadioButton", 2, "pxl_ihd_area_id")]
        [InlineData("uxProvincies_Bestand_RadioButton", 2, "pxl_province_id")]
        [InlineData("uxEcoregiosRadioButton", 3, "pxl_ecoregion_id")]
        [InlineData("uxBeheerregiosRadioButton", 1, "pxl_management_region_id")]
        [InlineData("uxBosgroepenRadioButton", 2, "pxl_forest_grouping_id")]
        public void Step2_AreaPerSpecies_ShowsAndCopiesThePixelsOfTheChosenRegions(string regioType, int regio, string kolom)
        {
            using (new Dialogs())
            {
                try
                {
                    // Step 2 with the given region type and only the given region id checked.
                    frmInit stap2 = Wizard.Init(Wizard.Uitgangssituatie(), regioType, new[] { regio });
                    Get<Button>(stap2, "uxToonOppervlaktePerSoortButton").PerformClick();

                    // Shared FROM and WHERE clause: for provinces and region 2 it reads "FROM
                    // pixel WHERE pxl_data_level = 1 AND pxl_province_id = 2", for Flanders just
                    // the data-level filter.
                    string pixels = "FROM pixel WHERE pxl_data_level = 1" + (kolom == null ? "" : " AND " + kolom + " = " + regio);
                    // The total-area text box must equal the pixel count, so one pixel counts as
                    // one hectare on this screen.
                    Assert.Equal(Scalar("SELECT count(*) " + pixels), Get<TextBox>(stap2, "uxTotaalOppBosTextBox").Text);
                    // The Replace adds a join to species; per-species counts are joined in order
                    // of the Dutch name, so the grid's NumberOfPixels column has to list the
                    // species in that same order.
                    Assert.Equal(Scalar("SELECT string_agg(n::text, '|' ORDER BY spc_name_nl) FROM (SELECT spc_name_nl, count(*) n " + pixels.Replace("FROM pixel", "FROM pixel JOIN species ON spc_id = pxl_species_id") + " GROUP BY 1) q"),
                        Column(Get<DataGridView>(stap2, "uxOppervlaktePerSoortDataGridView"), "NumberOfPixels"));
                    // The clipboard is emptied first, so text left there by an earlier copy cannot
                    // satisfy the check.
                    Clipboard.Clear();
                    Get<Button>(stap2, "uxCopyToClipboardButton").PerformClick();
                    // The copied text starts with a tab-separated header row.
                    Assert.StartsWith("Soort\tOpp. (ha)", Clipboard.GetText());
                }
                finally
                {
                    Wizard.Close();
                }
            }
        }

        /// <summary>
        /// Emptying either checked list box gives the same refusal; choosing Flanders gives a
        /// confirmation question instead.
        /// </summary>
        [Theory]
        [InlineData("uxRegioCheckedListBox", "Regio en/of statuut niet correct geselecteerd.")]
        [InlineData("uxEigenaarscategorieCheckedListBox", "Regio en/of statuut niet correct geselecteerd.")]
        [InlineData("uxVlaanderen_Bos_RadioButton", "Weet u zeker dat u wilt verder gaan met regio Vlaanderen")]
        public void Step2_CheckForm_RefusesAnEmptyList_AndFlandersUnlessConfirmed(string control, string bericht)
        {
            // Every dialog is answered No, which also declines the Flanders question, so step 2
            // must stay open in all three cases.
            using (Dialogs dialogs = new Dialogs(f => DialogResult.No))
            {
                try
                {
                    frmInit stap2 = Wizard.Init(Wizard.Uitgangssituatie());
                    // The same parameter names either a radio button to check or a CheckedListBox
                    // to clear; Get is asked for a plain Control so both kinds can be told apart.
                    RadioButton radio = Get<Control>(stap2, control) as RadioButton;
                    if (radio != null) radio.Checked = true;
                    else Util.CheckedListBoxSetCheckStateUsingIntListValues(Get<CheckedListBox>(stap2, control), new List<int>());
                    Wizard.Click(stap2, "uxVolgendeStapToolStripButton");
                    Assert.Contains(bericht, dialogs.All);
                    // The very same step-2 form is still the open frmInit.
                    Assert.Same(stap2, Wizard.Step<frmInit>());
                }
                finally
                {
                    Wizard.Close();
                }
            }
        }

        /// <summary>
        /// No Dialogs is given here, so Run creates its own one that answers as Answer() says.
        /// </summary>
        [Fact]
        public void Step2_ModelYearClimateOwnerAndEndYear_ReachTheRun()
        {
            try
            {
                Wizard.Run(tot: 2040, set: f =>
                {
                    // set receives each step form in turn; only step 2 is changed.
                    if (!(f is frmInit)) return;
                    Get<ComboBox>(f, "uxModelYearComboBox").SelectedItem = "NL & VL 1996";
                    Get<ComboBox>(f, "uxKlimaatscenarioComboBox").SelectedValue = 2;
                    // Only owner categories 0 and 4 are checked.
                    Util.CheckedListBoxSetCheckStateUsingIntListValues(Get<CheckedListBox>(f, "uxEigenaarscategorieCheckedListBox"), new List<int> { 0, 4 });
                });
                // Read back from Parameters after the run, in the order model id, yield-table
                // year, end year, climate scenario id.
                Assert.Equal(new object[] { 2, "NL & VL 1996", 2040, 2 }, new object[] { Parameters.Model.Id, Parameters.YieldTableRegionYear, Parameters.SimulatieduurTot, Parameters.KlimaatscenarioId });
                // The run starts in 2020 with steps of 5 years: (2040 − 2020) / 5 = 4, so the last
                // time step is 4.
                Assert.Equal("4", Scalar("SELECT max(ohd_time_step) FROM output_hard_data"));
                // The output holds pixels of owner categories 0 and 4 only.
                Assert.Equal("0|4", Scalar("SELECT string_agg(DISTINCT pxl_owner_category_id::text, '|') FROM output_hard_data JOIN pixel ON pxl_id = ohd_pixel_id"));
                // The empirical model table starts at 1996, the year of the chosen yield table.
                Assert.Equal("1996", Scalar("SELECT min(emsl_year) FROM empirical_model_species_location"));
            }
            finally
            {
                Wizard.Close();
            }
        }

        [Fact]
        public void Step3_NphAndRestrictions_MarkThePixels_WhichTheRunLeavesOut()
        {
            using (new Dialogs(Wizard.Answer()))
            {
                try
                {
                    // Level-1 route from step 2 into step 3.
                    frmNPHtoekennen stap3 = Wizard.Next<frmNPHtoekennen>(Wizard.Init(Wizard.Uitgangssituatie()));
                    // NPH for 2 hectares of the first species in the grid.
                    DataGridView grid = Nph(stap3, 2);
                    Get<CheckBox>(stap3, "uxRestrictionCheckBox").Checked = true;
                    // The first row's species name is kept for the SQL checks below.
                    object soort = grid.Rows[0].Cells["Soort"].Value;

                    // Passes through step 4 and step 5 into the run, which ends on the results
                    // form.
                    Wizard.Next<frmResultsTable>(Wizard.Next<frmKostenBatenBedragen>(Wizard.Next<frmBeheerInit>(stap3)));
                    // Two pixels of the first species, and every pixel with an E1 restriction.
                    Assert.Equal("2", Scalar("SELECT count(*) FROM pixel JOIN species ON spc_id = pxl_species_id WHERE pxl_nph AND pxl_restriction NOT IN (1, 2) AND spc_name_nl = '" + soort + "'"));
                    // Every pixel with restriction 1 or 2 is also marked NPH.
                    Assert.Equal(Scalar("SELECT count(*) FROM pixel WHERE pxl_restriction IN (1, 2)"), Scalar("SELECT count(*) FROM pixel WHERE pxl_nph AND pxl_restriction IN (1, 2)"));
                    // The run output contains no NPH pixel.
                    Assert.Equal("0", Scalar("SELECT count(*) FROM output_hard_data JOIN pixel ON pxl_id = ohd_pixel_id WHERE pxl_nph"));
                    // The output is not empty, so the zero above does not come from a run that
                    // wrote nothing.
                    Assert.NotEqual("0", Scalar("SELECT count(*) FROM output_hard_data"));
                }
                finally
                {
                    Wizard.Close();
                    // The NPH marks that this test wrote onto pixels are cleared after the forms
                    // are closed.
                    Parameters.NPH.ClearPixelsAndList();
                }
            }
        }

        /// <summary>
        /// A percentage of 50 stays 50 and 150 is capped at 100; an area of 999 ha is expected as
        /// the whole species area (100 percent), and a non-numeric area as 0.
        /// </summary>
        [Theory]
        [InlineData("Percentage", "50", 50.0)]
        [InlineData("Percentage", "150", 100.0)]
        [InlineData("BerekendOpp", "999", 100.0)]
        [InlineData("BerekendOpp", "x", 0.0)]
        public void Step3_EditedPercentageOrArea_SetsTheOther_WithinTheSpeciesArea(string kolom, string waarde, double procent)
        {
            using (new Dialogs())
            {
                try
                {
                    frmNPHtoekennen stap3 = Wizard.Next<frmNPHtoekennen>(Wizard.Init(Wizard.Uitgangssituatie()));
                    DataGridView grid = Get<DataGridView>(stap3, "uxNPHinputDataGridView");
                    // The value is written as a string into the column under test, then the end of
                    // the edit is raised for that cell.
                    grid.Rows[0].Cells[kolom].Value = waarde;
                    Raise(grid, "OnCellEndEdit", new DataGridViewCellEventArgs(grid.Columns[kolom].Index, 0));
                    // Expected hectares from the species pixel count, truncated: with 37 pixels at
                    // 50 percent, 37 * 50 / 100 = 18.5 gives 18.
                    int ha = (int)(Convert.ToInt32(grid.Rows[0].Cells["NumberOfPixels"].Value) * procent / 100);
                    // Compared to 6 decimal places.
                    Assert.Equal(procent, Convert.ToDouble(grid.Rows[0].Cells["Percentage"].Value), 6);
                    Assert.Equal(ha, Convert.ToInt32(grid.Rows[0].Cells["BerekendOpp"].Value));
                    // Only row 0 was changed, so the NPH total equals that row's hectares.
                    Assert.Equal(ha.ToString(), Get<TextBox>(stap3, "uxTotaalOppNPHTextBox").Text);
                    Assert.True(Parameters.NPH_Gewijzigd);
                }
                finally
                {
                    Wizard.Close();
                }
            }
        }

        /// <summary>The diameter chart opens for the standard rule and for hoogdunning, with either yield-table year.</summary>
        [Theory]
        [InlineData("VL 2020")]
        [InlineData("NL & VL 1996")]
        public void Step4_DetailingARule_InFrmBosBeheerAndItsDialogs_AddsADetailRule(string opbrengsttabel)
        {
            // Records one entry per dialog opened from inside frmBosBeheer, in the order they
            // appear: the area of the statistics form, the first diameter of the chart, and the
            // first scenario description.
            List<string> geopend = new List<string>();
            using (new Dialogs(f =>
            {
                // The statistics form records its total area with " ha" appended.
                if (f is frmBosOverzichtsStatistieken) geopend.Add(Get<TextBox>(f, "uxTotaalOppBosTextBox").Text + " ha");
                // An empty chart grid records an empty string instead of a diameter.
                if (f is frmDoeldiameter) geopend.Add(Get<DataGridView>(f, "uxDoeldiameterDataGridView").RowCount > 0 ? "diameters " + Get<DataGridView>(f, "uxDoeldiameterDataGridView").Rows[0].Cells[0].Value : "");
                if (f is frmBeheerscenariosTonen) geopend.Add(Column(Get<DataGridView>(f, "uxBeheerscenariosDataGridView"), "mms_long_description_nl").Split('|')[0]);
                // Dialogs other than frmBosBeheer are answered OK once recorded.
                if (!(f is frmBosBeheer)) return DialogResult.OK;
                Get<RadioButton>(f, "uxBeheerregiosRadioButton").Checked = true;
                // Management region 2 is the only region checked.
                Util.CheckedListBoxSetCheckStateUsingIntListValues(Get<CheckedListBox>(f, "uxRegioCheckedListBox"), new List<int> { 2 });
                Get<TextBox>(f, "uxProcentSelectieTextBox").Text = "50";
                // Opens frmBosOverzichtsStatistieken for the current selection.
                Get<Button>(f, "uxToonHectarenEnLeeftijdsopbouwButton").PerformClick();
                // Diameter chart with the standard management rule.
                Get<Button>(f, "uxDoeldiameterToonGrafiekButton").PerformClick();
                Get<RadioButton>(f, "uxHistorischActueelBeheerAangepastRadioButton").Checked = true;
                // Opens frmBeheerscenariosTonen; its first row is recorded and the dialog gets OK.
                Get<Button>(f, "uxHistorischActueelBeheerListViewButton").PerformClick();
                // Diameter chart again, now under the management taken from that list.
                Get<Button>(f, "uxDoeldiameterToonGrafiekButton").PerformClick();
                Get<RadioButton>(f, "uxTijdstipKappenDoeldiameterRadioButton").Checked = true;
                // Felling at a target diameter of 36 cm.
                Get<ComboBox>(f, "uxTijdstipKappenDoeldiameterComboBox").Text = "36";
                Get<Button>(f, "uxOKButton").PerformClick();
                return DialogResult.None;
            }))
            {
                try
                {
                    // The yield-table year of this case is chosen in step 2 on the way to step 4.
                    frmBeheerInit stap4 = Stap4(opbrengsttabel);
                    DataGridView grid = Get<DataGridView>(stap4, "uxKapregimeVerjongingDataGridView");
                    // The row of "Grove den" is found by its position in the species-name column.
                    Util.DataGridViewSetCurrentRow(grid, Column(grid, "uxKapregimeVerjongingSpeciesNameColumn").Split('|').ToList().IndexOf("Grove den"));
                    Wizard.Click(stap4, "uxKapregimeVerjongingDetaillerenToolStripButton");

                    // The same four entries are expected for both yield-table years: the pixel
                    // count of species 1 in province 1 and management region 2, diameter 32, the
                    // scenario name, then diameter 33.
                    Assert.Equal(new[] { Scalar("SELECT count(*) FROM pixel WHERE pxl_data_level = 1 AND pxl_species_id = 1 AND pxl_province_id = 1 AND pxl_management_region_id = 2") + " ha",
                        "diameters 32", "hoogdunning met kaalkap, open stand", "diameters 33" }, geopend);
                    // Single also checks that exactly one non-rest rule exists for species 1.
                    KapregimeVerjongingRegel detail = Parameters.KapregimeVerjongingRegels.List.Single(r => r.SpeciesId == 1 && !r.RestStandaard);
                    Assert.Equal(new object[] { "Beheerregios: Zuiderkempen", 50, "hoogdunning met kaalkap, open stand", "Bij doeldiameter 36 cm" },
                        new object[] { detail.Subregio.ToString().Trim(), detail.ProcentSelectie, detail.Beheer.ToString(), detail.Bedrijfstijd.ToString() });
                    // The grid shows the new detail row as species, subregion and "50%" in
                    // consecutive cells.
                    Assert.Contains(" \\ Grove den|Beheerregios: Zuiderkempen|50%", string.Join("|", grid.Rows.Cast<DataGridViewRow>().SelectMany(r => new[] { r.Cells["uxKapregimeVerjongingSpeciesNameColumn"].Value, r.Cells["uxKapregimeVerjongingSubregioColumn"].Value, r.Cells["uxKapregimeVerjongingProcentSelectieColumn"].Value })));
                    // Detailing the rule also added one matching rule for species 1 to the
                    // next-generation list.
                    Assert.Single(Parameters.BeheerToekomstRegels.List.Where(r => r.SpeciesId == 1 && !r.RestStandaard));
                }
                finally
                {
                    Wizard.Close();
                }
            }
        }

        [Fact]
        public void Step4_RuleLists_MoveDeleteRefreshCopy_AndAFutureRule()
        {
            // Counts the detail dialogs: the first one gets a rotation of 40 years, the second 60.
            int n = 0;
            // A frmBosBeheer titled for future management goes to Future; any other frmBosBeheer
            // to Detail at 50 percent; every other dialog gets OK.
            using (new Dialogs(f => !(f is frmBosBeheer) ? DialogResult.OK
                : f.Text.StartsWith("Beheer van de toekomstige") ? Future(f) : Detail(f, "50", ++n == 1 ? "40" : "60")))
            {
                try
                {
                    frmBeheerInit stap4 = Stap4();
                    DataGridView grid = Get<DataGridView>(stap4, "uxKapregimeVerjongingDataGridView");
                    // rij is the row of Zomereik in the grid.
                    int rij = Column(grid, "uxKapregimeVerjongingSpeciesNameColumn").Split('|').ToList().IndexOf("Zomereik");
                    Util.DataGridViewSetCurrentRow(grid, rij);
                    Wizard.Click(stap4, "uxKapregimeVerjongingDetaillerenToolStripButton");
                    // rij + 2 is now Zomereik's rest row after the 40-year detail; detailing it
                    // adds the 60-year detail before that rest.
                    Util.DataGridViewSetCurrentRow(grid, rij + 2);
                    Wizard.Click(stap4, "uxKapregimeVerjongingDetaillerenToolStripButton");
                    // Header, the two details, the rest: the first detail moves below the second.
                    Util.DataGridViewSetCurrentRow(grid, rij + 1);
                    Wizard.Click(stap4, "uxKapregimeVerjongingMoveDownToolStripButton");
                    // Vernieuwen recomputes the hectares of the rules.
                    Wizard.Click(stap4, "uxKapregimeVerjongingVernieuwenToolStripButton");
                    // Lists species 2's rules as "rotation hectares" in list order.
                    Func<string> zomereik = () => string.Join("|", Parameters.KapregimeVerjongingRegels.List.Where(r => r.SpeciesId == 2).Select(r => r.Bedrijfstijd.ToString() + " " + r.AantalHectaren));
                    // Each detail holds 2 hectares and the rest 0.
                    Assert.Equal("60 jaar 2|40 jaar 2|Standaard 0", zomereik());
                    // The three rows below Zomereik's header show the new order in the grid as
                    // well.
                    Assert.Equal("60 jaar|40 jaar|Standaard (100 jaar)", string.Join("|", Column(grid, "uxKapregimeVerjongingBedrijfstijdColumn").Split('|').Skip(rij + 1).Take(3)));
                    Util.DataGridViewSetCurrentRow(grid, rij + 1);
                    // Deletes the row now at rij + 1, the 60-year detail.
                    Wizard.Click(stap4, "uxKapregimeVerjongingVerwijderToolStripButton");
                    // Its 2 hectares go back to the rest, which rises from 0 to 2.
                    Assert.Equal("40 jaar 2|Standaard 2", zomereik());
                    Clipboard.Clear();
                    Wizard.Click(stap4, "uxKapregimeVerjongingCopyGridToClipboardToolStripButton");
                    // The copied grid contains the remaining 40-year detail.
                    Assert.Contains("40 jaar", Clipboard.GetText());

                    // The tab of the next generation lists the species; a detail of Beuk gets its own rotation.
                    Get<TabControl>(stap4, "uxMainTabControl").SelectedTab = Get<TabPage>(stap4, "uxBeheerToekomstTabPage");
                    // This grid lists the species for the next generation.
                    DataGridView toekomst = Get<DataGridView>(stap4, "uxBeheerToekomstDataGridView");
                    // Detailing on this grid opens the future-management dialog, answered by
                    // Future.
                    Util.DataGridViewSetCurrentRow(toekomst, Column(toekomst, "uxBeheerToekomstSpeciesNameColumn").Split('|').ToList().IndexOf("Beuk"));
                    Wizard.Click(stap4, "uxBeheerToekomstDetaillerenToolStripButton");
                    // Species 3 (Beuk) now has a single rule with the 50-year rotation.
                    Assert.Equal("50 jaar", Parameters.BeheerToekomstRegels.List.Single(r => r.SpeciesId == 3).Bedrijfstijd.ToString());
                    Assert.Contains("50 jaar", Column(toekomst, "uxBeheerToekomstBedrijfstijdColumn"));
                    // Deleting the detail of the last species, the grid's last row, leaves a shorter grid.
                    Util.DataGridViewSetCurrentRow(toekomst, toekomst.RowCount - 1);
                    // Adds a detail for the species in the last row.
                    Wizard.Click(stap4, "uxBeheerToekomstDetaillerenToolStripButton");
                    // The last row is selected again, since the grid was rebuilt with the new
                    // detail.
                    Util.DataGridViewSetCurrentRow(toekomst, toekomst.RowCount - 1);
                    Wizard.Click(stap4, "uxBeheerToekomstVerwijderToolStripButton");
                    // After the deletion the last row shows the standard rotation of 100 years
                    // again.
                    Assert.Equal("Standaard (100 jaar)", Column(toekomst, "uxBeheerToekomstBedrijfstijdColumn").Split('|').Last());
                }
                finally
                {
                    Wizard.Close();
                }
            }
        }

        /// <summary>
        /// In the future-management dialog: a custom rotation of 50 years, then OK.
        /// </summary>
        private static DialogResult Future(Form f)
        {
            Get<RadioButton>(f, "uxToekomstigBeheerBedrijfstijdAangepastRadioButton").Checked = true;
            Get<ComboBox>(f, "uxToekomstigBeheerBedrijfstijdAangepastComboBox").Text = "50";
            Get<Button>(f, "uxOKButton").PerformClick();
            return DialogResult.None;
        }

        [Fact]
        public void Step4_StartingSituation_AndAfforestation_AddTheNewForestAsARule()
        {
            // The afforestation dialog's only text box gets 3 hectares; Single throws if the form
            // has no such box or more than one.
            using (Dialogs dialogs = new Dialogs(f => { if (f.Text == "Bebossing") f.Controls.OfType<TextBox>().Single().Text = "3"; return DialogResult.OK; }))
            {
                try
                {
                    frmBeheerInit stap4 = Stap4();
                    // The total area equals the level-1 pixel count of province 1.
                    Assert.Equal(Scalar("SELECT count(*) FROM pixel WHERE pxl_data_level = 1 AND pxl_province_id = 1"), Get<TextBox>(stap4, "uxTotaalOppTextBox").Text);
                    // The second total counts only species ids below 80.
                    Assert.Equal(Scalar("SELECT count(*) FROM pixel WHERE pxl_data_level = 1 AND pxl_province_id = 1 AND pxl_species_id < 80"), Get<TextBox>(stap4, "uxTotaalOppEchtBosTextBox").Text);
                    Assert.NotEmpty(Get<System.Windows.Forms.DataVisualization.Charting.Chart>(stap4, "uxLeeftijdsverdelingChart").Series[0].Points);
                    // Second tab of the age distribution.
                    Get<TabControl>(stap4, "uxLeeftijdsverdelingTabControl").SelectedIndex = 1;
                    Clipboard.Clear();
                    Get<Button>(stap4, "uxLeeftijdsverdelingCopyToClipboardButton").PerformClick();
                    // One line per grid row plus a header line, after trimming the final line
                    // break.
                    Assert.Equal(Get<DataGridView>(stap4, "uxOppervlaktePerLeeftijdDataGridView").RowCount + 1, Clipboard.GetText().Trim().Split('\n').Length);

                    Wizard.Click(stap4, "uxKapregimeVerjongingBebossingToolStripButton");
                    // The program reports the 3 hectares it created.
                    Assert.Contains("3 hectaren nieuw bos virtueel gecreëerd.", dialogs.All);
                    // Three new pixels are flagged as afforestation with species 80 in province 1.
                    Assert.Equal("3", Scalar("SELECT count(*) FROM pixel WHERE pxl_afforestation AND pxl_species_id = 80 AND pxl_province_id = 1"));
                    // The afforestation rule is added last, with the 3 hectares.
                    Assert.Equal(3.0, Parameters.KapregimeVerjongingRegels.List.Last().AantalHectaren);
                    // A second afforestation is not offered while this rule exists.
                    Assert.False(Get<ToolStripButton>(stap4, "uxKapregimeVerjongingBebossingToolStripButton").Enabled);
                    // Deleting the afforestation rule allows a new one.
                    DataGridView grid = Get<DataGridView>(stap4, "uxKapregimeVerjongingDataGridView");
                    // The afforestation rule is the grid's last row.
                    Util.DataGridViewSetCurrentRow(grid, grid.RowCount - 1);
                    Wizard.Click(stap4, "uxKapregimeVerjongingVerwijderToolStripButton");
                    Assert.True(Get<ToolStripButton>(stap4, "uxKapregimeVerjongingBebossingToolStripButton").Enabled);
                    // No rule for species 80 is left.
                    Assert.DoesNotContain(Parameters.KapregimeVerjongingRegels.List, r => r.SpeciesId == 80);
                }
                finally
                {
                    Wizard.Close();
                    // Removes the afforestation pixels written into the pixel table.
                    Bebossing.Instance.Delete_Alle_Pixels();
                }
            }
        }

        /// <summary>
        /// Three refusals: a detail in a region without the species, a negative yearly felling
        /// limit, and an afforestation area that is not a number.
        /// </summary>
        [Theory]
        [InlineData("uxBeheerregiosRadioButton", "Fout: het aantal hectaren in uw pixelselectie = 0.")]
        [InlineData("uxMaxGekapteOppervlakteTextBox", "het aantal ha/jaar foutief opgegeven")]
        [InlineData("uxKapregimeVerjongingBebossingToolStripButton", "Error: 'veel' is geen getal.")]
        public void Step4_WrongInput_IsRefusedWithAMessage_AndChangesNothing(string control, string bericht)
        {
            using (Dialogs dialogs = new Dialogs(f =>
            {
                // Only the first case opens frmBosBeheer; the rule is then limited to management
                // region 1.
                if (f is frmBosBeheer) return Detail(f, "50", "40", control, 1);
                // The afforestation dialog gets the non-numeric text "veel".
                if (f.Text == "Bebossing") f.Controls.OfType<TextBox>().Single().Text = "veel";
                return DialogResult.OK;
            }))
            {
                try
                {
                    frmBeheerInit stap4 = Stap4();
                    // Snapshot of the rule list taken before the wrong input, as species, rotation
                    // and hectares.
                    string regels = string.Join("|", Parameters.KapregimeVerjongingRegels.List.Select(r => r.SpeciesName + " " + r.Bedrijfstijd + " " + r.AantalHectaren));
                    if (control == "uxMaxGekapteOppervlakteTextBox")
                    {
                        // The yearly limit of -1 is refused when leaving step 4, which stays open.
                        Get<RadioButton>(stap4, "uxMaxGekapteOppervlakteRadioButton").Checked = true;
                        Get<TextBox>(stap4, control).Text = "-1";
                        Wizard.Click(stap4, "uxVolgendeStapToolStripButton");
                        Assert.Same(stap4, Wizard.Step<frmBeheerInit>());
                    }
                    else
                    {
                        // Grove den grows only outside Noorderkempen (management region 1).
                        DataGridView grid = Get<DataGridView>(stap4, "uxKapregimeVerjongingDataGridView");
                        // The other two cases both start from the Grove den row.
                        Util.DataGridViewSetCurrentRow(grid, Column(grid, "uxKapregimeVerjongingSpeciesNameColumn").Split('|').ToList().IndexOf("Grove den"));
                        // In the afforestation case, control is the name of the toolbar button
                        // itself.
                        Wizard.Click(stap4, control == "uxBeheerregiosRadioButton" ? "uxKapregimeVerjongingDetaillerenToolStripButton" : control);
                    }
                    Assert.Contains(bericht, dialogs.All);
                    // The rule list is exactly as before the wrong input.
                    Assert.Equal(regels, string.Join("|", Parameters.KapregimeVerjongingRegels.List.Select(r => r.SpeciesName + " " + r.Bedrijfstijd + " " + r.AantalHectaren)));
                }
                finally
                {
                    Wizard.Close();
                }
            }
        }
        [Fact]
        public void Step5_CostBenefit_AddAndDeleteLines_SaveLoadAndDeleteAConfiguration()
        {
            // Names the button the load dialog presses: first OK to load, later the delete button.
            string knop = "OKToolStripButton";
            using (new Dialogs(f =>
            {
                // The new yearly cost gets the description "Wildschade".
                if (f.Text == "Nieuwe jaarlijkse kost") f.Controls.OfType<TextBox>().Single().Text = "Wildschade";
                // A yearly benefit "Paddenstoelen" of 5.
                if (f is frmKostenBatenBedragenToevoegen) return Toevoegen(f, "Paddenstoelen", "5", "");
                if (f is BewaarKostenBaten) return Bewaar(f, "Mijn kosten");
                // Every other dialog except the load dialog is answered as Answer() says.
                if (!(f is LaadKostenBatenConfiguratie)) return Wizard.Answer()(f);
                // The load dialog always takes its first configuration.
                Util.DataGridViewSetCurrentRow(Get<DataGridView>(f, "KostenBatenDataGridView"), 0);
                Get<ToolStripButton>(f, knop).PerformClick();
                // After the delete button the load dialog is cancelled, so nothing is loaded.
                return knop == "OKToolStripButton" ? DialogResult.None : DialogResult.Cancel;
            }))
            {
                try
                {
                    frmKostenBatenBedragen stap5 = Wizard.Next<frmKostenBatenBedragen>(Stap4());
                    // Cost-benefit is switched on for the run.
                    Get<CheckBox>(stap5, "uxKostenBatenBerekenTijdensSimulatieCheckBox").Checked = true;
                    DataGridView jaarlijks = Get<DataGridView>(stap5, "uxKostenJaarlijksDataGridView"), andere = Get<DataGridView>(stap5, "uxBatenAndereDataGridView");
                    // The technical costs and the stem-wood prices show the species chosen in their lists (the first).
                    Assert.Equal(new[] { Scalar("SELECT count(*) FROM cost_annual"), Scalar("SELECT count(*) FROM cost_technical_species WHERE cts_species_id = 3"),
                        Scalar("SELECT count(*) FROM benefit_trunk_woud_species WHERE btws_species_id = 3"), Scalar("SELECT count(*) FROM benefit_subsidies"), Scalar("SELECT count(*) FROM benefit_other") },
                        new[] { "uxKostenJaarlijksDataGridView", "uxKostenTechnischDataGridView", "uxBatenStamhoutDataGridView", "uxBatenSubsidieDataGridView", "uxBatenAndereDataGridView" }.Select(g => Get<DataGridView>(stap5, g).RowCount.ToString()));

                    // The toolbar buttons open the dialogs that the handler fills.
                    Wizard.Click(stap5, "uxKostenJaarlijksToevoegenToolStripButton");
                    Wizard.Click(stap5, "uxBatenAndereToevoegenToolStripButton");
                    // The last row of each grid holds the added line.
                    Assert.Equal("Wildschade|Paddenstoelen", jaarlijks.Rows[jaarlijks.RowCount - 1].Cells["cog_description_nl"].Value + "|" + andere.Rows[andere.RowCount - 1].Cells["beg_description_nl"].Value);
                    // The configuration keeps every line of the four tables, also under a comma culture (its amounts go into the SQL with a point).
                    CultureInfo vorige = CultureInfo.CurrentCulture;
                    // nl-BE writes decimals with a comma; the earlier culture is restored in the
                    // finally of the line below.
                    CultureInfo.CurrentCulture = new CultureInfo("nl-BE");
                    try { Get<Button>(stap5, "BewaarKostenBatenButton").PerformClick(); }
                    finally { CultureInfo.CurrentCulture = vorige; }
                    // The saved configuration's name followed by the line counts of its four
                    // tables.
                    Assert.Equal("Mijn kosten 16 4 20 5", Scalar("SELECT naam || ' ' || (SELECT count(*) FROM technischekostenperboomsoort) || ' ' || (SELECT count(*) FROM jaarlijksekosten) || ' ' || (SELECT count(*) FROM stamhoutperboomsoort) || ' ' || (SELECT count(*) FROM andereopbrengsten) FROM kostenbatenconfiguratie"));
                    // The amount is changed first, so the load below has to restore it.
                    jaarlijks.Rows[0].Cells["cog_cost_amount"].Value = 99m;
                    Get<Button>(stap5, "LaadKostenBatenButton").PerformClick();
                    // Loading brings back the saved amount of 25.
                    Assert.Equal(25m, Convert.ToDecimal(jaarlijks.Rows[0].Cells["cog_cost_amount"].Value));

                    // The lines the user added can be deleted again: from the grids and from the tables.
                    Util.DataGridViewSetCurrentRow(jaarlijks, jaarlijks.RowCount - 1);
                    // Deletes the added yearly cost, selected as the grid's last row.
                    Wizard.Click(stap5, "uxKostenJaarlijksVerwijderToolStripButton");
                    Util.DataGridViewSetCurrentRow(andere, andere.RowCount - 1);
                    // Deletes the added benefit in the same way.
                    Wizard.Click(stap5, "uxBatenAndereVerwijderToolStripButton");
                    // Each grid has as many rows as its table.
                    Assert.Equal(new[] { Scalar("SELECT count(*) FROM cost_annual"), Scalar("SELECT count(*) FROM benefit_other") }, new[] { jaarlijks.RowCount.ToString(), andere.RowCount.ToString() });
                    // No user-defined cost or benefit row is left.
                    Assert.Equal("0", Scalar("SELECT (SELECT count(*) FROM cost_annual WHERE cog_user_defined) + (SELECT count(*) FROM benefit_other WHERE beg_user_defined)"));
                    // From here the load dialog deletes the configuration instead of loading it.
                    knop = "uxVerwijderToolStripButton";
                    Get<Button>(stap5, "LaadKostenBatenButton").PerformClick();
                    // The configuration and its saved benefit lines are both gone.
                    Assert.Equal("0 0", Scalar("SELECT (SELECT count(*) FROM kostenbatenconfiguratie) || ' ' || (SELECT count(*) FROM andereopbrengsten)"));
                }
                finally
                {
                    Wizard.Close();
                }
            }
        }

        /// <summary>In frmKostenBatenBedragenToevoegen: a yearly benefit, or one in the given year.</summary>
        private static DialogResult Toevoegen(Form f, string omschrijving, string bedrag, string jaar)
        {
            Get<TextBox>(f, "uxOmschrijvingTextBox").Text = omschrijving;
            Get<TextBox>(f, "uxBedragTextBox").Text = bedrag;
            // An empty year chooses a yearly benefit, otherwise one in the given year.
            Get<RadioButton>(f, jaar == "" ? "uxJaarlijksRadioButton" : "uxBepaaldJaarRadioButton").Checked = true;
            // The year text is filled in either case.
            Get<TextBox>(f, "uxBepaaldJaarTextBox").Text = jaar;
            Get<Button>(f, "uxOKButton").PerformClick();
            // A refused amount or year leaves the dialog open: cancel it.
            return f.DialogResult == DialogResult.OK ? DialogResult.None : DialogResult.Cancel;
        }

        /// <summary>In BewaarKostenBaten: the name and OK (a refused name leaves the dialog open: cancel it).</summary>
        private static DialogResult Bewaar(Form f, string naam)
        {
            Get<TextBox>(f, "KostenBatenNaamTextBox").Text = naam;
            Get<Button>(f, "OKButton").PerformClick();
            // OK refused leaves the dialog open; Cancel then closes it.
            return f.DialogResult == DialogResult.OK ? DialogResult.None : DialogResult.Cancel;
        }

        [Theory]
        [InlineData("", "", "U dient een naam voor deze kosten baten configuratie in te voeren.")]
        [InlineData("Bestaand", "", "U heeft reeds een kosten baten configuratie met deze naam.")]
        [InlineData("vijf", "", "Het opgegeven bedrag is geen decimaal getal.")]
        [InlineData("5", "2010", "Het opgegeven jaar is geen geheel getal vanaf 2020.")]
        public void Step5_WrongNameOrAmount_IsRefusedWithAMessage_AndAddsNothing(string waarde, string jaar, string bericht)
        {
            // The messages about amount or year come from the add-benefit dialog; the others come
            // from saving.
            bool opbrengst = bericht.StartsWith("Het opgegeven");
            // An existing configuration named "Bestaand" gives the duplicate-name case; every case
            // removes it in the finally.
            DataUtil.Instance.ExecuteSimpleInsert("INSERT INTO kostenbatenconfiguratie (naam, datum) VALUES ('Bestaand', current_date)");
            // waarde is the name for saving or the amount for a new benefit.
            using (Dialogs dialogs = new Dialogs(f => f is BewaarKostenBaten ? Bewaar(f, waarde) : f is frmKostenBatenBedragenToevoegen ? Toevoegen(f, "Padden", waarde, jaar) : DialogResult.OK))
            {
                try
                {
                    frmKostenBatenBedragen stap5 = Wizard.Next<frmKostenBatenBedragen>(Stap4());
                    Get<CheckBox>(stap5, "uxKostenBatenBerekenTijdensSimulatieCheckBox").Checked = true;
                    // Row count before the refused input.
                    int rijen = Get<DataGridView>(stap5, "uxBatenAndereDataGridView").RowCount;
                    if (opbrengst) Wizard.Click(stap5, "uxBatenAndereToevoegenToolStripButton");
                    else Get<Button>(stap5, "BewaarKostenBatenButton").PerformClick();
                    Assert.Contains(bericht, dialogs.All);
                    // No benefit row was added.
                    Assert.Equal(rijen, Get<DataGridView>(stap5, "uxBatenAndereDataGridView").RowCount);
                    // Only "Bestaand" exists, so no configuration was saved.
                    Assert.Equal("1", Scalar("SELECT count(*) FROM kostenbatenconfiguratie"));
                }
                finally
                {
                    Wizard.Close();
                    DataUtil.Instance.ExecuteSimpleDelete("DELETE FROM kostenbatenconfiguratie");
                }
            }
        }

        [Fact]
        public void Step6_Run_DoesEachTask_AndFillsTheOutputTablesWithTheServicesAndCostBenefit()
        {
            // Filled by the dialog handler; the last dialog seen while step 6 is open decides its
            // final value.
            string taken = "";
            using (Dialogs dialogs = new Dialogs(f =>
            {
                frmSimulatieUitvoeren stap6 = Application.OpenForms.OfType<frmSimulatieUitvoeren>().SingleOrDefault();
                // Records whether progress bars 1, 2, 3, 4 and 6 are full, as five True or False
                // words.
                if (stap6 != null) taken = string.Join(" ", new[] { 1, 2, 3, 4, 6 }.Select(i => Get<ProgressBar>(stap6, "uxTaak" + i + "ProgressBar")).Select(p => p.Value == p.Maximum));
                return DialogResult.OK;
            }))
            {
                try
                {
                    // The dialogs are passed in, so Run uses them instead of creating its own.
                    Wizard.Run(tot: 2035, kostenBaten: true, dialogs: dialogs);
                    // A run from 2020 to 2035 reports success.
                    Assert.Contains("Simulatie (2020 - 2035) gelukt", dialogs.All);
                    Assert.Equal("True True True True True", taken);
                    // Every pixel at each time step 0..3; the stands grow, some are felled.
                    Assert.Equal("0 1 2 3", Scalar("SELECT string_agg(DISTINCT ohd_time_step::text, ' ') FROM output_hard_data"));
                    // Each time step has the same number of rows.
                    Assert.Equal("1", Scalar("SELECT count(DISTINCT n) FROM (SELECT count(*) n FROM output_hard_data GROUP BY ohd_time_step) q"));
                    // Some pixels are felled during the run.
                    Assert.NotEqual("0", Scalar("SELECT count(*) FROM output_hard_data WHERE ohd_chop_down"));
                    // Per time step: the sums of two derived columns and of the cumulative net
                    // present value.
                    DataTable afgeleid = DataUtil.Instance.ExecuteSimpleQuery("t", "SELECT odd_time_step, sum(odd_derived_1) a, sum(odd_derived_2) v, sum(odd_net_present_value_cumul)::numeric n FROM output_derived_data_n1 GROUP BY 1 ORDER BY 1");
                    // Four rows, one per time step 0 to 3.
                    Assert.Equal(4, afgeleid.Rows.Count);
                    // The sum of the first derived column is the same at every step.
                    Assert.Single(afgeleid.Rows.Cast<DataRow>().Select(r => r["a"]).Distinct());
                    // The sum of the second derived column differs between the first and last
                    // step.
                    Assert.NotEqual(afgeleid.Rows[0]["v"], afgeleid.Rows[3]["v"]);
                    // With cost-benefit on, the cumulative net present value at the last step is
                    // not zero.
                    Assert.NotEqual(0m, Convert.ToDecimal(afgeleid.Rows[3]["n"]));
                }
                finally
                {
                    Wizard.Close();
                }
            }
        }

        [Fact]
        public void Step6_StopSimulatie_StopsTheRunWithItsMessage_AndFreesTheNavigation()
        {
            bool gestopt = false;
            // A Windows Forms timer; its ticks arrive only while the message loop is pumped during
            // the run.
            Timer timer = new Timer { Interval = 1 };
            timer.Tick += (s, e) =>
            {
                frmSimulatieUitvoeren f = Application.OpenForms.OfType<frmSimulatieUitvoeren>().FirstOrDefault();
                // The flag makes the stop button be clicked only once.
                if (f != null && f.Visible && !gestopt) { gestopt = true; Get<Button>(f, "b_IntSimulation").PerformClick(); }
            };
            using (Dialogs dialogs = new Dialogs())
            {
                try
                {
                    frmKostenBatenBedragen stap5 = Wizard.Next<frmKostenBatenBedragen>(Stap4());
                    // Started just before Next opens step 6, so the first tick finds the run under
                    // way.
                    timer.Start();
                    frmSimulatieUitvoeren stap6 = Wizard.Next<frmSimulatieUitvoeren>(stap5);
                    // The stop button was clicked during the run.
                    Assert.True(gestopt);
                    // The stop message was seen twice.
                    Assert.Equal(2, dialogs.Seen.Count(t => t == "Simulatie onderbroken door gebruiker"));
                    // An interrupted run does not count as done.
                    Assert.False(Parameters.SimulatieUitgevoerd);
                    Assert.True(Get<ToolStripButton>(stap6, "uxVorigeStapToolStripButton").Enabled);
                    Wizard.Click(stap6, "uxVorigeStapToolStripButton");
                    // Back from step 6 leads to step 4.
                    Wizard.Step<frmBeheerInit>();
                }
                finally
                {
                    // The timer is disposed so it cannot tick after the test.
                    timer.Dispose();
                    Wizard.Close();
                }
            }
        }

        [Fact]
        public void Step6_OtherRules_GiveAnotherFelledArea()
        {
            // Runs a full simulation to 2035 with the given step changes and returns the summed
            // felled area per time step 1 to 3.
            Func<Action<Form>, double[]> kaalkap = set =>
            {
                // Each detail dialog gets an empty percentage and a 30-year rotation; other
                // dialogs as Answer() says.
                using (Dialogs dialogs = new Dialogs(f => f is frmBosBeheer ? Detail(f, "", "30") : Wizard.Answer()(f)))
                {
                    try
                    {
                        Wizard.Run(tot: 2035, set: set, dialogs: dialogs);
                        // Time step 0 is left out, so three values for a run to 2035.
                        return DataUtil.Instance.ExecuteSimpleQuery("t", "SELECT sum(odd_derived_41) FROM output_derived_data_n1 WHERE odd_time_step > 0 GROUP BY odd_time_step ORDER BY odd_time_step").Rows.Cast<DataRow>().Select(r => Convert.ToDouble(r[0])).ToArray();
                    }
                    finally
                    {
                        Wizard.Close();
                    }
                }
            };
            // The run with no changes serves as the baseline.
            double[] standaard = kaalkap(null);
            // Zomereik felled at 30 years instead of 100 ...
            double[] korter = kaalkap(f =>
            {
                // Only step 4 is changed: Zomereik gets a detail with the 30-year rotation.
                if (!(f is frmBeheerInit)) return;
                DataGridView grid = Get<DataGridView>(f, "uxKapregimeVerjongingDataGridView");
                Util.DataGridViewSetCurrentRow(grid, Column(grid, "uxKapregimeVerjongingSpeciesNameColumn").Split('|').ToList().IndexOf("Zomereik"));
                Wizard.Click(f, "uxKapregimeVerjongingDetaillerenToolStripButton");
            });
            // ... or at most 0.2 ha a year (1 ha per time step of 5 years).
            double[] begrensd = kaalkap(f =>
            {
                if (!(f is frmBeheerInit)) return;
                // The felled area is limited to 0.2 ha a year.
                Get<RadioButton>(f, "uxMaxGekapteOppervlakteRadioButton").Checked = true;
                Get<TextBox>(f, "uxMaxGekapteOppervlakteTextBox").Text = "0.2";
            });
            // The shorter rotation fells more in total.
            Assert.True(korter.Sum() > standaard.Sum(), string.Join(" ", korter) + " / " + string.Join(" ", standaard));
            // The baseline fells more than 1 ha in some step, so the limit really restricts it.
            Assert.True(standaard.Max() > 1);
            // 0.2 ha a year times 5 years gives at most 1 ha per time step.
            Assert.Equal(1.0, begrensd.Max());
        }

        [Fact]
        public void Step6_AnUnchangedRunAskedAgain_GoesStraightToTheResultsOnNo()
        {
            // Every dialog is answered No, also the question whether to run again.
            using (Dialogs dialogs = new Dialogs(f => DialogResult.No))
            {
                try
                {
                    frmResultsTable results = Wizard.Run(dialogs: dialogs);
                    // Every output age is set to -1, so a new run would be visible.
                    DataUtil.Instance.ExecuteSimpleUpdate("UPDATE output_hard_data SET ohd_age = -1");
                    Wizard.Click(results, "uxVorigeStapToolStripButton");
                    // Back to step 5 and Next again; the question is answered No.
                    Wizard.Next<frmResultsTable>(Wizard.Step<frmKostenBatenBedragen>());
                    Assert.Contains("Simulatie is reeds uitgevoerd", dialogs.All);
                    // The ages are still -1, so no new run took place.
                    Assert.Equal("-1", Scalar("SELECT max(ohd_age) FROM output_hard_data"));
                }
                finally
                {
                    Wizard.Close();
                }
            }
        }

        [Theory]
        [InlineData(int.MinValue, "output_derived_data_n1")]
        [InlineData(1, "output_derived_data_n2")]
        public void Step7_ResultsDataTab_ShowsTheDerivedVariablesPerTimeStep(int bosId, string tabel)
        {
            try
            {
                // int.MinValue runs at level 1 (table n1), forest 1 at level 2 (table n2).
                frmResultsTable results = Wizard.Run(bosId, tot: 2035);
                Get<RadioButton>(results, "uxDataAlleTijdstappenRadioButton").Checked = true;
                Get<Button>(results, "uxDataToonButton").PerformClick();
                DataGridView grid = Get<DataGridView>(results, "uxResultsDataGridView");
                // The first three column headers of the results grid.
                Assert.Equal(new[] { "Jaar", "Oppervlakte (ha)", "Voorraad (m3)" }, grid.Columns.Cast<DataGridViewColumn>().Take(3).Select(c => c.HeaderText));
                // Per time step, the sum of the second derived column rounded to 2 decimals must
                // match the grid's third column.
                Assert.Equal(Scalar("SELECT string_agg(v::text, '|' ORDER BY t) FROM (SELECT odd_time_step t, round(sum(odd_derived_2)::numeric, 2)::float8 v FROM " + tabel + " GROUP BY 1) q"),
                    string.Join("|", grid.Rows.Cast<DataGridViewRow>().Select(r => Math.Round(Convert.ToDouble(r.Cells[2].Value), 2))));
                // Four rows, one per time step 0 to 3.
                Assert.Equal(4, grid.RowCount);
            }
            finally
            {
                // Runs whether or not the asserts passed.
                Wizard.Close();
            }
        }
    }
}
