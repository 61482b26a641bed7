/*
 * Checks the results step that Wizard.Run opens after a short real run, tab by tab. Grids, charts,
 * the map, the clipboard and exported files are compared with the database, often through Scalar.
 * Click first selects the tab that holds a button, then presses it. Column and Headers read a grid
 * as the user sees it. FileName answers the file dialogs. Each test gets an empty results folder,
 * and Dispose closes the wizard and then deletes that folder.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using DotSpatial.Controls;
using DotSpatial.Data;
using DotSpatial.Symbology;
using Sim4Tree.Classes;
using Sim4Tree.Forms;
using Util_Library;
using Xunit;
using static Sim4Tree.Tests.DatabaseFixture;

namespace Sim4Tree.Tests
{
    /// <summary>
    /// The results step (frmResultsTable) after a short real run (2020 - 2030, time steps 2020, 2021 - 2025
    /// and 2026 - 2030): its tabs, the copies to the clipboard, the raw data and the exports.
    /// </summary>
    [Collection("Database")]
    public class ResultsTests : IDisposable
    {
        /// <summary>
        /// Ends with a separator, so exported file names can simply be appended.
        /// </summary>
        private static readonly string Folder = DatabaseFixture.Dir + "results" + Path.DirectorySeparatorChar;

        public ResultsTests()
        {
            if (Directory.Exists(Folder)) Directory.Delete(Folder, true);
            Directory.CreateDirectory(Folder);
        }

        public void Dispose()
        {
            // The wizard is closed before its export folder is removed.
            Wizard.Close();
            Directory.Delete(Folder, true);
        }

        /// <summary>Shows the tab that holds the button and clicks it.</summary>
        private static void Click(frmResultsTable results, string button)
        {
            // PerformClick acts only on a button that can be selected, which needs it visible. A
            // button on a tab page that is not shown cannot be selected. Climbing the Parent chain
            // finds the enclosing page, if there is one.
            Button b = Get<Button>(results, button);
            Control tab = b;
            while (tab != null && !(tab is TabPage)) tab = tab.Parent;
            if (tab != null) results.uxMainTabControl.SelectedTab = (TabPage)tab;
            b.PerformClick();
        }

        private static List<string> Column(DataGridView grid, int column)
        {
            // Convert.ToString turns a null cell into "", so empty cells compare as empty strings.
            return grid.Rows.Cast<DataGridViewRow>().Select(r => Convert.ToString(r.Cells[column].Value)).ToList();
        }

        private static List<string> Headers(DataGridView grid)
        {
            // Only visible columns, in display order, which is what the user sees. This can differ
            // from the order of the Columns collection.
            return grid.Columns.Cast<DataGridViewColumn>().Where(c => c.Visible).OrderBy(c => c.DisplayIndex).Select(c => c.HeaderText).ToList();
        }

        private static IEnumerable<Control> All(Control control)
        {
            // Depth first, each control before its children. The order decides which ComboBox
            // FileName takes as the second one.
            foreach (Control c in control.Controls)
            {
                yield return c;
                foreach (Control d in All(c)) yield return d;
            }
        }

        /// <summary>Answers Mono's file dialog as a user does: types the path as file name and clicks Save or Open.</summary>
        private static DialogResult FileName(Form dialog, string path)
        {
            // The second ComboBox in that order takes the typed path.
            All(dialog).OfType<ComboBox>().ElementAt(1).Text = path;
            All(dialog).OfType<Button>().First(b => b.Text == "Save" || b.Text == "Open").PerformClick();
            // None hands nothing back to Dialogs; the Save or Open click is what closes the
            // dialog.
            return DialogResult.None;
        }

        private static void Select(ComboBox combo, string text)
        {
            // FindStringExact gives -1 for a text not in the list, which clears the selection.
            combo.SelectedIndex = combo.FindStringExact(text);
        }

        [Fact]
        public void Data_ShowsTheDerivedVariablesPerTimeStep_ByGroupingAndSortOrder_AndTheNonProductiveArea()
        {
            // Regions 1 and 2, so that the province grouping further on has two rows.
            frmResultsTable results = Wizard.Run(regios: new[] { 1, 2 });
            DataGridView grid = Get<DataGridView>(results, "uxResultsDataGridView");
            // The dictionaries fill the choices: 7 groupings per region, 12 focus choices, 6 map and 5 evenness variables.
            Assert.Equal(new[] { 7, 12, 6, 5 }, new[] { "uxDataRegioStatuutComboBox", "uxGrafiekFocusRegioStatuutComboBox", "uxKaartVariabeleComboBox", "uxGelijkVariabeleComboBox" }
                .Select(c => Get<ComboBox>(results, c).Items.Count));
            using (Dialogs dialogs = new Dialogs())
            {
                // The whole area at the last time step: one row, a column per derived variable.
                Click(results, "uxDataToonButton");
                Assert.Equal(new[] { "2026 - 2030" }, Column(grid, 0));
                // Headers carry a unit after the name, as in "Voorraad (m3)", so only the first
                // word is compared with dva_name_nl.
                Assert.Equal(new[] { "Jaar" }.Concat(DataSim4Tree.Instance.Derived_variable_view_DataTable.Rows.Cast<DataRow>().Select(r => r["dva_name_nl"].ToString())),
                    Headers(grid).Select(h => h.Split(' ')[0]));
                // Column 1 is the area at the last step, kept to check the species rows against
                // it.
                double area = Convert.ToDouble(grid.Rows[0].Cells[1].Value);
                Assert.True(area > 0);

                // All time steps per species, sorted on species before year.
                Get<RadioButton>(results, "uxDataAlleTijdstappenRadioButton").Checked = true;
                Get<RadioButton>(results, "uxDataPerSoortRadioButton").Checked = true;
                ListBox sort = Get<ListBox>(results, "uxDataSortListBox");
                Assert.Equal(new[] { "Jaar", "Boomsoort" }, sort.Items.Cast<string>());
                // Moves Boomsoort above Jaar, making species the first sort key.
                sort.SelectedIndex = 1;
                Get<ToolStripButton>(results, "uxDataSortUpToolStripButton").PerformClick();
                Click(results, "uxDataToonButton");
                List<string> species = Column(grid, 1);
                Assert.Equal(species.OrderBy(s => s, StringComparer.Ordinal), species);
                // The three rows of the first species come first, one per time step in order.
                Assert.Equal(new[] { "2020", "2021 - 2025", "2026 - 2030" }, Column(grid, 0).Take(3));
                // The species rows of the last time step add up to the total area, to 6 decimals.
                Assert.Equal(area, grid.Rows.Cast<DataGridViewRow>().Where(r => r.Cells[0].Value.ToString() == "2026 - 2030").Sum(r => Convert.ToDouble(r.Cells[2].Value)), 6);
                // A cumulative converted area becomes each species' increment over its own time step before.
                DataTable omvorming = new DataTable();
                omvorming.Columns.Add("jaar");
                omvorming.Columns.Add("spc_name_nl");
                omvorming.Columns.Add("oppervlakte_omvorming", typeof(double));
                // Beuk is cumulative 1 then 3, Eik 2 then 2.5.
                foreach (object[] row in new[] { new object[] { "2020", "Beuk", 1.0 }, new object[] { "2025", "Beuk", 3.0 }, new object[] { "2020", "Eik", 2.0 }, new object[] { "2025", "Eik", 2.5 } })
                    omvorming.Rows.Add(row);
                // The method is private, so it is called through reflection on the same form
                // instance.
                typeof(frmResultsTable).GetMethod("ZetOppervlakteOmvormingGoed", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(results, new object[] { omvorming });
                // Each species' first step keeps its value, and later steps lose the species' own
                // step before. Beuk gives 1 and 3 - 1 = 2; Eik gives 2 and 2.5 - 2 = 0.5.
                Assert.Equal(new[] { 1.0, 2.0, 2.0, 0.5 }, omvorming.Rows.Cast<DataRow>().Select(r => (double)r[2]));

                // Per province: the region column is named after the choice.
                Get<RadioButton>(results, "uxDataEindresultaatRadioButton").Checked = true;
                Get<RadioButton>(results, "uxDataPerRegioStatuutRadioButton").Checked = true;
                // Value 1 chooses the province grouping.
                Get<ComboBox>(results, "uxDataRegioStatuutComboBox").SelectedValue = 1;
                Click(results, "uxDataToonButton");
                Assert.Equal("Provincie", grid.Columns[1].HeaderText);
                Assert.Equal(new[] { "Antwerpen", "Limburg" }, Column(grid, 1));

                // The non-productive tab: the open areas and heath of the run.
                Click(results, "nietProductieveDataToonButton");
                DataGridView nph = Get<DataGridView>(results, "nietProductieveResultsDataGridView");
                Assert.Contains("Heide", Column(nph, 1));
                // Column 3 holds the same text on every row of this tab.
                Assert.All(Column(nph, 3), t => Assert.Equal("Niet productief", t));
                Assert.Empty(dialogs.Seen);
            }
        }

        [Fact]
        public void Chart_DrawsTheChosenVariableOverTheTimeSteps()
        {
            frmResultsTable results = Wizard.Run();
            Select(Get<ComboBox>(results, "uxGrafiekVariabeleComboBox"), "Voorraad");
            // Index 0 takes the whole period, which the title ends with; index 1 further on takes
            // the single step 2026 - 2030.
            Get<ComboBox>(results, "uxGrafiekFocusTijdstapComboBox").SelectedIndex = 0;
            Select(Get<ComboBox>(results, "uxGrafiekTypeComboBox"), "Lijndiagram");
            using (Dialogs dialogs = new Dialogs())
            {
                Click(results, "uxGrafiekToonButton");
                Assert.Empty(dialogs.Seen);
            }
            // A line per species through the stock of each time step, as the table beside it lists it.
            Chart chart = Get<Chart>(results, "uxGrafiekChart");
            DataGridView grid = Get<DataGridView>(results, "uxGrafiekResultsDataGridView");
            Assert.Equal("Voorraad (m3) (2020 - 2030)", chart.Titles[0].Text);
            // The series follow the species in the order they first appear in the table.
            Assert.Equal(Column(grid, 1).Distinct(), chart.Series.Select(s => s.Name));
            Assert.All(chart.Series, s => Assert.Equal(SeriesChartType.Line, s.ChartType));
            // Each side is built as one text per species, with each time step's label and value in
            // order. The grid's rows are grouped on column 1 and compared with each series'
            // points.
            Assert.Equal(grid.Rows.Cast<DataGridViewRow>().GroupBy(r => r.Cells[1].Value).Select(g => g.Key + ": " + string.Join(", ", g.Select(r => r.Cells[0].Value + " " + r.Cells["voorraad"].Value))),
                chart.Series.Select(s => s.Name + ": " + string.Join(", ", s.Points.Select(p => p.AxisLabel + " " + p.YValues[0]))));
            Assert.Equal(new[] { "Jaar", "Soort", "Voorraad (m3)" }, Headers(grid));

            // One time step: a column per species, in the fixed colours of the species that have one.
            Get<ComboBox>(results, "uxGrafiekFocusTijdstapComboBox").SelectedIndex = 1;
            Select(Get<ComboBox>(results, "uxGrafiekTypeComboBox"), "Staafdiagram");
            Click(results, "uxGrafiekToonButton");
            Assert.Equal("2026 - 2030", chart.Series.Single().Name);
            // An empty Color gives "", so the species without a fixed colour end in a bare space.
            Assert.Equal(new[] { "Beuk FF18B05E", "Grove den ", "Populier FFFFAD5A", "Wintereik ", "Zomereik " },
                chart.Series[0].Points.Select(p => p.AxisLabel + " " + (p.Color.IsEmpty ? "" : p.Color.ToArgb().ToString("X8"))));

            // Narrowed and scrolled to its last column, the grid is emptied for another variable and shows that one next.
            results.uxMainTabControl.SelectedIndex = 2;
            // A distance of 60 narrows the grid, so it gets a horizontal scrollbar; DoEvents lets
            // that layout happen.
            Get<SplitContainer>(results, "uxGrafiekSplitContainer").SplitterDistance = 60;
            Application.DoEvents();
            ScrollToEnd(grid);
            using (Dialogs dialogs = new Dialogs())
            {
                Select(Get<ComboBox>(results, "uxGrafiekVariabeleComboBox"), "Oppervlakte");
                Click(results, "uxGrafiekToonButton");
                Assert.Empty(dialogs.Seen);
            }
            Assert.Equal(new[] { "Jaar", "Soort", "Oppervlakte (ha)" }, Headers(grid));
            Assert.StartsWith("Oppervlakte (ha)", chart.Titles[0].Text);

            // So is a grid with its columns and no rows (per region, a province without pixels in the run).
            Get<RadioButton>(results, "uxGrafiekPerRegioStatuutRadioButton").PerformClick();
            // Value 2 chooses the grouping whose values include Limburg; this run has no pixels
            // there.
            Get<ComboBox>(results, "uxGrafiekFocusRegioStatuutComboBox").SelectedValue = 2;
            Select(Get<ComboBox>(results, "uxGrafiekFocusRegioStatuutValueComboBox"), "Limburg");
            using (Dialogs dialogs = new Dialogs())
            {
                Click(results, "uxGrafiekToonButton");
                // The grid keeps its columns with no rows, and the only dialog is this message.
                Assert.Equal(new[] { "Geen gegevens gevonden.\nGeen data" }, dialogs.Seen);
            }
            Assert.Equal(0, grid.RowCount);
            // Scrolling the empty grid and then filling it again must raise no dialog.
            ScrollToEnd(grid);
            using (Dialogs dialogs = new Dialogs())
            {
                Select(Get<ComboBox>(results, "uxGrafiekFocusRegioStatuutValueComboBox"), "Antwerpen");
                Click(results, "uxGrafiekToonButton");
                Assert.Empty(dialogs.Seen);
            }
            Assert.NotEqual(0, grid.RowCount);
        }

        /// <summary>Drags the grid's horizontal scrollbar to its end, as a user does.</summary>
        private static void ScrollToEnd(DataGridView grid)
        {
            HScrollBar bar = grid.Controls.OfType<HScrollBar>().Single();
            // A scrollbar's Value can reach at most Maximum - LargeChange + 1. With Maximum 100
            // and LargeChange 20 that is 81.
            bar.Value = bar.Maximum - bar.LargeChange + 1;
            // Setting Value does not raise the Scroll event, so OnScroll is raised as a thumb drag
            // would raise it.
            Raise(bar, "OnScroll", new ScrollEventArgs(ScrollEventType.ThumbPosition, bar.Value));
        }

        [Fact]
        public void Map_Level1_ColoursARasterCellPerPixel_WithLegend_Tools_Labels_OwnLayer_AndLayout()
        {
            frmResultsTable results = Wizard.Run();
            Map map = Get<Map>(results, "uxMainMap");
            using (Dialogs dialogs = new Dialogs())
            {
                // Species at 2030 on the first base map.
                Click(results, "uxKaartToonButton");
                Assert.Empty(dialogs.Seen);
            }
            Assert.Equal(new[] { "Soortenverdeling", "Provincies" }, map.Layers.Select(l => l.LegendText));
            MapRasterLayer raster = (MapRasterLayer)map.Layers[0];
            // Time step 2 is the last one of the run, which the map shows by default.
            DataTable pixels = DataUtil.Instance.ExecuteSimpleQuery("t", "select ohd_species_id, spc_name_nl, color from vi_map_output_hard_data " +
                "join species_colors on speciesnaam = spc_name_nl where ohd_time_step = 2");
            // Every pixel of the run has its cell (so the configured map raster holds them all) with its species id ...
            Assert.Equal(pixels.Rows.Cast<DataRow>().Select(r => Convert.ToDouble(r[0])).OrderBy(v => v),
                raster.DataSet.Value.Cast<double>().Where(v => v != raster.DataSet.NoDataValue).OrderBy(v => v));
            // ... coloured and listed in the legend per species, in the species colour.
            Assert.Equal(pixels.Rows.Cast<DataRow>().Select(r => r[1] + " " + Color.FromName(r[2].ToString()).ToArgb()).Distinct().OrderBy(s => s),
                raster.Symbolizer.Scheme.Categories.Select(c => c.LegendText + " " + c.LowColor.ToArgb()).OrderBy(s => s));

            // The map tools set the map's mode.
            foreach (string tool in new[] { "uxPanToolStripButton", "uxZoomInToolStripButton", "uxZoomOutToolStripButton", "uxIdentifyToolStripButton" })
                Get<ToolStripButton>(results, tool).PerformClick();
            Assert.Equal(FunctionMode.Info, map.FunctionMode);

            // Labels on the base map, in the font the font dialog gives.
            Raise(Get<CheckBox>(results, "uxKaartToonLabelsCheckBox"), "OnClick");
            FeatureLayer basemap = (FeatureLayer)map.Layers[1];
            Assert.Equal("[NAAM]", basemap.LabelExpression);
            FontDialog fontDialog = Get<FontDialog>(results, "fontDialog1");
            // This font is set beforehand, so it is the one the dialog hands back when Dialogs
            // answers it.
            fontDialog.Font = new Font(FontFamily.GenericSerif, 11);
            using (new Dialogs())
                Get<Button>(results, "uxLabelsFontButton").PerformClick();
            Assert.Equal(fontDialog.Font, basemap.LabelFont);

            // An own layer goes under the others, with outlines only, after the label question.
            using (Dialogs dialogs = new Dialogs(f => f is frmResults_MapAddLabel ? DialogResult.OK : FileName(f, DatabaseFixture.Dir + "Basemaps/ecoregios.shp")))
            {
                Get<ToolStripButton>(results, "uxAddLayerToolStripButton").PerformClick();
                Assert.Equal(new[] { "Open", "Labels tonen" }, dialogs.Seen);
            }
            // Index 0 is the layer drawn first, so the new layer lies under the others.
            Assert.Equal("ecoregios", map.Layers[0].LegendText);
            Assert.Equal(Color.Transparent, ((MapPolygonLayer)map.Layers[0]).Symbolizer.FillColor);

            // The print layout shows the map.
            Get<ToolStripButton>(results, "uxMapPrintToolStripButton").PerformClick();
            LayoutForm layout = Application.OpenForms.OfType<LayoutForm>().Single();
            // The layout's background is an image of the map at its client size.
            Assert.Equal(map.ClientSize, layout.BackgroundImage.Size);

            // A region without pixels in the run gives no map.
            Get<ComboBox>(results, "uxKaartFocusRegioStatuutComboBox").SelectedValue = 2;
            Select(Get<ComboBox>(results, "uxKaartFocusRegioStatuutValueComboBox"), "Limburg");
            using (Dialogs dialogs = new Dialogs())
            {
                Click(results, "uxKaartToonButton");
                Assert.Equal(new[] { "Geen pixelgegevens gevonden." }, dialogs.Seen);
            }
        }

        /// <summary>
        /// A raster of 2367 columns, filled row by row from the top left starting at id 1. So row =
        /// (id - 1) / 2367 and column = (id - 1) % 2367. Id 1042759 gives 1042758 = 440 × 2367 +
        /// 1278. Id 2367 × 452 + 1 lies past the last of the 452 rows, and no cell is set.
        /// </summary>
        [Theory]
        [InlineData(1, 0, 0)]
        [InlineData(2367, 0, 2366)]
        [InlineData(2368, 1, 0)]
        [InlineData(1042759, 440, 1278)]
        [InlineData(2367 * 452 + 1, -1, -1)]
        public void MapRaster_PutsAPixelInTheCellOfItsRasterId_RowByRowFromTheTopLeft(int rasterId, int row, int column)
        {
            // The configured raster: 452 rows of 2367 cells, the ids UpdatePixel2020RasterScript gives.
            IRaster raster = DotSpatialUtil.Instance.MapRasterCreateNew(Path.GetTempPath() + "raster.bgd", Config.Instance.Mapraster_XMin, Config.Instance.Mapraster_YMin,
                Config.Instance.Mapraster_XMax, Config.Instance.Mapraster_YMax, Config.Instance.Mapraster_NumberOfRows, Config.Instance.Mapraster_NumberOfCols, typeof(int), null);
            DataTable table = new DataTable();
            table.Columns.Add("pxl_raster_id", typeof(int));
            table.Columns.Add("ohd_age", typeof(int));
            table.Columns.Add("col_hex_code", typeof(string));
            // One pixel of age 35; its colour column stays empty.
            table.Rows.Add(rasterId, 35);

            ColorScheme scheme = DotSpatialUtil.Instance.MapRasterSetValueFromDataTable(raster, table, "pxl_raster_id", "ohd_age", Color.Cornsilk, Color.Maroon);

            // Apart from cells left at -99, the raster holds only the 35 written, or nothing at
            // all for an id outside it.
            Assert.Equal(row < 0 ? new double[0] : new double[] { 35 }, raster.Value.Cast<double>().Where(v => v != -99));
            if (row >= 0) Assert.Equal(35, raster.Value[row, column]);
        }

        [Fact]
        public void Level2_ShowsZonesAndStands_TheForestLayerClassedPerStand_AndExportsTheForestWithTheScenario()
        {
            // bosId 1 runs level 2 on a single forest, so the groupings are zones and stands.
            frmResultsTable results = Wizard.Run(bosId: 1);
            DataGridView grid = Get<DataGridView>(results, "uxResultsDataGridView");
            Assert.Equal(new[] { "Per zone", "Per bestand" }, Get<ComboBox>(results, "uxDataRegioStatuutComboBox").Items.Cast<KeyValuePair<int, string>>().Select(p => p.Value));
            Get<RadioButton>(results, "uxDataPerRegioStatuutRadioButton").Checked = true;
            Get<ComboBox>(results, "uxDataRegioStatuutComboBox").SelectedValue = 1;
            using (Dialogs dialogs = new Dialogs())
            {
                Click(results, "uxDataToonButton");
                Click(results, "uxKaartToonButton");
                Assert.Empty(dialogs.Seen);
            }
            Assert.Equal("Bestand", grid.Columns[1].HeaderText);
            Assert.Equal(new[] { "Perceel 1", "Perceel 2", "Perceel 3" }, Column(grid, 1));

            // The forest's own layer, its stands classed on the chosen variable (5 classes) and labelled.
            Map map = Get<Map>(results, "uxMainMap");
            MapPolygonLayer forest = (MapPolygonLayer)map.Layers.Single();
            Assert.Equal("Populier", forest.LegendText);
            Assert.Equal("[BESTAND]", forest.LabelExpression);
            Assert.Equal("Voorraad", forest.Symbology.LegendText);
            Assert.Equal(5, forest.Symbology.Categories.Count);
            // Stock is rounded to two decimals, as the classes are. The first class starts at the
            // minimum and the last ends at the maximum.
            List<double> stock = grid.Rows.Cast<DataGridViewRow>().Select(r => Math.Round(Convert.ToDouble(r.Cells["voorraad"].Value), 2)).ToList();
            Assert.Equal(stock.Min(), forest.Symbology.Categories.First().Minimum);
            Assert.Equal(stock.Max(), forest.Symbology.Categories.Last().Maximum, 6);

            // The scenario file holds the forest, its zones, stands and pixels; the temporary scenario is gone after.
            string file = Folder + "populier.csv";
            // The Save As dialog gets the path, and every other dialog is answered with OK.
            using (new Dialogs(f => f.Text == "Save As" ? FileName(f, file) : DialogResult.OK))
                Click(results, "btnBewaarScenarioOpDisk");
            string text = File.ReadAllText(file);
            // Takes what follows the block's header line and splits it into non-empty lines.
            Func<string, string[]> block = name => text.Split(new[] { name + "\n" }, StringSplitOptions.None)[1].Split(new[] { "\n" }, StringSplitOptions.RemoveEmptyEntries);
            Assert.Equal(new[] { "1\tPopulier\tpopulier.shp\tBESTAND\t" }, block("BOS DATA"));
            Assert.Equal(new[] { "Noord", "Zuid" }, block("ZONE DATA").Select(l => l.Split('\t')[1]));
            Assert.Equal(new[] { "Perceel 1", "Perceel 2", "Perceel 3" }, block("STAND DATA").Select(l => l.Split('\t')[1]));
            Assert.Equal(24, block("PIXEL DATA").Length);
            // After the export, the scenario tables and the level-2 saved output are all empty.
            Assert.Equal("0|0|0", Scalar("select (select count(*) from scenario) || '|' || (select count(*) from scenario_derived_data) || '|' || (select count(*) from output_derived_data_save_n2)"));
        }

        [Fact]
        public void Evenness_AndTheReadOnlyTabs_ShowTheRunsValues()
        {
            // Both provinces, with the harvest restrictions of step 3 and the cost-benefit calculation of step 5.
            frmResultsTable results = Wizard.Run(regios: new[] { 1, 2 }, kostenBaten: true, set: f =>
            {
                // Ticking the restriction on step 3 gives the NPH tab counts to check.
                if (f is frmNPHtoekennen) Get<CheckBox>(f, "uxRestrictionCheckBox").Checked = true;
            });
            try
            {
                // Kept in a separate method so the finally block clears the restrictions whatever
                // the outcome.
                EvennessAndReadOnlyTabs(results);
            }
            finally
            {
                // Parameters keep the restrictions (as after Herbegin); the start of the program clears them.
                Parameters.NPH.ClearPixelsAndList();
            }
        }

        private static void EvennessAndReadOnlyTabs(frmResultsTable results)
        {
            DataGridView grid = Get<DataGridView>(results, "uxGelijkResultsDataGridView");
            ComboBox variable = Get<ComboBox>(results, "uxGelijkVariabeleComboBox");
            using (Dialogs dialogs = new Dialogs())
            {
                // The species spread over the whole area, per time step, between 0 and 1; no grouping per species for it.
                Click(results, "uxGelijkToonButton");
                Assert.Equal(new[] { "Jaar", "Soorten-spreidingsmaat (0 - 1)" }, Headers(grid));
                // Single years here, where the data tab shows time step ranges.
                Assert.Equal(new[] { "2020", "2025", "2030" }, Column(grid, 0));
                List<double> spread = Column(grid, 1).Select(v => Convert.ToDouble(v)).ToList();
                // Every value must be at least 0.01, so a spread of 0 also fails.
                Assert.All(spread, v => Assert.InRange(v, 0.01, 1));
                Assert.False(Get<RadioButton>(results, "uxGelijkPerSoortRadioButton").Enabled);

                // The species diversity is the spread times ln(number of species).
                variable.SelectedValue = 1;
                Click(results, "uxGelijkToonButton");
                Assert.Equal("Soortendiversiteit", grid.Columns[1].HeaderText);
                // Counts the species with pixels at the last step, which the diversity uses.
                int species = Convert.ToInt32(Scalar("select count(distinct odd_species_id) from output_derived_data_n1 where odd_time_step = 2 and odd_pixel_count > 0 and odd_species_id < 80"));
                // Diversity is the spread times ln(species). For example, a spread of 0.5 with 4
                // species gives 0.5 × 1.386 ≈ 0.693, checked to 6 decimals.
                Assert.Equal(spread[2] * Math.Log(species), Convert.ToDouble(grid.Rows[2].Cells[1].Value), 6);

                // The age classes per province.
                variable.SelectedValue = 2;
                Get<RadioButton>(results, "uxGelijkPerRegioStatuutRadioButton").Checked = true;
                Get<ComboBox>(results, "uxGelijkRegioStatuutComboBox").SelectedValue = 1;
                Click(results, "uxGelijkToonButton");
                // The region column header here is the lower-case "provincie".
                Assert.Equal(new[] { "Jaar", "provincie", "Leeftijdsklassen (0 - 1)" }, Headers(grid));
                Assert.Equal(new[] { "Antwerpen", "Limburg" }, Column(grid, 1).Distinct());

                // The data tab gives the costs and benefits of the run too.
                Get<RadioButton>(results, "uxDataKostenBatenRadioButton").Checked = true;
                Click(results, "uxDataToonButton");
                DataGridView data = Get<DataGridView>(results, "uxResultsDataGridView");
                Assert.Equal(new[] { "Jaar", "Oppervlakte (ha)", "Totaal jaarlijkse kosten (€)" }, Headers(data).Take(3));
                // The first row's yearly cost is not zero, because step 5's calculation was on.
                Assert.NotEqual(0, Convert.ToDouble(data.Rows[0].Cells[2].Value));
                // Scrolled to its last column, the grid shows the costs and benefits per species next.
                data.CurrentCell = data.Rows[0].Cells[data.ColumnCount - 1];
                Get<RadioButton>(results, "uxDataPerSoortRadioButton").Checked = true;
                Click(results, "uxDataToonButton");
                Assert.Equal(new[] { "Jaar", "Soort" }, Headers(data).Take(2));
                Assert.NotEmpty(Column(data, 1));
                Assert.Empty(dialogs.Seen);
            }

            // The NPH overview: the forest pixels under each E1 restriction, and the forest left.
            Func<int, int> restricted = id => Convert.ToInt32(Scalar("select count(*) from pixel where pxl_data_level = 1 and pxl_restriction = " + id));
            Func<int, int> text = i => Convert.ToInt32(Get<TextBox>(results, "uxRestrictieOppTextBox" + i).Text);
            // Boxes 1 and 2 hold the pixels per restriction, box 4 holds 0 and box 5 holds their
            // sum.
            Assert.Equal(new[] { restricted(1), restricted(2), 0, restricted(1) + restricted(2) }, new[] { 1, 2, 4, 5 }.Select(text));
            // Box 6, the forest left, is box 3 minus the restricted total in box 5.
            Assert.Equal(text(3) - text(5), text(6));
            // It cannot be changed here.
            CheckBox nph = Get<CheckBox>(results, "uxNPHtoekennenCheckBox");
            bool assigned = nph.Checked;
            // The click must leave the checkbox as it was.
            Raise(nph, "OnClick");
            Assert.Equal(assigned, nph.Checked);
            // The cost-benefit amounts of step 5 and the meaning of the variables.
            Assert.NotEmpty(Parameters.KostenBatenBedragen);
            Assert.Equal(Parameters.KostenBatenBedragen, Get<TextBox>(results, "uxKostenBatenBedragenTextBox").Text);
            DataGridView uitleg = Get<DataGridView>(results, "uxBetekenisVariabelenDataGridView");
            Assert.Equal(new[] { "Naam variabele", "Meeteenheid", "Omschrijving" }, Headers(uitleg));
            Assert.Equal(DataSim4Tree.Instance.Derived_variable_view_DataTable.Rows.Count, uitleg.Rows.Count);
            // The tab order also fixes the indexes used elsewhere: 0 data, 2 chart, 3 map.
            Assert.Equal(new[] { "Data (2020 - 2030)", "Niet productieve data (2020 - 2030)", "Grafieken", "Kaarten", "Gelijkmatigheidsvariabelen", "NPH overzicht", "Kosten-baten bedragen", "Uitleg" },
                results.uxMainTabControl.TabPages.Cast<TabPage>().Select(t => t.Text));
        }

        [Fact]
        public void Copy_PutsTheTableOnTheClipboard_AndTheChartMapAndLegendAsImages()
        {
            frmResultsTable results = Wizard.Run();
            using (new Dialogs())
            {
                Click(results, "uxDataToonButton");
                Click(results, "uxGrafiekToonButton");
                Click(results, "uxKaartToonButton");
            }
            Button table = Get<Button>(results, "uxCopyTabelButton"), image = Get<Button>(results, "uxCopyGrafiekKaartButton");
            results.uxMainTabControl.SelectedIndex = 0;
            // On the data tab there is no chart or map to copy, so the image button is disabled.
            Assert.False(image.Enabled);
            table.PerformClick();
            DataGridView grid = Get<DataGridView>(results, "uxResultsDataGridView");
            // Tab-separated headers, then the single row of the default table with its formatted
            // values, each line ending in Util.NL().
            Assert.Equal(string.Join("\t", Headers(grid)) + Util.NL() + string.Join("\t", grid.Rows[0].Cells.Cast<DataGridViewCell>().Select(c => c.FormattedValue)) + Util.NL(), Clipboard.GetText());

            // Mono's clipboard keeps images but cannot give them back: that one is there is what can be seen.
            foreach (int tab in new[] { 2, 3 })
            {
                results.uxMainTabControl.SelectedIndex = tab;
                Clipboard.Clear();
                image.PerformClick();
                Assert.True(Clipboard.ContainsImage());
            }
            // On the map tab the table button copies the legend instead, and its text says so.
            Assert.Equal(new[] { "Legende kopiëren -> klembord", "Kaart kopiëren" }, new[] { table.Text, image.Text });
            Clipboard.Clear();
            table.PerformClick();
            Assert.True(Clipboard.ContainsImage());
        }

        [Fact]
        public void RawData_ShowsTheOutputRowsOfTheChosenTestPixel()
        {
            frmResultsTable results = Wizard.Run();
            Get<Button>(results, "uxRuweDataToonButton").PerformClick();
            // The raw-data form opens without blocking, so it is found among the open forms.
            frmRuweDataToon raw = Application.OpenForms.OfType<frmRuweDataToon>().Single();
            ComboBox pixels = Get<ComboBox>(raw, "uxTestPixelsComboBox");
            pixels.SelectedIndex = pixels.Items.Count - 1;
            using (Dialogs dialogs = new Dialogs())
            {
                Get<Button>(raw, "uxDataToonButton").PerformClick();
                Assert.Empty(dialogs.Seen);
            }
            DataGridView grid = Get<DataGridView>(raw, "uxOutputDataGridView");
            string pixel = pixels.SelectedValue.ToString();
            Assert.Equal(new[] { pixel, pixel, pixel }, Column(grid, 0));
            // One row per time step, 0 to 2, all for the chosen pixel.
            Assert.Equal(new[] { "0", "1", "2" }, Column(grid, grid.Columns["tijdstap"].Index));
            // string_agg orders the ages by time step, as the grid lists them.
            Assert.Equal(Scalar("select string_agg(ohd_age::text, ',' order by ohd_time_step) from output_hard_data where ohd_pixel_id = " + pixel),
                string.Join(",", Column(grid, grid.Columns["leeftijd"].Index)));
            Get<Button>(raw, "uxCopyTabelButton").PerformClick();
            Assert.StartsWith("Pixel id\tX coordinaat\t", Clipboard.GetText());

            // Scrolled to its last column, the grid is emptied and filled again.
            ScrollToEnd(grid);
            using (Dialogs dialogs = new Dialogs())
            {
                Get<Button>(raw, "uxDataToonButton").PerformClick();
                Assert.Empty(dialogs.Seen);
            }
            Assert.Equal(new[] { pixel, pixel, pixel }, Column(grid, 0));
        }

        [Fact]
        public void ExportData_WritesTheTableAndTheSpeciesTable_AndRefusesWhenThereIsNoData()
        {
            frmResultsTable results = Wizard.Run();
            // The current culture is saved here and restored in finally, so tests after this one
            // parse and format numbers as before.
            CultureInfo culture = Thread.CurrentThread.CurrentCulture;
            try
            {
                // Derived data, comma separated.
                Func<Form, string, DialogResult> export = (f, name) =>
                {
                    if (f is frmDataExport)
                    {
                        Get<RadioButton>(f, "uxScheidingstekenKommaRadioButton").Checked = true;
                        Get<Button>(f, "uxOKButton").PerformClick();
                        return DialogResult.None;
                    }
                    return f.Text == "Export ruwe data" ? FileName(f, Folder + name) : DialogResult.OK;
                };
                using (Dialogs dialogs = new Dialogs(f => export(f, "afgeleid.txt")))
                {
                    Click(results, "uxDataExportButton");
                    Assert.StartsWith("Gelukt!", dialogs.Seen.Last());
                }
                // Built with the same choices as the export, so its columns and row count can be
                // compared with the file.
                DataTable data = DataSim4Tree.Instance.ResultsData(1, Parameters.Model, DataSim4Tree.ResultsData_Soort_enum.Ecosysteemdiensten, DataSim4Tree.ResultsData_Groepering_enum.Alles,
                    DataSim4Tree.ResultsData_RegioStatuut_enum.NotSelected, "", int.MinValue, int.MinValue, DataSim4Tree.ResultsData_RegioStatuut_Focus_enum.NotSelected, int.MinValue, true);
                string[] lines = File.ReadAllLines(Folder + "afgeleid.txt");
                Assert.Equal(string.Join(",", data.Columns.Cast<DataColumn>().Select(c => c.ColumnName)), lines[0]);
                // One header line plus one line per data row.
                Assert.Equal(data.Rows.Count + 1, lines.Length);
                // One line per species with spc_id above 0, plus a header line.
                Assert.Equal(Convert.ToInt32(Scalar("select count(*) from species where spc_id > 0")) + 1, File.ReadAllLines(Folder + "soortentabel.txt").Length);

                // The raw data of an emptied run: no file, only the message.
                DataSim4Tree.Instance.Output_Tables_Clear_All();
                File.Delete(Folder + "soortentabel.txt");
                using (Dialogs dialogs = new Dialogs(f =>
                {
                    if (f is frmDataExport) Get<RadioButton>(f, "uxRuweDataRadioButton").Checked = true;
                    return export(f, "ruw.txt");
                }))
                {
                    Click(results, "uxDataExportButton");
                    Assert.Equal("Geen gegevens gevonden.", dialogs.Seen.Last());
                }
                // The species table is written again even with no raw data, but ruw.txt is not.
                Assert.Equal(new[] { "afgeleid.txt", "soortentabel.txt" }, Directory.GetFiles(Folder).Select(Path.GetFileName).OrderBy(n => n));
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = culture;
            }
        }

        [Fact]
        public void ExportScenario_WritesTheScenarioWithVersionDerivedAndOutputData_AndKeepsNoScenario()
        {
            frmResultsTable results = Wizard.Run();
            string file = Folder + "scenario.csv";
            using (Dialogs dialogs = new Dialogs(f => f.Text == "Save As" ? FileName(f, file) : DialogResult.OK))
            {
                Click(results, "btnBewaarScenarioOpDisk");
                Assert.Equal("Scenario bewaart in " + file + ".", dialogs.Seen.Last());
            }
            string text = File.ReadAllText(file);
            // Split as the scenario import splits it.
            Assert.StartsWith("Bewaard scenario ", text);
            // Everything after the VERSIE header line is the database version, so that block
            // closes the file.
            Assert.Equal(DataSim4Tree.Instance.DatabaseParameters_Version, text.Split(new[] { "VERSIE\n" }, StringSplitOptions.None)[1]);
            // Lines shorter than 10 characters are not counted as rows.
            Func<string, int> rows = name => text.Split(new[] { name + "\n" }, StringSplitOptions.None)[1].Split('\n').Count(l => l.Length >= 10);
            // One derived row per distinct time step, species and diameter class.
            Assert.Equal(Convert.ToInt32(Scalar("select count(*) from (select distinct odd_time_step, odd_species_id, odd_diameter_class_id from output_derived_data_n1) q")), rows("DERIVED DATA"));
            Assert.Equal(Convert.ToInt32(Scalar("select count(*) from output_derived_data_n1")), rows("OUTPUT DATA"));
            // A level-1 run has no forest, so no forest block is written.
            Assert.DoesNotContain("BOS DATA", text);
            // The export leaves no scenario behind, and the level-1 saved output is empty too.
            Assert.Equal("0|0|0", Scalar("select (select count(*) from scenario) || '|' || (select count(*) from scenario_derived_data) || '|' || (select count(*) from output_derived_data_save_n1)"));
        }
    }
}
