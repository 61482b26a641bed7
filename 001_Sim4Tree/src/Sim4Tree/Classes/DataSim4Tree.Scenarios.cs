/*
 * Reads, writes and deletes scenarios and their derived output in a PostgreSQL database through
 * SQL text built by string concatenation and run by the shared DataUtil instance. Scenario records
 * move through Scenario_Save, which chooses Scenario_New or Scenario_Update, and come back through
 * Scenario_Load. Simulation output is copied into per-level save tables, aggregated into
 * scenario_derived_data, and written as tab-separated sections into a caller's StringBuilder. Zone
 * and stand deletion first clears the output tables, then removes every level-2 scenario with
 * saved rows for that zone or stand. Across the file, int.MinValue and double.MinValue mean "not
 * set" and switch off filters or optional columns.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Text;
using System.Windows.Forms;
using Npgsql;
using Sim4Tree.Classes.Utils.Controls;
using Sim4Tree.Database.Laden;
using Util_Library;

namespace Sim4Tree.Classes
{
    public partial class DataSim4Tree
    {
        /// <summary>
        /// Doubles each single quote so the value fits inside a quoted SQL literal, for example
        /// O'Brien becomes O''Brien. The same doubling also fits quoted DataTable filter
        /// expressions, which is why the rename checks below use it too. A null input returns null,
        /// and concatenating that null between quotes yields an empty literal.
        /// </summary>
        private static string SqlText(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Checks that a text is a number before it is pasted into SQL unquoted. The check is done
        /// with the invariant culture, so a decimal point is required.
        /// </summary>
        private static string SqlNumber(string value)
        {
            double number;
            // NumberStyles.Float allows surrounding whitespace, a leading sign, a decimal point
            // and an exponent, so " -1.5e3 " passes. "3,5" and null both fail and throw.
            if (!double.TryParse(value, NumberStyles.Float, CultureInfo.InvariantCulture, out number))
                throw new FormatException("Ongeldige numerieke waarde: " + value);
            // Returns the caller's own text, trimmed, rather than the parsed double, so " 0.25 "
            // becomes "0.25" with no reformatting or rounding.
            return value.Trim();
        }

        /// <summary>
        /// Returns the distinct names of scenarios that have saved level-2 output, sorted by name.
        /// Passing int.MinValue for zoneId or standId drops that filter; passing both gives every
        /// scenario present in the save table.
        /// </summary>
        public List<string> N2GetAllScenarioNames(int zoneId, int standId)
        {
            string strQuery;
            string strQueryCondition;
            DataTable dtScenarios;
            List<string> ListScenario;

            // query
            strQuery = "SELECT DISTINCT sce_name" + Util.NL(1);
            strQuery += " FROM output_derived_data_save_n2" + Util.NL(1);
            // The join to scenario is what supplies sce_name. Saved rows whose scenario id has no
            // matching scenario row drop out.
            strQuery += " INNER JOIN scenario ON (output_derived_data_save_n2.odds_scenario_id = scenario.sce_id)" + Util.NL(1);

            // condities
            // zone
            strQueryCondition = "";
            // Each filter is added only when its id is set. DataUtil.AddToQueryCondition merges it
            // with any condition already present.
            if (zoneId != int.MinValue)
                strQueryCondition = DataUtil.Instance.AddToQueryCondition(strQueryCondition, "(odds_pixel_zone_id = " + zoneId + ")");

            // stand            
            if (standId != int.MinValue)
                strQueryCondition = DataUtil.Instance.AddToQueryCondition(strQueryCondition, "(odds_pixel_stand_id  = " + standId + ")");

            // The WHERE keyword is emitted only if at least one filter was added.
            if (strQueryCondition != "")
                strQuery += " WHERE " + strQueryCondition + Util.NL(1);

            strQuery += " ORDER BY sce_name";

            // uitvoeren query
            dtScenarios = DataUtil.Instance.ExecuteSimpleQuery("output_derived_data_save_n2", strQuery);

            // Turns the single result column into a list, in the ORDER BY order.
            ListScenario = DataUtil.Instance.GetColumnAllStringValues(dtScenarios, "sce_name", "", "");

            return ListScenario;
        }

        /// <summary>
        /// Same filtering as N2GetAllScenarioNames, but it reads ids straight from the save table,
        /// without the join. Ids are sorted ascending. ZoneDelete and StandDelete use it to find
        /// which scenarios to remove.
        /// </summary>
        public List<int> N2GetAllScenarioIds(int zoneId, int standId)
        {
            string strQuery;
            string strQueryCondition;
            DataTable dtScenarios;
            List<int> ListScenario;

            // query
            strQuery = "SELECT DISTINCT odds_scenario_id" + Util.NL(1);
            strQuery += " FROM output_derived_data_save_n2" + Util.NL(1);

            // condities
            // zone
            strQueryCondition = "";
            if (zoneId != int.MinValue)
                strQueryCondition = DataUtil.Instance.AddToQueryCondition(strQueryCondition, "(odds_pixel_zone_id = " + zoneId + ")");

            // stand            
            if (standId != int.MinValue)
                strQueryCondition = DataUtil.Instance.AddToQueryCondition(strQueryCondition, "(odds_pixel_stand_id  = " + standId + ")");

            if (strQueryCondition != "")
                strQuery += " WHERE " + strQueryCondition + Util.NL(1);

            strQuery += " ORDER BY odds_scenario_id";

            // uitvoeren query
            dtScenarios = DataUtil.Instance.ExecuteSimpleQuery("output_derived_data_save_n2", strQuery);

            // An empty result gives whatever GetColumnAllIntValues returns for zero rows. The
            // deleting callers then simply loop zero times.
            ListScenario = DataUtil.Instance.GetColumnAllIntValues(dtScenarios, "odds_scenario_id", "", "");

            return ListScenario;
        }

        #region BOS-ZONES-STANDEN

        /// <summary>
        /// Deletes a zone and every level-2 scenario that has saved output on any pixel of that
        /// zone. That includes scenarios that also cover other zones. Failures are shown to the
        /// user in a message box and are not rethrown, so callers cannot tell that the delete
        /// failed.
        /// </summary>
        public void ZoneDelete(int zoneId)
        {
            try
            {
                // Clears the working output tables before anything is deleted.
                Output_Tables_Clear_All();

                // Lets the Windows Forms message loop process pending UI events between the
                // potentially long database steps, so the window keeps repainting.
                Application.DoEvents();

                // de scenario's van de zone verwijderen
                foreach (int scenarioId in this.N2GetAllScenarioIds(zoneId, int.MinValue))
                {
                    // Each scenario is removed with decision level 2, so ScenarioDelete targets
                    // output_derived_data_save_n2, the same table the ids came from.
                    this.ScenarioDelete(scenarioId, 2);
                }

                Application.DoEvents();

                // zone
                string strQuery = "DELETE FROM zone" + Util.NL(1);
                strQuery += " WHERE zon_id = " + zoneId;
                DataUtil.Instance.ExecuteSimpleDelete(strQuery);

                Application.DoEvents();
            }
            catch (Exception ex)
            {
                // Any exception from the steps above ends up here. Deletions that already ran are
                // not undone by this method.
                new B2BMessageBox("Error: probleem bij het verwijderen uit de database van een zone"
                + " uit een N2-bos." + Util.NL(2) + "Boodschap: " + ex.Message).ToonError();
            }
        }

        /// <summary>
        /// Same sequence as ZoneDelete, keyed on the stand column odds_pixel_stand_id and ending
        /// with the stand row. Errors go to a message box.
        /// </summary>
        public void StandDelete(int standId)
        {
            try
            {
                Output_Tables_Clear_All();

                Application.DoEvents();

                // de scenario's van het bestand verwijderen
                foreach (int scenarioId in this.N2GetAllScenarioIds(int.MinValue, standId))
                {
                    // Deletes with level 2, matching the save table N2GetAllScenarioIds read from.
                    this.ScenarioDelete(scenarioId, 2);
                }

                Application.DoEvents();

                // bestand
                string strQuery = "DELETE FROM stand" + Util.NL(1);
                strQuery += " WHERE sta_id = " + standId;
                DataUtil.Instance.ExecuteSimpleDelete(strQuery);

                Application.DoEvents();
            }
            catch (Exception ex)
            {
                new B2BMessageBox("Error: probleem bij het verwijderen uit de database van een bestand"
                + " uit een N2-bos." + Util.NL(2) + "Boodschap: " + ex.Message).ToonError();
            }
        }

        /// <summary>
        /// Renames a forest. It returns false when the trimmed name is already used by another
        /// forest in the in-memory mForest_DataTable_Full, when the update changes anything other
        /// than exactly one row, or when any exception occurs. A null newName, for example, throws
        /// at Trim and gives false.
        /// </summary>
        public bool ForestUpdateName(int forestId, string newName)
        {
            try
            {
                // The trim comes before the duplicate check, so "Oak " and "Oak" count as the same
                // name.
                newName = newName.Trim();

                // controle van de waarden ofdat het bos niet al bestaat
                DataTable dtTest = DataUtil.Instance.CopyDataTable(mForest_DataTable_Full, "for_id <> " + forestId, "");
                if (DataUtil.Instance.CheckStringValueExists(dtTest, "for_name", newName))
                    return false;

                // query
                string strQuery = "UPDATE forest" + Util.NL(1);
                strQuery += " SET for_name = '" + SqlText(newName) + "'" + Util.NL(1);
                strQuery += " WHERE (for_id = " + forestId + ")";

                // The update affects one row only when forestId exists. An unknown id gives 0 rows
                // and therefore false.
                return DataUtil.Instance.ExecuteSimpleUpdate(strQuery) == 1;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Renames a zone. Uniqueness applies only among the zones of the same forest, taken from
        /// the in-memory mZone_DataTable_Full with this zone excluded. The return value follows the
        /// same rules as ForestUpdateName.
        /// </summary>
        public bool ZoneUpdateName(int forestId, int zoneId, string newName)
        {
            try
            {
                newName = newName.Trim();

                // controle ofdat de naam van de zone al bestaat in het forest
                DataTable dtTest = DataUtil.Instance.CopyDataTable(mZone_DataTable_Full
                , "zon_forest_id = " + forestId + " AND zon_id <> " + zoneId, "");
                // The name inside this filter expression is quote-escaped with SqlText, so a name
                // containing an apostrophe still forms a valid expression.
                if (DataUtil.Instance.CheckStringValueExists(dtTest, "zon_forest_id = " + forestId + " AND zon_name = '" + SqlText(newName) + "'"))
                    return false;

                // query
                string strQuery = "UPDATE zone" + Util.NL(1);
                strQuery += " SET zon_name = '" + SqlText(newName) + "'" + Util.NL(1);
                strQuery += " WHERE (zon_forest_id = " + forestId + " AND zon_id = " + zoneId + ")";

                // uitvoering
                return DataUtil.Instance.ExecuteSimpleUpdate(strQuery) == 1;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Renames a stand with the same per-forest uniqueness rule as ZoneUpdateName, using
        /// mStand_DataTable_Full.
        /// </summary>
        public bool StandUpdateName(int forestId, int standId, string newName)
        {
            try
            {
                newName = newName.Trim();

                // controle ofdat de naam van het bestand al bestaat in het forest
                DataTable dtTest = DataUtil.Instance.CopyDataTable(mStand_DataTable_Full
                , "sta_forest_id = " + forestId + " AND sta_id <> " + standId, "");
                // The candidate set already excludes this stand, so only other stands of the
                // forest can clash.
                if (DataUtil.Instance.CheckStringValueExists(dtTest, "sta_forest_id = " + forestId + " AND sta_name = '" + SqlText(newName) + "'"))
                    return false;

                // query
                string strQuery = "UPDATE stand" + Util.NL(1);
                strQuery += " SET sta_name = '" + SqlText(newName) + "'" + Util.NL(1);
                strQuery += " WHERE (sta_forest_id = " + forestId + " AND sta_id = " + standId + ")";

                // uitvoering
                return DataUtil.Instance.ExecuteSimpleUpdate(strQuery) == 1;
            }
            catch
            {
                return false;
            }
        }

        #endregion BOS-ZONES-STANDEN

        #region OUTPUT_HARD_DATA

        /// <summary>
        /// Reads every row of the model's output view, optionally limited to one pixel. Leaving
        /// pixel_id at int.MinValue returns all pixels.
        /// </summary>
        public DataTable OutputHardData_View(Model model, int pixel_id = int.MinValue)
        {
            DataTable dt;

            // View bevat de variabelen bewaard al in de juiste kolommen
            string strQuery = "SELECT *" + Util.NL(1);
            strQuery += " FROM " + model.ModelOutputHardDataViewName + Util.NL(1);

            string strQueryCondition = "";
            // pixel_id is the only possible filter here.
            if (pixel_id != int.MinValue)
                strQueryCondition = DataUtil.Instance.AddToQueryCondition(strQueryCondition
                , "(pixel_id  = " + pixel_id + ")");

            if (strQueryCondition != "")
                strQuery += " WHERE " + strQueryCondition + Util.NL(1);

            // Rows come back ordered by time step, then species, then both rule numbers, then
            // pixel, so the rows of one time step are contiguous.
            string strColumsNames = "tijdstap, soort_id, beheerregel_nr_huidige_opstand, beheerregel_nr_toekomstige_generatie, pixel_id";
            strQuery += " ORDER BY " + strColumsNames;

            dt = DataUtil.Instance.ExecuteSimpleQuery("results", strQuery);

            return dt;
        }

        #endregion OUTPUT_HARD_DATA

        #region SCENARIO

        /// <summary>
        /// Lists scenarios from vi_scenario, optionally for one decision level. The existence
        /// filter is appended with AND, and its table name is built from beslissingsniveau, so it
        /// expects a level to be given as well. Results are sorted by level, then newest save
        /// first, then name.
        /// </summary>
        public DataTable Scenario_View(int beslissingsniveau = int.MinValue, bool bestaand_scenario = false)
        {
            // View
            string strQuery = "SELECT *" + Util.NL(1);
            strQuery += " FROM vi_scenario" + Util.NL(1);

            // filter beslissingsniveau
            if (beslissingsniveau != int.MinValue)
                strQuery += " WHERE (sce_decision_making_level = " + beslissingsniveau + ")" + Util.NL(1);

            // filter bestaande scenario's
            if (bestaand_scenario)
                strQuery += " AND (sce_id IN (SELECT DISTINCT odds_scenario_id FROM output_derived_data_save_n"
                + beslissingsniveau + ")) " + Util.NL(1);

            // sorteren
            strQuery += " ORDER BY sce_decision_making_level, sce_saved_timestamp DESC, sce_name";

            // With no filters the query returns every scenario in the view.
            return DataUtil.Instance.ExecuteSimpleQuery("vi_scenario", strQuery);
        }

        /// <summary>
        /// Returns the whole scenario_land_use table, with no filter or ordering.
        /// </summary>
        public DataTable Scenario_Land_Use_View()
        {
            // View
            string strQuery = "SELECT *" + Util.NL(1);
            strQuery += " FROM scenario_land_use" + Util.NL(1);

            return DataUtil.Instance.ExecuteSimpleQuery("scenario_land_use", strQuery);
        }

        /// <summary>
        /// Inserts a new scenario row and returns its id. The id comes from DataUtil.GetNewId
        /// before the insert and is written into the passed Scenario, so the caller's object
        /// carries the new id afterwards.
        /// </summary>
        private int Scenario_New(Scenario scenario)
        {
            // The id is fixed before the SQL is built because it is the first value in the VALUES
            // list.
            scenario.Id = DataUtil.Instance.GetNewId("scenario", "sce_id");

            string strQuery = "INSERT INTO scenario" + Util.NL(1);
            strQuery += " (sce_id, sce_name, sce_saved_timestamp, sce_description, sce_decision_making_level, sce_question_type, sce_region_xml, sce_region_description, sce_statute_xml, sce_statute_description, sce_model_id, sce_use_only_flemish_submodels, sce_simulation_duration, sce_climate_change_scenario_id, sce_nph_xml, sce_management_rules_present_xml, sce_management_rules_future_xml, sce_cdb_applied_legally, sce_cdb_not_applied_legally_reason, sce_cdb_full_area_applied, sce_cdb_not_full_area_applied_reason, sce_cost_benefit_calculate, sce_cost_benefit_interest_rate, sce_cost_benefit_amounts_overview";
            // Optional columns are appended to the column list under conditions identical to those
            // used for the VALUES part below. Both parts must stay in step, in the same order, or
            // values would land in the wrong columns.
            if (scenario.BosId != int.MinValue)
            {
                strQuery += ", sce_n2_forest_id";
            }
            if (scenario.MaxGekapteOppervlakteHaPerJaar != double.MinValue)
            {
                strQuery += ", sce_max_felled_hectares_per_year";
            }
            // The four start-year and land-use columns are written only when StartYear is set and
            // not 0. StartYear 0 behaves like "not set".
            if (scenario.StartYear != int.MinValue && scenario.StartYear != 0)
            {
                strQuery += ",  sce_start_year, sce_yieldtable_region_year, sce_scenario_landuse_id, sce_scenario_landuse_name";
            }

            strQuery += ")" + Util.NL(1);
            strQuery += " VALUES" + Util.NL(1);
            strQuery += " (";
            // The timestamp is sent as day-month-year text, so for example 5 March 2024 at 14:07
            // becomes '05-03-2024 14:07:09'. The database must read it day-first.
            strQuery += scenario.Id + ", '" + SqlText(scenario.Naam) + "', '" + scenario.BewaarTijdstip.ToString("dd-MM-yyyy HH:mm:ss") + "', " + Util.NL(1);
            strQuery += "'" + SqlText(scenario.Beschrijving) + "', " + Util.NL(1);
            strQuery += scenario.Beslissingsniveau + ", '" + scenario.VraagType + "', " + Util.NL(1);
            strQuery += "'" + SqlText(scenario.RegioXML) + "', '" + SqlText(scenario.RegioBeschrijving) + "', " + Util.NL(1);
            strQuery += "'" + SqlText(scenario.StatuutXML) + "', '" + SqlText(scenario.StatuutBeschrijving) + "', " + Util.NL(1);
            // Bool fields concatenate as True or False, which PostgreSQL accepts as boolean
            // keywords. Numbers go in unquoted.
            strQuery += scenario.ModelId + ", " + scenario.EnkelVlaams + ", " + scenario.SimulatieduurTot + ", " + scenario.KlimaatscenarioId + ", " + Util.NL(1);
            strQuery += "'" + SqlText(scenario.NPHxml) + "', " + Util.NL(1);
            strQuery += "'" + SqlText(scenario.KapregimeVerjongingRegelsXML) + "', " + Util.NL(1);
            strQuery += "'" + SqlText(scenario.BeheerToekomstRegelsXML) + "', " + Util.NL(1);
            // The two reason texts are escaped with Replace rather than SqlText. A null reason
            // therefore throws here instead of becoming an empty literal.
            strQuery += scenario.CDBWettelijkToegepast + ", '" + scenario.CDBNietWettelijkToegepastReden.Replace("'", "''") + "', " + scenario.CDBGebiedsdekkendToegepast + ", '" + scenario.CDBNietGebiedsdekkendToegepastReden.Replace("'", "''") + "', " + Util.NL(1);
            // The invariant culture keeps a decimal point: a rate of 0.04 is written as 0.04. A
            // comma form, 0,04, would read as two separate values.
            strQuery += scenario.KostenBatenBereken + ", " + scenario.Disconteringsvoet.ToString(CultureInfo.InvariantCulture) + ", '" + SqlText(scenario.KostenBatenBedragen) + "'" + Util.NL(1);
            // Appended in the same order as the optional column names above.
            if (scenario.BosId != int.MinValue)
                strQuery += ", " + scenario.BosId;
            if (scenario.MaxGekapteOppervlakteHaPerJaar != double.MinValue)
                strQuery += ", " + scenario.MaxGekapteOppervlakteHaPerJaar.ToString(CultureInfo.InvariantCulture);
            // YieldTableRegionYear and ScenarioLandUseName are quoted as text, while StartYear and
            // ScenarioLandUseId are written as bare numbers.
            if (scenario.StartYear != int.MinValue && scenario.StartYear != 0)
            {
                strQuery += ", " + scenario.StartYear;
                strQuery += ", '" + SqlText(scenario.YieldTableRegionYear.ToString()) + "'";
                strQuery += ", " + scenario.ScenarioLandUseId;
                strQuery += ", '" + SqlText(scenario.ScenarioLandUseName.ToString()) + "'";
            }
            strQuery += Util.NL(1) + ")";

            // The row is inserted only here. If this throws, the Scenario already carries the id
            // reserved above.
            DataUtil.Instance.ExecuteSimpleInsert(strQuery);

            return scenario.Id;
        }

        /// <summary>
        /// Overwrites the scenario row with the object's values and returns true only when exactly
        /// one row changed. The start-year and land-use columns are not part of the SET list, so
        /// they keep the values written at insert.
        /// </summary>
        private bool Scenario_Update(Scenario scenario)
        {
            string strQuery = "UPDATE scenario" + Util.NL(1);
            strQuery += " SET" + Util.NL(1);
            strQuery += " sce_name = '" + SqlText(scenario.Naam) + "', sce_saved_timestamp = '" + scenario.BewaarTijdstip.ToString("dd-MM-yyyy HH:mm:ss") + "'," + Util.NL(1);
            strQuery += " sce_description = '" + SqlText(scenario.Beschrijving) + "'," + Util.NL(1);
            strQuery += " sce_decision_making_level = " + scenario.Beslissingsniveau + ", sce_question_type = '" + scenario.VraagType + "'," + Util.NL(1);
            strQuery += " sce_region_xml = '" + SqlText(scenario.RegioXML) + "', sce_region_description = '" + SqlText(scenario.RegioBeschrijving) + "'," + Util.NL(1);
            strQuery += " sce_statute_xml = '" + SqlText(scenario.StatuutXML) + "', sce_statute_description = '" + SqlText(scenario.StatuutBeschrijving) + "'," + Util.NL(1);
            strQuery += " sce_model_id = " + scenario.ModelId + ", sce_use_only_flemish_submodels = " + scenario.EnkelVlaams + ", sce_simulation_duration = " + scenario.SimulatieduurTot + ", sce_climate_change_scenario_id = " + scenario.KlimaatscenarioId + "," + Util.NL(1);
            strQuery += " sce_nph_xml = '" + SqlText(scenario.NPHxml) + "'," + Util.NL(1);
            strQuery += " sce_management_rules_present_xml = '" + SqlText(scenario.KapregimeVerjongingRegelsXML) + "'," + Util.NL(1);
            strQuery += " sce_management_rules_future_xml = '" + SqlText(scenario.BeheerToekomstRegelsXML) + "'," + Util.NL(1);
            strQuery += " sce_cdb_applied_legally = " + scenario.CDBWettelijkToegepast + ", sce_cdb_not_applied_legally_reason = '" + scenario.CDBNietWettelijkToegepastReden.Replace("'", "''") + "', sce_cdb_full_area_applied = " + scenario.CDBGebiedsdekkendToegepast + ", sce_cdb_not_full_area_applied_reason = '" + scenario.CDBNietGebiedsdekkendToegepastReden.Replace("'", "''") + "'," + Util.NL(1);
            strQuery += " sce_cost_benefit_calculate = " + scenario.KostenBatenBereken + ", sce_cost_benefit_interest_rate = " + scenario.Disconteringsvoet.ToString(CultureInfo.InvariantCulture) + ", sce_cost_benefit_amounts_overview = '" + SqlText(scenario.KostenBatenBedragen) + "'," + Util.NL(1);
            // A forest id of int.MinValue clears the column to NULL rather than leaving the old
            // value.
            if (scenario.BosId != int.MinValue)
                strQuery += " sce_n2_forest_id = " + scenario.BosId + ",";
            else
                strQuery += " sce_n2_forest_id = NULL,";
            // The last assignment has no trailing comma because it is always the final SET item
            // before the WHERE clause.
            if (scenario.MaxGekapteOppervlakteHaPerJaar != double.MinValue)
                strQuery += " sce_max_felled_hectares_per_year = " + scenario.MaxGekapteOppervlakteHaPerJaar.ToString(CultureInfo.InvariantCulture) + Util.NL(1);
            else
                strQuery += " sce_max_felled_hectares_per_year = NULL" + Util.NL(1);

            // Matching is on sce_id alone. An id that does not exist updates nothing and returns
            // false.
            strQuery += " WHERE (sce_id = " + scenario.Id + ")";

            return DataUtil.Instance.ExecuteSimpleUpdate(strQuery) == 1;
        }

        /// <summary>
        /// Stamps the save time, then inserts or updates depending on whether the scenario already
        /// has an id. It returns the scenario's id in both cases.
        /// </summary>
        public int Scenario_Save(Scenario scenario)
        {
            // The stamp is set on the caller's object before either branch, so the object and the
            // stored row share the same time.
            scenario.BewaarTijdstip = DateTime.Now;

            // int.MinValue marks a scenario that was never stored.
            if (scenario.Id == int.MinValue)
                return this.Scenario_New(scenario);
            else
                this.Scenario_Update(scenario);
            // The boolean result of Scenario_Update is not passed on. The existing Id is returned
            // even when no row was updated.
            return scenario.Id;
        }

        /// <summary>
        /// Builds a Scenario from its stored row. It returns null for an unset id, for no matching
        /// row, or after an error that has been logged and shown to the user.
        /// </summary>
        public Scenario Scenario_Load(int scenarioId, DataTable scenarioDataTable = null)
        {
            // An unset id returns immediately, without any database access.
            if (scenarioId == int.MinValue)
                return null;

            try
            {
                // When the caller already holds a table of scenarios, the row is picked from a
                // filtered copy of it in memory instead of being queried.
                if (scenarioDataTable == null)
                {
                    string strQuery;
                    strQuery = "SELECT *" + Util.NL(1);
                    strQuery += " FROM scenario" + Util.NL(1);
                    strQuery += " WHERE (sce_id = " + scenarioId + ")";

                    scenarioDataTable = DataUtil.Instance.ExecuteSimpleQuery("scenario", strQuery);
                }
                else
                    scenarioDataTable = DataUtil.Instance.CopyDataTable(scenarioDataTable, "sce_id = " + scenarioId, "");

                // Only the first matching row is used. sce_id is the key, so at most one row is
                // expected.
                if (scenarioDataTable != null && scenarioDataTable.Rows.Count != 0)
                {
                    Scenario scenario;
                    DataRow row;

                    scenario = new Scenario();
                    scenario.Id = scenarioId;
                    row = scenarioDataTable.Rows[0];
                    scenario.Naam = row["sce_name"].ToString();
                    // Convert.ToDateTime accepts the timestamp value returned for the column.
                    scenario.BewaarTijdstip = Convert.ToDateTime(row["sce_saved_timestamp"]);
                    if (row["sce_description"] != DBNull.Value)
                        scenario.Beschrijving = row["sce_description"].ToString();
                    scenario.Beslissingsniveau = Convert.ToInt32(row["sce_decision_making_level"]);
                    // Parses back the enum name that Scenario_New and Scenario_Update wrote as
                    // text.
                    scenario.VraagType = Util.StringToEnum<Parameters.VraagType_enum>(row["sce_question_type"].ToString());
                    // Nullable columns are checked against DBNull first. When the value is
                    // missing, the Scenario keeps its own default, which may be an unset sentinel
                    // such as int.MinValue.
                    if (row["sce_n2_forest_id"] != DBNull.Value)
                        scenario.BosId = Convert.ToInt32(row["sce_n2_forest_id"]);
                    scenario.RegioXML = row["sce_region_xml"].ToString();
                    scenario.RegioBeschrijving = row["sce_region_description"].ToString();
                    if (row["sce_statute_xml"] != DBNull.Value)
                        scenario.StatuutXML = row["sce_statute_xml"].ToString();
                    if (row["sce_statute_description"] != DBNull.Value)
                        scenario.StatuutBeschrijving = row["sce_statute_description"].ToString();
                    scenario.ModelId = Convert.ToInt32(row["sce_model_id"]);
                    scenario.EnkelVlaams = Convert.ToBoolean(row["sce_use_only_flemish_submodels"]);
                    scenario.SimulatieduurTot = Convert.ToInt32(row["sce_simulation_duration"]);
                    scenario.KlimaatscenarioId = Convert.ToInt32(row["sce_climate_change_scenario_id"]);
                    if (row["sce_max_felled_hectares_per_year"] != DBNull.Value)
                        scenario.MaxGekapteOppervlakteHaPerJaar = Convert.ToDouble(row["sce_max_felled_hectares_per_year"]);
                    if (row["sce_nph_xml"] != DBNull.Value)
                        scenario.NPHxml = row["sce_nph_xml"].ToString();
                    scenario.KapregimeVerjongingRegelsXML = row["sce_management_rules_present_xml"].ToString();
                    scenario.BeheerToekomstRegelsXML = row["sce_management_rules_future_xml"].ToString();
                    scenario.CDBWettelijkToegepast = Convert.ToBoolean(row["sce_cdb_applied_legally"]);
                    scenario.CDBNietWettelijkToegepastReden = row["sce_cdb_not_applied_legally_reason"].ToString();
                    scenario.CDBGebiedsdekkendToegepast = Convert.ToBoolean(row["sce_cdb_full_area_applied"]);
                    scenario.CDBNietGebiedsdekkendToegepastReden = row["sce_cdb_not_full_area_applied_reason"].ToString();
                    // The three cost-benefit fields are read only when the calculate flag is
                    // stored. The rate and amounts are assumed present whenever the flag is.
                    if (row["sce_cost_benefit_calculate"] != DBNull.Value)
                    {
                        scenario.KostenBatenBereken = Convert.ToBoolean(row["sce_cost_benefit_calculate"]);
                        scenario.Disconteringsvoet = Convert.ToDouble(row["sce_cost_benefit_interest_rate"]);
                        scenario.KostenBatenBedragen = row["sce_cost_benefit_amounts_overview"].ToString();
                    }
                    // Mirrors Scenario_New, where all four start-year and land-use columns are
                    // written together or not at all.
                    if (row["sce_start_year"] != DBNull.Value)
                    {
                        scenario.StartYear = Convert.ToInt32(row["sce_start_year"]);
                        scenario.YieldTableRegionYear = row["sce_yieldtable_region_year"].ToString();
                        scenario.ScenarioLandUseId = Convert.ToInt32(row["sce_scenario_landuse_id"]);
                        scenario.ScenarioLandUseName = row["sce_scenario_landuse_name"].ToString();
                    }
                    return scenario;
                }
                else
                    return null;
            }
            catch (Exception ex)
            {
                // The message and stack trace are logged before the dialog is shown, so the
                // details stay in the log after the user closes it.
                LogFile.Instance.Write(ex.Message, true, true);
                LogFile.Instance.Write(ex.StackTrace, true, true);

                new B2BMessageBox("Er werd een fout vastgesteld bij het opladen van het scenario." + "\nFout: " + ex.Message).ToonError();
                return null;
            }
        }

        /// <summary>
        /// Sets only the scenario's name, trimmed. It returns true when exactly one row changed,
        /// and false otherwise or on any exception, including a null name.
        /// </summary>
        public bool ScenarioUpdateName(int scenarioId, string newName)
        {
            try
            {
                // query
                newName = newName.Trim();
                string strQuery = "UPDATE scenario" + Util.NL(1);
                strQuery += " SET sce_name = '" + SqlText(newName) + "'" + Util.NL(1);
                strQuery += " WHERE (sce_id = " + scenarioId + ")";

                return DataUtil.Instance.ExecuteSimpleUpdate(strQuery) == 1;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Same pattern as ScenarioUpdateName, but for sce_description. The parameter is called
        /// newName, yet it holds the new description.
        /// </summary>
        public bool ScenarioUpdateDescription(int scenarioId, string newName)
        {
            try
            {
                // query
                newName = newName.Trim();
                string strQuery = "UPDATE scenario" + Util.NL(1);
                strQuery += " SET sce_description = '" + SqlText(newName) + "'" + Util.NL(1);
                strQuery += " WHERE (sce_id = " + scenarioId + ")";

                return DataUtil.Instance.ExecuteSimpleUpdate(strQuery) == 1;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Deletes a scenario with its derived and saved output at the given level. Before that, it
        /// empties the whole scenario_derived_data_igp table, not only this scenario's rows. It
        /// returns true only when exactly one scenario row was deleted, and false on any exception.
        /// </summary>
        public bool ScenarioDelete(int scenarioId, int beslissingsniveau)
        {
            try
            {
                // derived data
                DataUtil.Instance.TruncateTable("scenario_derived_data_igp", true);
                // Rows that point to the scenario are removed before the scenario row itself.
                string strQuery = "DELETE FROM scenario_derived_data" + Util.NL(1);
                strQuery += " WHERE (sdd_scenario_id = " + scenarioId + ")";
                DataUtil.Instance.ExecuteSimpleDelete(strQuery);

                // bewaarde output van het beslissingsniveau
                strQuery = "DELETE FROM output_derived_data_save_n" + beslissingsniveau + Util.NL(1);
                // beslissingsniveau selects the save table, so level 2 targets
                // output_derived_data_save_n2. Saved rows at other levels are not touched.
                strQuery += " WHERE (odds_scenario_id = " + scenarioId + ")";
                DataUtil.Instance.ExecuteSimpleDelete(strQuery);

                // scenario
                strQuery = "DELETE FROM scenario" + Util.NL(1);
                // Deleted last, after the dependent rows.
                strQuery += " WHERE (sce_id = " + scenarioId + ")";

                return DataUtil.Instance.ExecuteSimpleDelete(strQuery) == 1;
            }
            catch
            {
                return false;
            }
        }

        #endregion SCENARIO

        #region SCENARIO_DERIVED_DATA

        /// <summary>
        /// Rebuilds this scenario's rows in scenario_derived_data from the current
        /// output_derived_data table of its decision level. Each time step, species and diameter
        /// class combination becomes one row.
        /// </summary>
        public void Scenario_derived_data_Insert(Scenario scenario)
        {
            // na te gaan ofdat deze gegevens al voorhanden zijn
            // want de gegevens in OUTPUT_DERIVED_DATA lijken meerdere malen voor hetzelfde scenario
            // toegevoegd te kunnen worden

            string strQuery = "DELETE FROM scenario_derived_data" + Util.NL(1);
            // Removing the scenario's existing rows first makes a second call replace the data
            // instead of adding to it.
            strQuery += " WHERE (sdd_scenario_id = " + scenario.Id + ")";
            DataUtil.Instance.ExecuteSimpleDelete(strQuery);

            #region Kolommen + Datatable

            string strColumns = "";
            // One target column per row of mDerived_variable_view_DataTable, in table order.
            foreach (DataRow dataRow in mDerived_variable_view_DataTable.Rows)
            {
                strColumns = strColumns + ", sdd_derived_" + dataRow["dva_id"];
            }
            //inkomen, koolstofvastlegging, CO2 equ bovengronds effect, Co2 equ boven-en ondergronds effect
            strColumns += ", sdd_derived_100, sdd_derived_101, sdd_derived_102, sdd_derived_103";

            // These three columns are both the grouping key and, renamed to sdd_, part of the
            // target column list.
            string strColumnsSum = @"odd_time_step, odd_species_id, odd_diameter_class_id";

            strQuery = "INSERT INTO scenario_derived_data" + Util.NL(1);
            // The INSERT column list is positional. Its order must match the SELECT list below
            // column for column.
            strQuery += "  (sdd_scenario_id, sdd_output_derived_data_id, " + strColumnsSum.Replace("odd_", "sdd_") + ", sdd_pixel_count" + Util.NL(1);
            strQuery += "  " + strColumns + ")" + Util.NL(1);
            // MIN(odd_id) keeps one representative source id per group, and the pixel counts of
            // all rows in the group are summed.
            strQuery += " SELECT " + scenario.Id + " AS scenario_id, MIN(odd_id) AS odd_id, " + strColumnsSum + ", SUM(odd_pixel_count) AS pixel_count, " + Util.NL(1);
            // mDerived_variable_Group_by_Columns must yield one expression per derived-variable
            // row, in the same order as strColumns, so that each aggregate lands in its
            // sdd_derived column.
            strQuery += "  " + mDerived_variable_Group_by_Columns + Util.NL(1);
            strQuery += "  ,SUM(odd_net_value), SUM(odd_net_present_value), SUM(odd_net_value_cumul), SUM(odd_net_present_value_cumul)" + Util.NL(1);
            // The source table is chosen by the scenario's level, for example
            // output_derived_data_n1 for level 1.
            strQuery += "  FROM output_derived_data_n" + scenario.Beslissingsniveau + Util.NL(1);
            strQuery += "  GROUP BY " + strColumnsSum + Util.NL(1);
            // odd_id here resolves to the MIN(odd_id) output alias, so groups are inserted in
            // order of their lowest source id.
            strQuery += "  ORDER BY odd_id";

            DataUtil.Instance.ExecuteSimpleInsert(strQuery);

            #endregion HEADER
        }

        /// <summary>
        /// Appends a version block and then this scenario's derived rows to the builder, as a
        /// tab-separated section. The section opens and closes with the same marker line.
        /// </summary>
        public void ScenarioDerivedDataNaarCSV(StringBuilder builder, Scenario scenario)
        {
            // The database version sits between two identical VERSIE marker lines.
            builder.Append("VERSIE\n");
            builder.Append(new LaadHuidigeDatabaseVersie().Laad());
            builder.Append("VERSIE\n");

            builder.Append("DERIVED DATA\n");
            // The separator literal holds a single tab character.
            string seperator = @"	";
            DataTable returnTable = null;
            string strQuery = "scenario_derived_data";
            string strTable = "select * from scenario_derived_data where sdd_scenario_id = " + scenario.Id;
            returnTable = DataUtil.Instance.ExecuteSimpleQuery(strQuery, strTable);

            // Each row begins with a newline, and every field, including the last, is followed by
            // a tab. The closing marker therefore follows directly after the final tab.
            foreach (DataRow datarow in returnTable.Rows)
            {
                builder.Append("\n");
                foreach (var data in datarow.ItemArray)
                {
                    builder.Append(data + seperator);
                }
            }
            builder.Append("DERIVED DATA\n");
        }

        /// <summary>
        /// Inserts one scenario_derived_data row from an array of field texts. Element 0 is
        /// replaced by this scenario's id and the last element is ignored, so the array must hold
        /// 68 entries for the 67 target columns. A row written by ScenarioDerivedDataNaarCSV and
        /// split on tabs has such a trailing empty element.
        /// </summary>
        public void InsertScenarioDerivedData(string[] kolommen, Scenario scenario)
        {
            #region Kolommen + Datatable

            // The counting goes like this: i runs from 1 to 60 and skips 52 to 54, which gives 57
            // columns. The 4 fixed columns bring this to 61, and the 6 leading columns to 67.
            string strColumns = "";
            // de inkomen, koolstof, etc. berekeningen zitten achteraan de maar moeten
            // in de correcte kolommen ingegeven worden
            for (int i = 1; i < 61; i++)
            {
                if (i != 52 && i != 53 && i != 54)
                    strColumns = strColumns + ", sdd_derived_" + i;
            }
            //inkomen, koolstofvastlegging, CO2 equ bovengronds effect, Co2 equ boven-en ondergronds effect
            strColumns += ", sdd_derived_100, sdd_derived_101, sdd_derived_102, sdd_derived_103";

            // Renamed to sdd_ below, giving sdd_time_step, sdd_species_id and
            // sdd_diameter_class_id.
            string strColumnsSum = @"odd_time_step, odd_species_id, odd_diameter_class_id";

            string strQuery = "INSERT INTO scenario_derived_data" + Util.NL(1);
            strQuery += "  (sdd_scenario_id, sdd_output_derived_data_id, " + strColumnsSum.Replace("odd_", "sdd_") + ", sdd_pixel_count" + Util.NL(1);
            strQuery += "  " + strColumns + ")" + Util.NL(1);
            // Values are matched to columns by position alone, so a shorter or longer array shifts
            // or rejects the values.
            strQuery += " values (";
            // The bound stops one short of the array's end, which drops the last element.
            for (int i = 0; i < kolommen.Length - 1; ++i)
            {
                // Whatever the array holds at position 0 is replaced, so a row exported from
                // another scenario is attached to this one.
                if (i == 0)
                    strQuery += scenario.Id + ", ";
                else
                {
                    // An empty field becomes NULL. A decimal comma is turned into a point, so
                    // "3,5" is written as 3.5, and any text that is not numeric makes SqlNumber
                    // throw.
                    strQuery += (kolommen[i].Equals("") ? "null" :
                            SqlNumber(kolommen[i].Contains(",") ? kolommen[i].Replace(",", ".") : kolommen[i]) ) + ", ";
                }
            }
            // Removes the final ", " left by the loop before the closing parenthesis.
            strQuery = strQuery.Substring(0, strQuery.Length - 2);
            strQuery += ")";

            DataUtil.Instance.ExecuteSimpleInsert(strQuery);

            #endregion HEADER
        }

        #endregion SCENARIO_DERIVED_DATA

        #region OUTPUT_DERIVED_DATA

        /// <summary>
        /// Copies the scenario level's current output_derived_data rows into its save table, tagged
        /// with the scenario id. Rows saved earlier for the same scenario are removed first, so a
        /// repeated save replaces them.
        /// </summary>
        public void Scenario_Output_Derived_Data_Save(Scenario scenario)
        {
            // na te gaan ofdat deze gegevens al voorhanden zijn
            // want de gegevens in OUTPUT_DERIVED_DATA lijken meerdere malen voor hetzelfde scenario
            // toegevoegd te kunnen worden
            int beslissingsniveau = scenario.Beslissingsniveau;

            // The level picks both tables, so level 2 uses output_derived_data_n2 and
            // output_derived_data_save_n2.
            string strQuery = "DELETE FROM output_derived_data_save_n" + beslissingsniveau + Util.NL(1);
            strQuery += " WHERE (odds_scenario_id = " + scenario.Id + ")";
            DataUtil.Instance.ExecuteSimpleDelete(strQuery);

            strQuery = "INSERT INTO output_derived_data_save_n" + beslissingsniveau + Util.NL(1);
            // The scenario id is placed before all source columns. The save table must have the
            // same column order, with odds_scenario_id first.
            strQuery += " SELECT " + scenario.Id + " AS scenario_id, *" + Util.NL(1);
            strQuery += "  FROM output_derived_data_n" + beslissingsniveau + Util.NL(1);
            // Rows are inserted in time step, species, diameter class and id order.
            strQuery += "  ORDER BY odd_time_step, odd_species_id, odd_diameter_class_id, odd_id";

            DataUtil.Instance.ExecuteSimpleInsert(strQuery);
        }

        /// <summary>
        /// Writes a scenario's saved output as a tab-separated section between OUTPUT DATA marker
        /// lines. It always reads output_derived_data_save_n1, whatever the scenario's
        /// Beslissingsniveau.
        /// </summary>
        public void ScenarioOutputDerivedDataNaarCSV(StringBuilder builder, Scenario scenario)
        {
            builder.Append("OUTPUT DATA\n");
            string seperator = @"	";
            DataTable returnTable = null;
            string strQuery = "output_derived_data_save_n1";
            // The scenario is matched by odds_scenario_id alone.
            string strTable = "select * from output_derived_data_save_n1 where odds_scenario_id = " + scenario.Id;
            returnTable = DataUtil.Instance.ExecuteSimpleQuery(strQuery, strTable);

            foreach (DataRow datarow in returnTable.Rows)
            {
                builder.Append("\n");
                foreach (var data in datarow.ItemArray)
                {
                    builder.Append(data + seperator);
                }
            }
            builder.Append("OUTPUT DATA\n");
        }

        /// <summary>
        /// Writes the row of the forest currently selected in Parameters.BosId as a tab-separated
        /// section, in the same row layout as the other exporters.
        /// </summary>
        public void BosDataNaarCSV( StringBuilder builder)
        {
            builder.Append("BOS DATA\n");
            string seperator = @"	";
            DataTable returnTable = null;
            string strQuery = "forest";
            // The forest comes from the static Parameters.BosId, not from an argument, so it must
            // be set before the call.
            string strTable = "select * from forest where for_id = " + Parameters.BosId + ";";
            returnTable = DataUtil.Instance.ExecuteSimpleQuery(strQuery, strTable);

            foreach (DataRow datarow in returnTable.Rows)
            {
                builder.Append("\n");
                foreach (var data in datarow.ItemArray)
                {
                    builder.Append(data + seperator);
                }
            }
            builder.Append("BOS DATA\n");
        }

        /// <summary>
        /// Writes every pixel of the current Parameters.BosId forest, one row per pixel, between
        /// PIXEL DATA markers.
        /// </summary>
        public void BosPixelsNaarCSV(StringBuilder builder)
        {
            builder.Append("PIXEL DATA\n");
            string seperator = @"	";
            DataTable returnTable = null;
            string strQuery = "pixel";
            string strTable = "select * from pixel where pxl_forest_id = " + Parameters.BosId + ";";
            returnTable = DataUtil.Instance.ExecuteSimpleQuery(strQuery, strTable);

            foreach (DataRow datarow in returnTable.Rows)
            {
                builder.Append("\n");
                foreach (var data in datarow.ItemArray)
                {
                    builder.Append(data + seperator);
                }
            }
            builder.Append("PIXEL DATA\n");
        }

        /// <summary>
        /// Writes every zone of the current Parameters.BosId forest between ZONE DATA markers.
        /// </summary>
        public void ZoneNaarCSV(StringBuilder builder)
        {
            builder.Append("ZONE DATA\n");
            string seperator = @"	";
            DataTable returnTable = null;
            string strQuery = "zone";
            string strTable = "select * from zone where zon_forest_id = " + Parameters.BosId + ";";
            returnTable = DataUtil.Instance.ExecuteSimpleQuery(strQuery, strTable);

            foreach (DataRow datarow in returnTable.Rows)
            {
                builder.Append("\n");
                foreach (var data in datarow.ItemArray)
                {
                    builder.Append(data + seperator);
                }
            }
            builder.Append("ZONE DATA\n");
        }

        /// <summary>
        /// Writes every stand of the current Parameters.BosId forest between STAND DATA markers.
        /// The rows come from the stand table, selected by sta_forest_id.
        /// </summary>
        public void StandNaarCSV(StringBuilder builder)
        {
            builder.Append("STAND DATA\n");
            string seperator = @"	";
            DataTable returnTable = null;
            string strQuery = "zone";
            string strTable = "select * from stand where sta_forest_id = " + Parameters.BosId + ";";
            returnTable = DataUtil.Instance.ExecuteSimpleQuery(strQuery, strTable);

            foreach (DataRow datarow in returnTable.Rows)
            {
                builder.Append("\n");
                foreach (var data in datarow.ItemArray)
                {
                    builder.Append(data + seperator);
                }
            }
            builder.Append("STAND DATA\n");
        }
        #endregion OUTPUT_DERIVED_DATA
    }
}
