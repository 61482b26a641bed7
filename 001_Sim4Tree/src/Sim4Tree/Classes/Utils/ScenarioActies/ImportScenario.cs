/*
 * Imports a scenario from one tab-separated text blob into the database, and uses a progress bar
 * and two scenario grids as its UI. Import fills a Scenario from the tab fields. When a BOS DATA
 * section is present, it then either reuses an existing forest or inserts a new one with its
 * zones, stands and pixels. After that it saves the scenario and adds its derived and output rows.
 * Each write that succeeds is logged in a dictionary keyed by UitgevoerdeImportEnum; any exception
 * makes RollBack delete whatever that log lists, and both grids are then reloaded.
 */
using System;
using System.Windows.Forms;
using Sim4Tree.Classes.Utils.Controls;
using Sim4Tree.Classes.Utils.Enums;

namespace Sim4Tree.Classes.Utils.ScenarioActies
{
    public class ImportScenario
    {
        /// <summary>
        /// Set once a BOS DATA section is found, whether the forest turns out to be new or reused;
        /// it decides whether the saved scenario is linked to a forest id.
        /// </summary>
        public bool IsBos { get; private set; }

        private DataGridView DataGridViewN1 { get; set; }
        private DataGridView DataGridViewN2 { get; set; }
        private ProgressBar BarImportScenario { get; set; }

        private int BosId { get; set; } = int.MinValue;
        private string Alles { get; set; }
        private string[] Velden { get; set; }
        
        public ImportScenario(string alles, ProgressBar barImportScenario, DataGridView dataGridViewN1, DataGridView dataGridViewN2)
        {
            Alles = alles;
            BarImportScenario = barImportScenario;
            DataGridViewN1 = dataGridViewN1;
            DataGridViewN2 = dataGridViewN2;
            // The whole text is split on tabs only, so line breaks stay inside the fields; Import
            // hands this array to the Scenario to fill its fields.
            Velden = alles.Split('\t');
        }

        /// <summary>
        /// Haalt het scenario uit het gekregen object & slaat het op in de databank
        /// </summary>
        /// <returns>bool die aangeeft of het scenario werd geopend</returns>
        public bool Import()
        {
            var scenario = new Scenario();
            scenario.VeldenNaarScenario(Velden);
            // Log of finished writes that RollBack reads. A key is added only once its data may
            // exist in the database, and its value holds the id or object needed to undo it.
            var uitgevoerdeZaken = new System.Collections.Generic.Dictionary<UitgevoerdeImportEnum, object>();
            try
            {
                var bosDataArrayAvail = Alles.Contains("BOS DATA");

                // Element 1 is all text after the first BOS DATA marker; each line there is read
                // as a forest row, with the forest name in the second tab field.
                var array = Alles.Split(new[] { "BOS DATA" }, StringSplitOptions.None);
                var bosId = 0;

                var hetzelfdeBosbesteedNogMaals = false;

                if (array != null && array.Length > 0 && bosDataArrayAvail)
                {
                    IsBos = true;

                    var tempBos = array[1].Split('\n');
                    BarImportScenario.Value = 0;
                    BarImportScenario.Maximum = tempBos.Length;

                    foreach (string bos in tempBos)
                    {
                        // Skips blank lines and leftovers such as a lone carriage return.
                        if (bos.Length < 2)
                            continue;

                        var tempData = bos.Split('\t');

                        var naamBos = tempData[1];

                        var selectBosIfExistQuery = new Database.Laden.LaadBestaandBosId()
                        {
                            NaamBos = naamBos
                        };

                        var bestaandBosId = selectBosIfExistQuery.Laad();

                        // Because of short-circuit evaluation, the question is asked only when a
                        // forest with this name already has an id above zero; answering Yes
                        // switches to that id.
                        if (bestaandBosId > 0 && new QUAVONIXMessageBox(string.Format("Bos {0} bestaat reeds.\nWilt u hetzelfde bos gebruiken druk dan op Ja.\nIndien u op nee drukt wordt een nieuw bos geïmporteerd.", naamBos)).ToonVraag() == DialogResult.Yes)
                        {
                            hetzelfdeBosbesteedNogMaals = true;
                            bosId = bestaandBosId;
                        }

                        // The flag is never reset, so after one Yes no later forest line is
                        // inserted either.
                        if (!hetzelfdeBosbesteedNogMaals)
                        {
                            bosId = DataSim4Tree.Instance.InsertBosData(tempData, scenario);
                        }
                    }

                    // Zones, stands and pixels are imported only for a newly inserted forest. A
                    // reused forest keeps its existing rows, and nothing about it is logged for
                    // rollback.
                    if (!hetzelfdeBosbesteedNogMaals)
                    {
                        // An id of zero or less is treated as a failed forest insert.
                        if (bosId > 0) uitgevoerdeZaken.Add(UitgevoerdeImportEnum.BosData, bosId);
                        else throw new Exception();

                        // Indexing [1] throws when the ZONE DATA marker is missing; that lands in
                        // the catch, which rolls back the forest just inserted.
                        var teOpenZones = Alles.Split(new[] { "ZONE DATA" }, StringSplitOptions.None)[1].Split('\n');

                        BarImportScenario.Value = 0;
                        BarImportScenario.Maximum = teOpenZones.Length;

                        var zoneIds = new System.Collections.Generic.List<int>();

                        var weHebbenEenProbleemBijInsertenVanEenZone = false;
                        foreach (string zone in teOpenZones)
                        {
                            if (zone.Length < 2)
                                continue;

                            var tempData = zone.Split('\t');

                            var zoneId = DataSim4Tree.Instance.InsertZoneData(tempData, scenario, bosId);

                            // int.MinValue is the failure value of the zone, stand and pixel
                            // insert calls here.
                            if (zoneId != int.MinValue) zoneIds.Add(zoneId);
                            else
                            {
                                weHebbenEenProbleemBijInsertenVanEenZone = true;
                                break;
                            }
                        }

                        // Logged even after a failed insert, so rollback still deletes the zones
                        // already written for this forest.
                        uitgevoerdeZaken.Add(UitgevoerdeImportEnum.ZoneData, zoneIds);
                        if (weHebbenEenProbleemBijInsertenVanEenZone)
                        {
                            throw new Exception();
                        }

                        // Keeps the id from the last stand insert. It stays 0 if no stand line has
                        // at least three characters, and that value is passed to every pixel
                        // insert.
                        var standId = 0;

                        var teOpenStands = Alles.Split(new[] { "STAND DATA" }, StringSplitOptions.None)[1].Split('\n');
                        BarImportScenario.Value = 0;
                        BarImportScenario.Maximum = teOpenStands.Length;

                        foreach (string stand in teOpenStands)
                        {
                            if (stand.Length < 3)
                                continue;

                            var tempData = stand.Split('\t');

                            standId = DataSim4Tree.Instance.InsertStandData(tempData, scenario, bosId, zoneIds);

                            if (standId == int.MinValue)
                            {
                                // Logged before throwing so that rollback deletes the stands
                                // already written under this forest.
                                uitgevoerdeZaken.Add(UitgevoerdeImportEnum.StandData, standId);
                                throw new Exception();
                            }

                            BarImportScenario.Value += 1;
                            Application.DoEvents();
                        }

                        if (standId != int.MinValue) uitgevoerdeZaken.Add(UitgevoerdeImportEnum.StandData, standId);

                        var teOpenPixel = Alles.Split(new[] { "PIXEL DATA" }, StringSplitOptions.None)[1].Split('\n');
                        BarImportScenario.Value = 0;
                        BarImportScenario.Maximum = teOpenPixel.Length;

                        weHebbenEenProbleemBijInsertenVanEenZone = false;
                        foreach (var pixel in teOpenPixel)
                        {
                            // Pixel lines need at least 10 characters, a stricter filter than the
                            // 2 and 3 used for forest, zone and stand lines.
                            if (pixel.Length < 10)
                                continue;

                            var tempData = pixel.Split('\t');

                            var pixelId = DataSim4Tree.Instance.InsertPixelData(tempData, scenario, bosId, standId, zoneIds);

                            BarImportScenario.Value += 1;
                            Application.DoEvents();

                            if (pixelId == int.MinValue)
                            {
                                weHebbenEenProbleemBijInsertenVanEenZone = true;
                                break;
                            }
                        }

                        // RollBack only checks that this key exists; it deletes pixels by the
                        // forest id logged under BosData.
                        uitgevoerdeZaken.Add(UitgevoerdeImportEnum.PixelData, bosId);

                        if (weHebbenEenProbleemBijInsertenVanEenZone)
                        {
                            throw new Exception();
                        }
                    }
                }

                // Links the scenario to the forest, new or reused, before the scenario is saved.
                if (IsBos)
                {
                    scenario.BosId = bosId;
                    BosId = bosId;
                }

                // Scenario_Save returns the new id. It must be set before derived and output rows
                // reference the scenario and before rollback can delete it.
                scenario.Id = DataSim4Tree.Instance.Scenario_Save(scenario);

                // Logged right after saving, so a failure in the derived or output import or in
                // the grid refresh also deletes the scenario.
                uitgevoerdeZaken.Add(UitgevoerdeImportEnum.ScenarioDerivedData, scenario);

                ImportDerivedData(scenario);

                ImportOutputData(scenario);

                AfhandelenImportBos(bosDataArrayAvail);

                AfhandelenImport();
            }
            catch (Exception e)
            {
                // The exceptions thrown inside Import carry no message, so for them the log gets
                // the default exception text.
                Util_Library.LogFile.Instance.Write(e.Message, true, true);
                RollBack(uitgevoerdeZaken);

                // Both grids are reloaded from the database so they no longer show rows that
                // rollback has just removed.
                var scenariosN2 = new Scenarios();
                scenariosN2.LoadScenariosFromDatabase(2, false);
                scenariosN2.ShowScenariosInDataGrid(DataGridViewN2, false);

                var scenariosN1 = new Scenarios();
                scenariosN1.LoadScenariosFromDatabase(1, false);
                scenariosN1.ShowScenariosInDataGrid(DataGridViewN1, false);

                new QUAVONIXMessageBox("Bij het importeren van uw scenario werd een fout onderschept.\n" +
                    "Hierdoor is het gehele scenario teruggedraaid.").ToonWaarschuwing();
                return false;
            }
            return true;
        }

        /// <summary>
        /// Reads every line after the DERIVED DATA marker and inserts each line of 10 or more
        /// characters against the saved scenario. The marker includes its newline, so the text
        /// starts on the next line. A missing marker throws at [1], which Import catches.
        /// </summary>
        private void ImportDerivedData(Scenario scenario)
        {
            var teOpenSdp = Alles.Split(new[] { "DERIVED DATA\n" }, StringSplitOptions.None)[1].Split('\n');

            BarImportScenario.Minimum = 0;
            BarImportScenario.Value = 0;
            BarImportScenario.Maximum = teOpenSdp.Length;
            foreach (string sdp in teOpenSdp)
            {
                if (sdp.Length < 10)
                    continue;

                var tempData = sdp.Split('\t');

                DataSim4Tree.Instance.InsertScenarioDerivedData(tempData, scenario);

                BarImportScenario.Value += 1;
                // Lets the window process pending messages so the progress bar repaints during
                // this synchronous loop.
                Application.DoEvents();
            }
        }

        /// <summary>
        /// Same pattern as ImportDerivedData, applied to the OUTPUT DATA section; it relies on the
        /// progress bar Minimum of 0 set there.
        /// </summary>
        private void ImportOutputData(Scenario scenario)
        {
            var teOpenOdp = Alles.Split(new[] { "OUTPUT DATA\n" }, StringSplitOptions.None)[1].Split('\n');

            BarImportScenario.Value = 0;
            BarImportScenario.Maximum = teOpenOdp.Length;
            foreach (string odp in teOpenOdp)
            {
                if (odp.Length < 10)
                    continue;

                var tempData = odp.Split('\t');

                DataSim4Tree.Instance.InsertScenarioOutputDerivedData(tempData, scenario);

                BarImportScenario.Value += 1;
                Application.DoEvents();
            }
        }

        /// <summary>
        /// Runs only when forest data was in the text: reloads the forest, zone and stand tables in
        /// full, then loads the level-2 scenario list into the second grid.
        /// </summary>
        private void AfhandelenImportBos(bool bosDataArrayAvail)
        {
            if (!bosDataArrayAvail)
                return;

            DataSim4Tree.Instance.Load_Forest_DataTable_Full();
            DataSim4Tree.Instance.Load_Zone_DataTable_Full();
            DataSim4Tree.Instance.Load_Stand_DataTable_Full();

            var scenario = new Scenarios();
            scenario.LoadScenariosFromDatabase(2, false);
            scenario.ShowScenariosInDataGrid(DataGridViewN2, false);
        }

        /// <summary>
        /// Reloads the level-1 scenario list into the first grid and confirms success to the user.
        /// </summary>
        private void AfhandelenImport()
        {
            Application.DoEvents();
            var scenario = new Scenarios();
            scenario.LoadScenariosFromDatabase(1, false);
            scenario.ShowScenariosInDataGrid(DataGridViewN1, false);
            new QUAVONIXMessageBox("Scenario opgeladen").ToonBericht();
        }

        #region RollBack

        /// <summary>
        /// Deletes the scenario first, then pixels, stands, zones and finally the forest, so child
        /// rows go before the row they belong to; each step does nothing unless its key was logged.
        /// </summary>
        private void RollBack(System.Collections.Generic.IDictionary<UitgevoerdeImportEnum, object> uitgevoerdeZaken)
        {
            RollBackScenarioDerivedData(uitgevoerdeZaken);
            // ZoneData, StandData and PixelData are logged only after BosData, so whenever their
            // deletes run this id is the forest inserted by this import.
            var bosId = RollBackBosId(uitgevoerdeZaken);
            RollBackScenarioPixel(uitgevoerdeZaken, bosId);
            RollBackScenarioStand(uitgevoerdeZaken, bosId);
            RollBackScenarioZone(uitgevoerdeZaken, bosId);
            RollBackScenarioBos(uitgevoerdeZaken, bosId);
        }

        private void RollBackScenarioDerivedData(
            System.Collections.Generic.IDictionary<UitgevoerdeImportEnum, object> uitgevoerdeZaken)
        {
            if (!uitgevoerdeZaken.ContainsKey(UitgevoerdeImportEnum.ScenarioDerivedData))
                return;
            var scenario = (Scenario)uitgevoerdeZaken[UitgevoerdeImportEnum.ScenarioDerivedData];

            // Uses level 2 when the scenario was linked to a forest and level 1 otherwise,
            // matching the two grids.
            DataSim4Tree.Instance.ScenarioDelete(scenario.Id, scenario.BosId > 0 ? 2 : 1);
        }

        private int RollBackBosId(System.Collections.Generic.IDictionary<UitgevoerdeImportEnum, object> uitgevoerdeZaken)
        {
            // Returns 0 when no forest was inserted, which includes the case where an existing one
            // was reused.
            if (!uitgevoerdeZaken.ContainsKey(UitgevoerdeImportEnum.BosData))
                return 0;
            return (int)uitgevoerdeZaken[UitgevoerdeImportEnum.BosData];
        }

        private void RollBackScenarioPixel(System.Collections.Generic.IDictionary<UitgevoerdeImportEnum, object> uitgevoerdeZaken, int bosId)
        {
            if (!uitgevoerdeZaken.ContainsKey(UitgevoerdeImportEnum.PixelData))
                return;
            Util_Library.DataUtil.Instance.ExecuteSimpleDelete("delete from pixel where pxl_forest_id = " + bosId);
        }

        private void RollBackScenarioStand(System.Collections.Generic.IDictionary<UitgevoerdeImportEnum, object> uitgevoerdeZaken, int bosId)
        {
            if (!uitgevoerdeZaken.ContainsKey(UitgevoerdeImportEnum.StandData))
                return;
            Util_Library.DataUtil.Instance.ExecuteSimpleDelete("delete from stand where sta_forest_id = " + bosId);
        }

        private void RollBackScenarioZone(System.Collections.Generic.IDictionary<UitgevoerdeImportEnum, object> uitgevoerdeZaken, int bosId)
        {
            if (!uitgevoerdeZaken.ContainsKey(UitgevoerdeImportEnum.ZoneData))
                return;
            Util_Library.DataUtil.Instance.ExecuteSimpleDelete("delete from zone where zon_forest_id = " + bosId);
        }

        private void RollBackScenarioBos(System.Collections.Generic.IDictionary<UitgevoerdeImportEnum, object> uitgevoerdeZaken, int bosId)
        {
            if (!uitgevoerdeZaken.ContainsKey(UitgevoerdeImportEnum.BosData))
                return;
            Util_Library.DataUtil.Instance.ExecuteSimpleDelete("delete from forest where for_id = " + bosId);
        }

        #endregion
    }
}
