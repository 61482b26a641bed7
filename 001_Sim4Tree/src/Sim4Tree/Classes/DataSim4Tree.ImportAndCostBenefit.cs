/*
 * Loads imported rows into the scenario, forest, zone, stand and pixel tables, and adds cost and
 * benefit amounts to the per-pixel output table. Each insert and update builds its SQL as a string
 * and passes it to DataUtil.Instance. KostenBaten_Load_All fills the cached lookup tables that the
 * getters expose. Output_hard_data_Update_KostenTechnisch and the branch-wood case of
 * Output_hard_data_Update_BatenAndere read these tables, so KostenBaten_Load_All must run before
 * them. InsertBosData, InsertZoneData and InsertStandData return the new ids that InsertPixelData
 * then needs as bosId, zoneIds and standId.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Globalization;
using Util_Library;

namespace Sim4Tree.Classes
{
    public partial class DataSim4Tree
    {
        /// <summary>
        /// Turns a raw field into a SQL literal: null, or any text that trims to "null" in any
        /// letter case, becomes the bare keyword null, and anything else is passed through SqlText
        /// and wrapped in single quotes. For example "  NULL " gives null and "12.5" gives '12.5',
        /// so numbers are also sent as quoted text.
        /// </summary>
        private static string SqlValue(string value)
        {
            // The trim applies only to this check; a value that is not null-like is quoted
            // untrimmed.
            if (value == null || value.Trim().Equals("null", StringComparison.OrdinalIgnoreCase))
                return "null";
            return "'" + SqlText(value) + "'";
        }

        /// <summary>
        /// Builds one INSERT into output_derived_data_save_n1 whose value list follows kolommen by
        /// position. The column list has 13 leading columns, 57 derived columns, then 4 cost, 4
        /// benefit and 5 net or description columns, which is 83 in all. For the counts to match,
        /// kolommen needs 84 entries, because the loop drops the last one.
        /// </summary>
        public void InsertScenarioOutputDerivedData(string[] kolommen, Scenario scenario)
        {
            string sqlInsert = "INSERT INTO output_derived_data_save_n1" +
                " (odds_scenario_id, odds_id, odds_time_step, odds_species_id, odds_pixel_management_region_id, odds_pixel_forest_grouping_id, odds_pixel_ecoregion_id, odds_pixel_province_id, odds_pixel_ihd_area_id, odds_pixel_owner_category_id, odds_pixel_flemish_ecological_network, odds_diameter_class_id, odds_pixel_count";
            //define output columns
            for (int i = 1; i <= 60; i++)
            {
                // Derived columns 52, 53 and 54 are left out of the list, so from the derived
                // block on, the value positions shift by three compared with the derived numbers.
                if (i != 52 && i != 53 && i != 54)
                    sqlInsert = sqlInsert + ", odds_derived_" + i.ToString();                
            }
            sqlInsert += ", odds_temp_var1, odds_cost_annual_total, odds_cost_technical_total, odds_cost_total";
            sqlInsert += ", odds_benefit_trunk_woud, odds_benefit_subsidies_total, odds_benefit_other_total, odds_benefit_total";
            sqlInsert += ", odds_net_value, odds_net_present_value, odds_net_value_cumul, odds_net_present_value_cumul, odds_time_step_description)";
            sqlInsert += " VALUES ("; 

            // Stops at Length - 2, so the last array element is never written. With 84 entries,
            // indices 0 to 82 fill the 83 listed columns.
            for (int i = 0; i <= kolommen.Length - 2; i++)
            {
                // Position 0 always takes the id of the scenario passed in, whatever the imported
                // row holds there.
                if (i == 0)
                    sqlInsert = sqlInsert + scenario.Id.ToString() + ", ";
                else if (i == 1)
                    sqlInsert = sqlInsert + SqlValue(kolommen[i].ToString()) + ", ";                    
                else if (i == 82)
                    sqlInsert = sqlInsert + "'" + SqlText(kolommen[i].ToString()) + "', ";
                else
                    sqlInsert = sqlInsert + (kolommen[i].Equals("") ? "null" : SqlValue(kolommen[i].Contains(",") ? kolommen[i].Replace(",", ".") : kolommen[i])) + ", ";
            }

            // Removes the ", " that follows the last value before the statement is closed.
            sqlInsert = sqlInsert.Substring(0, (sqlInsert.Length - 2));
            sqlInsert += ");";

            DataUtil.Instance.ExecuteSimpleInsert(sqlInsert);

        }

        /// <summary>
        /// Inserts one forest row named after kolommen[1] and returns its new for_id, or 0 when the
        /// insert reports int.MinValue. The zone and stand inserts signal failure with int.MinValue
        /// instead, so callers must test each one differently.
        /// </summary>
        public int InsertBosData(string[] kolommen, Scenario scenario)
        {
            string forName = kolommen[1];
            // When the name already exists, the current DateTime ticks are appended. For example,
            // "Bos" becomes "Bos_638..." and still keeps its original prefix.
            if (DataUtil.Instance.CheckRowValueExists("forest", "for_id", "for_name", forName))
            {
                forName = String.Format("{0}_{1}",forName,DateTime.Now.Ticks);
            }

            // The id is fetched before the insert and written explicitly into for_id.
            int forId = DataUtil.Instance.GetNewId("forest", "for_id");
            // The shapefile and stand-column names are stored as empty strings for imported
            // forests.
            string sqlInsert = "insert into forest (for_id, for_name, for_shapefile_name, for_column_name_stands) values (" + forId.ToString() + ", '" + SqlText(forName) + "', '', '');";
            if (DataUtil.Instance.ExecuteSimpleInsert(sqlInsert) == int.MinValue)
                return 0; //mislukt
            else
                return forId; //gelukt
        }

        /// <summary>
        /// Writes the same imported pixel row into both pixel and pixel_2010. The three id
        /// arguments replace the imported values at the forest, zone and stand positions. Only the
        /// result of the pixel_2010 insert is returned, because executed is overwritten on each
        /// pass.
        /// </summary>
        public int InsertPixelData(string[] pixelKolommen, Scenario scenario, int bosId, int standId, List<int> zoneIds)
        {
            // Only the first zone id is used. An empty list gives 0 through FirstOrDefault.
            int zoneId = zoneIds.FirstOrDefault();
            int executed = 0;

            string[] tableNames = new string[2] { "pixel", "pixel_2010" };
            // Each table gets its own id from GetNewId, so the same imported pixel can get
            // different pxl_id values in the two tables.
            for (int tableCounter = 0; tableCounter <= 1; tableCounter++)
            {
                string pixTableName = tableNames[tableCounter];

                string sqlInsert = "insert into " + pixTableName + " (pxl_id, pxl_x, pxl_y, pxl_management_region_id, pxl_forest_grouping_id, pxl_ecoregion_id," +
                " pxl_climate_zone_id, pxl_soil_series_id, pxl_species_id, pxl_province_id, pxl_ihd_area_id, pxl_owner_category_id, pxl_age_in_reference_year," +
                " pxl_flemish_ecological_network, pxl_initial_standing_volume_in_reference_year, pxl_data_level, pxl_forest_id, pxl_zone_id, pxl_stand_id," +
                " pxl_ihd_n2, pxl_raster_id, pxl_afforestation, pxl_nph, pxl_management_region_id_old, pxl_province_id_old, pxl_random, pxl_restriction) values (";
                // Position 0 of pixelKolommen is ignored and replaced by this new id.
                int pixId = DataUtil.Instance.GetNewId(pixTableName, "pxl_id");
                sqlInsert = sqlInsert + pixId.ToString() + ", ";
                // Values run from index 1 to Length - 2, so a 28-element row fills the 26 columns
                // after pxl_id, and the last element is dropped.
                for (int i = 1; i <= pixelKolommen.Length - 2; i++)
                {
                    // Indices 16, 17 and 18 line up with pxl_forest_id, pxl_zone_id and
                    // pxl_stand_id in the column list.
                    if (i == 16)
                        sqlInsert = sqlInsert + bosId.ToString() + ", ";
                    else if (i == 17)
                        sqlInsert = sqlInsert + zoneId.ToString() + ", ";
                    else if (i == 18)
                        sqlInsert = sqlInsert + standId.ToString() + ", ";
                    else if (i == 25)
                    {
                        // Index 25 lines up with pxl_random. It is the only pixel field that gets
                        // its decimal comma changed, for example "0,42" to '0.42'. It is not
                        // checked for empty, so "" is stored as ''.
                        string pixel_random;
                        if (pixelKolommen[25].Contains(","))
                            pixel_random = pixelKolommen[25].Replace(",", ".");
                        else
                            pixel_random = pixelKolommen[25];
                        sqlInsert = sqlInsert + SqlValue(pixel_random) + ", ";
                    }
                    else
                        sqlInsert = sqlInsert + (pixelKolommen[i].Equals("") ? "null" : SqlValue(pixelKolommen[i])) + ", ";
                }

                sqlInsert = sqlInsert.Substring(0, (sqlInsert.Length - 2));
                sqlInsert += ");";

                executed = DataUtil.Instance.ExecuteSimpleInsert(sqlInsert);
            }
            return executed;
        }

        /// <summary>
        /// Inserts a zone under forest bosId, named after kolommen[1], and returns the new zon_id,
        /// or int.MinValue when the insert reports failure.
        /// </summary>
        public int InsertZoneData(string[] kolommen, Scenario scenario, int bosId)
        {
            int zonId = DataUtil.Instance.GetNewId("zone", "zon_id");
            string sqlInsert = "insert into zone (zon_id, zon_name, zon_forest_id) values (" + zonId.ToString() + ", '" + SqlText(kolommen[1]) + "', " + bosId.ToString() + ");";
            if (DataUtil.Instance.ExecuteSimpleInsert(sqlInsert) == int.MinValue)
                return int.MinValue; //mislukt
            else
                return zonId; //gelukt
        }

        /// <summary>
        /// Inserts a stand under forest bosId and the first zone in zoneIds. An empty zoneIds list
        /// throws ArgumentOutOfRangeException on zoneIds[0] before anything is written.
        /// </summary>
        public int InsertStandData(string[] standKolommen, Scenario scenario, int bosId, List<int> zoneIds)
        {
            int stdId = DataUtil.Instance.GetNewId("stand", "sta_id");
            string sqlInsert = "insert into stand (sta_id, sta_name, sta_forest_id, sta_zone_id) values (" + stdId.ToString() + ", '" + SqlText(standKolommen[1]) + "', " + bosId.ToString() + ", " + zoneIds[0].ToString() + ");";
            if (DataUtil.Instance.ExecuteSimpleInsert(sqlInsert) == int.MinValue)
                return int.MinValue; //mislukt
            else
                return stdId; //gelukt
        }
        
        /// <summary>
        /// Copies one scenario's saved derived rows into the active table for its decision level.
        /// For example, level 1 reads output_derived_data_save_n1 and writes
        /// output_derived_data_n1. The column lists pair by position, so both tables must hold
        /// matching columns in the same order.
        /// </summary>
        public void Scenario_Move_Output_Derived_Data_Save_To_Active(Scenario scenario)
        {
            string save_tableName = "output_derived_data_save_n" + scenario.Beslissingsniveau.ToString();
            string active_tableName = "output_derived_data_n" + scenario.Beslissingsniveau.ToString();
            // The column order of the active table drives both lists.
            string listColumns = Util.ListStringToString(DataUtil.Instance.TableColumnNames(active_tableName), ", ");
            // Builds the source list by renaming the prefix, for example odd_time_step to
            // odds_time_step. Any other "odd_" text inside a column name would be renamed as well.
            string listColumnsSave = listColumns.Replace("odd_", "odds_");

            //delete all tables
            Output_Tables_Clear_All();
            // Lets the Windows Forms message loop run between clearing the tables and the long
            // INSERT…SELECT.
            Application.DoEvents();

            //create results for map
            string sqlInsert = "INSERT INTO " + active_tableName + Util.NL(1);
            sqlInsert = sqlInsert + " (" + listColumns + ")" + Util.NL(1);
            sqlInsert = sqlInsert + " SELECT " + listColumnsSave + Util.NL(1);
            sqlInsert = sqlInsert + "  FROM " + save_tableName + Util.NL(1);
            sqlInsert = sqlInsert + "  WHERE (odds_scenario_id = " + scenario.Id.ToString() + ")" + Util.NL(1);
            // Rows are inserted sorted by time step, species, diameter class and source id.
            sqlInsert = sqlInsert + "  ORDER BY odds_time_step, odds_species_id, odds_diameter_class_id, odds_id";
            
            DataUtil.Instance.ExecuteSimpleInsert(sqlInsert);
        }

        /// <summary>
        /// Refreshes all cost and benefit lookup tables into the shared fields in one pass. The
        /// technical-cost and benefit tables are joined with cost_benefit_moment, so each row
        /// carries its moment columns.
        /// </summary>
        public void KostenBaten_Load_All()
        {
            //cost_benefit_species_derivative
            mKostenBaten_Species_Derivative_DataTable = DataUtil.Instance.GetAllData("cost_benefit_species_derivative", "cbsd_species_id_with_records, cbsd_species_id_without_records");

            //cost_benefit_moment
            mKostenBatenMoment_Full_DataTable = DataUtil.Instance.GetAllData("cost_benefit_moment", "cbm_description_" + Config.Instance.Application_Language);
            // Gives the moment descriptions as a reference list for the current application
            // language, alongside the full table sorted by that language's description column.
            mKostenBatenMoment_Ref_DataTable = DataUtil.Instance.GetReferenceTableContent("cost_benefit_moment", "cbm_id", "cbm_description", Config.Instance.Application_Language, "", "");
            
            //cost_annual
            mKostenJaarlijks_DataTable = DataUtil.Instance.GetAllData("cost_annual", "cog_viewing_order");
            
            //cost_technical
            string sqlSelect = "SELECT *" + Util.NL(1);
            sqlSelect = sqlSelect + "FROM cost_technical_species" + Util.NL(1);
            sqlSelect = sqlSelect + " INNER JOIN cost_technical ON (cost_technical_species.cts_cost_technical_id = cost_technical.cot_id)" + Util.NL(1);
            sqlSelect = sqlSelect + " INNER JOIN cost_benefit_moment ON (cost_technical_species.cts_cost_benefit_moment_id = cost_benefit_moment.cbm_id)" + Util.NL(1);
            sqlSelect = sqlSelect + "ORDER BY cot_viewing_order, cts_species_id, cts_model_management_scenario_id";
            // The first argument names the resulting DataTable. The join rows are ordered by cost
            // viewing order, then by species, then by management scenario.
            mKostenTechnisch_view_DataTable = DataUtil.Instance.ExecuteSimpleQuery("vi_cost_technical", sqlSelect);
            
            //benefit_subsidies
            sqlSelect = "SELECT *" + Util.NL(1);
            sqlSelect = sqlSelect + "FROM benefit_subsidies" + Util.NL(1);
            sqlSelect = sqlSelect + " INNER JOIN cost_benefit_moment ON (benefit_subsidies.bes_cost_benefit_moment_id = cost_benefit_moment.cbm_id)" + Util.NL(1);
            sqlSelect = sqlSelect + "ORDER BY bes_viewing_order";
            mBatenSubsidie_view_DataTable = DataUtil.Instance.ExecuteSimpleQuery("vi_benefit_subsidies", sqlSelect);

            //benefit_subsidies_species
            sqlSelect = "SELECT *" + Util.NL(1);
            sqlSelect = sqlSelect + "FROM benefit_subsidies_species" + Util.NL(1);
            sqlSelect = sqlSelect + " INNER JOIN benefit_subsidies ON (benefit_subsidies_species.bess_benefit_subsidies_id = benefit_subsidies.bes_id)" + Util.NL(1);
            sqlSelect = sqlSelect + " INNER JOIN cost_benefit_moment ON (benefit_subsidies.bes_cost_benefit_moment_id = cost_benefit_moment.cbm_id)" + Util.NL(1);
            sqlSelect = sqlSelect + "ORDER BY bes_viewing_order, bess_species_id";
            mBatenSubsidie_Species_view_DataTable = DataUtil.Instance.ExecuteSimpleQuery("vi_benefit_subsidies_species", sqlSelect);
            
            //benefit_other
            sqlSelect = "SELECT *" + Util.NL(1);
            sqlSelect = sqlSelect + "FROM benefit_other" + Util.NL(1);
            sqlSelect = sqlSelect + " INNER JOIN cost_benefit_moment ON (benefit_other.beg_cost_benefit_moment_id = cost_benefit_moment.cbm_id)" + Util.NL(1);
            sqlSelect = sqlSelect + "ORDER BY beg_viewing_order";
            mBatenAndere_view_DataTable = DataUtil.Instance.ExecuteSimpleQuery("vi_benefit_other", sqlSelect);
        }

        /// <summary>
        /// These getters return whatever the most recent KostenBaten_Load_All call stored, so their
        /// contents change after each reload.
        /// </summary>
        public DataTable KostenBatenMoment_Full_DataTable
        {
            get { return mKostenBatenMoment_Full_DataTable; }
        }

        public DataTable KostenBatenMoment_Ref_DataTable
        {
            get { return mKostenBatenMoment_Ref_DataTable; }
        }

        public DataTable KostenJaarlijks_DataTable
        {
            get { return mKostenJaarlijks_DataTable; }
        }

        public DataTable KostenTechnisch_view_DataTable
        {
            get { return mKostenTechnisch_view_DataTable; }
        }

        public DataTable BatenSubsidie_view_DataTable
        {
            get { return mBatenSubsidie_view_DataTable; }
        }

        public DataTable BatenSubsidie_Species_view_DataTable
        {
            get { return mBatenSubsidie_Species_view_DataTable; }
        }

        public DataTable BatenAndere_view_DataTable
        {
            get { return mBatenAndere_view_DataTable; }
        }

        /// <summary>
        /// Sets ohd_cost_annual_&lt;columnNr&gt; to the same amount on every output row after time
        /// step 0. Rows for heath, water and non-forest species are excluded. The invariant culture
        /// makes 12.5 print as 12.5 in the SQL, never 12,5.
        /// </summary>
        public void Output_hard_data_Update_KostenJaarlijks(int columnNr, double cost_amount_per_pixel_per_time_step)
        {
            string sqlUpdate = "UPDATE output_hard_data" + Util.NL(1);
            sqlUpdate = sqlUpdate + " SET ohd_cost_annual_" + columnNr.ToString() + " = " + cost_amount_per_pixel_per_time_step.ToString(CultureInfo.InvariantCulture) + Util.NL(1);
            sqlUpdate = sqlUpdate + "  WHERE (ohd_time_step > 0) AND (ohd_species_id NOT IN (" + AnderLandgebruik.Instance.AnderLandgebruik_SpeciesId_Heide.ToString() +
                        "," + AnderLandgebruik.Instance.AnderLandgebruik_SpeciesId_Water.ToString() + "," + AnderLandgebruik.Instance.AnderLandgebruik_SpeciesId_NietBos.ToString() + "))";
            DataUtil.Instance.ExecuteSimpleUpdate(sqlUpdate);
        }

        /// <summary>
        /// Sets ohd_cost_technical_&lt;columnNr&gt; to a flat per-pixel amount. The rows are
        /// limited to the species, the species linked to it, an optional management scenario and
        /// the moment the code picks. When LEEFTIJD or HOOGTE lacks a usable parameter, the method
        /// returns before any update runs.
        /// </summary>
        public void Output_hard_data_Update_KostenTechnisch(int columnNr, int species_id, int model_management_scenario_id, double cost_amount_per_pixel,
            string cost_benefit_moment_implementation_code, double moment_parameter, int calculate_with_ecosystem_service_id)
        {
            string sqlUpdate = "UPDATE output_hard_data" + Util.NL(1);
            sqlUpdate = sqlUpdate + " SET ohd_cost_technical_" + columnNr.ToString() + " = " + cost_amount_per_pixel.ToString(CultureInfo.InvariantCulture) + Util.NL(1);

            // Finds the species that borrow this species' cost records. For example, if species 5
            // is linked to 7 and 9, the filter becomes ohd_species_id IN (5,7,9).
            List<int> speciesWithoutRecords = DataUtil.Instance.GetColumnAllIntValues(mKostenBaten_Species_Derivative_DataTable,
                "cbsd_species_id_without_records", "cbsd_species_id_with_records = " + species_id.ToString(), "cbsd_species_id_without_records");

            string sqlCondition = "(ohd_time_step > 0)";
            // With no linked species, the filter is a plain equality on the one species id.
            if (speciesWithoutRecords.Count == 0)
                sqlCondition = sqlCondition + " AND (ohd_species_id = " + species_id.ToString() + ")";
            else
                sqlCondition = sqlCondition + " AND (ohd_species_id IN (" + species_id.ToString() + "," + Util.ListIntToString(speciesWithoutRecords) + "))";
            
            //m_s condition
            if (model_management_scenario_id != int.MinValue)
                sqlCondition = sqlCondition + " AND (ohd_model_management_scenario_id = " + model_management_scenario_id.ToString() + ")";
            
            //moment condition
            string ecosystem_service_calculation_output_column_name;
            string ecosystem_service_calculation_output_sql;
            // Each moment code narrows the rows further. A code that matches none of the four adds
            // no moment filter, so every time step after 0 for the species is updated.
            if (cost_benefit_moment_implementation_code == "AANPLANTING")
            {
                // AANPLANTING matches the rows whose age equals one simulation time step, the
                // first step after planting.
                sqlCondition = sqlCondition + " AND (ohd_age = " + Parameters.Model.Simulation_time_step.ToString() + ")";
            }
            else if (cost_benefit_moment_implementation_code == "LEEFTIJD")
            {
                // The update is skipped when the age parameter is int.MinValue or fails
                // Util.CheckIsInteger on its string form.
                if (moment_parameter == int.MinValue || (!Util.CheckIsInteger(moment_parameter.ToString())))
                    return;
                // Rounds the age up to the next multiple of the time step. For example, with a
                // step of 5 and a parameter of 12, Ceiling(2.4) is 3, so the rows matched are
                // those with ohd_age = 15.
                int age = (int)Math.Ceiling(moment_parameter/Parameters.Model.Simulation_time_step)*Parameters.Model.Simulation_time_step;
                sqlCondition = sqlCondition + " AND (ohd_age = " + age.ToString() + ")";
            }
            else if (cost_benefit_moment_implementation_code == "HOOGTE")
            {
                // HOOGTE needs both a threshold and an ecosystem-service id. Without either,
                // nothing is updated.
                if (moment_parameter == int.MinValue || (!Util.CheckIsDouble(moment_parameter.ToString())) || calculate_with_ecosystem_service_id==int.MinValue)
                    return;
                ecosystem_service_calculation_output_column_name = DataUtil.Instance.GetColumnStringValue(mModel_ecosystem_service_DataTable,
                    "mes_ecosystem_service_id = " + calculate_with_ecosystem_service_id.ToString(), "mes_calculation_output_column_name");
                // The output column is named ohd_ecoservice_ followed by the result of
                // Util.RightString on the configured calculation output column name for that
                // service.
                ecosystem_service_calculation_output_sql = "ohd_ecoservice_" + Util.RightString(ecosystem_service_calculation_output_column_name, "_", true);
                // Picks, for each pixel, only the earliest time step at which the service value
                // reaches the threshold. For example, if pixel 42 reaches it at steps 3, 4 and 5,
                // the subquery yields "42_3", so only that row is charged. The pixel_timestep text
                // key lets the pair be matched with a single IN.
                sqlCondition = sqlCondition + " AND (concat(ohd_pixel_id, '_', ohd_time_step) IN " + Util.NL(1) + "(" + Util.NL(1);
                sqlCondition = sqlCondition + "  SELECT concat(ohd_pixel_id, '_', MIN(ohd_time_step))" + Util.NL(1);
                sqlCondition = sqlCondition + "  FROM output_hard_data" + Util.NL(1);
                sqlCondition = sqlCondition + "  WHERE " + ecosystem_service_calculation_output_sql + " >= " + moment_parameter.ToString(CultureInfo.InvariantCulture) +
                    " AND ohd_species_id = " + species_id.ToString() + Util.NL(1);
                sqlCondition = sqlCondition + "  GROUP BY ohd_pixel_id" + Util.NL(1) + "))"; // take the minimal year
            }
            else if (cost_benefit_moment_implementation_code == "DINNING_KAP")
            {
                ecosystem_service_calculation_output_column_name = DataUtil.Instance.GetColumnStringValue(mModel_ecosystem_service_DataTable,
                    "mes_ecosystem_service_id = " + calculate_with_ecosystem_service_id.ToString(), "mes_calculation_output_column_name");
                ecosystem_service_calculation_output_sql = "ohd_ecoservice_" + Util.RightString(ecosystem_service_calculation_output_column_name, "_", true);
                // DINNING_KAP charges every row where the service output is positive or the row is
                // marked as felled.
                sqlCondition = sqlCondition + " AND (" + ecosystem_service_calculation_output_sql + " > 0 OR ohd_chop_down = TRUE)";
            }
            
            // The update only touches rows after time step 0, because that clause opens the
            // condition.
            sqlUpdate = sqlUpdate + "  WHERE " + sqlCondition;
            DataUtil.Instance.ExecuteSimpleUpdate(sqlUpdate);            
        }

        /// <summary>
        /// Fills ohd_benefit_trunk_woud in two passes. Both passes join on pixel, time step,
        /// species and diameter class, using the per-species, per-diameter amounts in
        /// benefit_trunk_woud_species. The method does nothing when either ecosystem-service id is
        /// int.MinValue.
        /// </summary>
        public void Output_hard_data_Update_BatenStamhout(double pixel_area, int calculate_with_ecosystem_service_id1, int calculate_with_ecosystem_service_id2)
        {
            if (calculate_with_ecosystem_service_id1 == int.MinValue || calculate_with_ecosystem_service_id2 == int.MinValue)
                return;

            string ecosystem_service_calculation_output_column_name;
            
            ecosystem_service_calculation_output_column_name = DataUtil.Instance.GetColumnStringValue(mModel_ecosystem_service_DataTable,
                "mes_ecosystem_service_id = " + calculate_with_ecosystem_service_id1.ToString(), "mes_calculation_output_column_name");
            string ecosystem_service_calculation_output_sql1 = "ohd_ecoservice_" + Util.RightString(ecosystem_service_calculation_output_column_name, "_", true);

            ecosystem_service_calculation_output_column_name = DataUtil.Instance.GetColumnStringValue(mModel_ecosystem_service_DataTable,
                "mes_ecosystem_service_id = " + calculate_with_ecosystem_service_id2.ToString(), "mes_calculation_output_column_name");
            string ecosystem_service_calculation_output_sql2 = "ohd_ecoservice_" + Util.RightString(ecosystem_service_calculation_output_column_name, "_", true);

            string sqlUpdate = "UPDATE output_hard_data" + Util.NL(1);
            string sqlUpdate_From_Where = "";

            string sqlSelect_Chop_Down_Yes = " SELECT ohd_pixel_id, ohd_time_step, ohd_species_id, ohd_diameter_class_id," + Util.NL(1);
            // The benefit is service value × btws_benefit_amount × pixel_area. For example, 10 × 2
            // × 0.25 gives 5.
            sqlSelect_Chop_Down_Yes = sqlSelect_Chop_Down_Yes + "  " + ecosystem_service_calculation_output_sql1 + " * btws_benefit_amount * " + pixel_area.ToString(CultureInfo.InvariantCulture) + " AS benefit_trunk_woud" + Util.NL(1);
            sqlSelect_Chop_Down_Yes = sqlSelect_Chop_Down_Yes + " FROM output_hard_data" + Util.NL(1);
            sqlSelect_Chop_Down_Yes = sqlSelect_Chop_Down_Yes + " INNER JOIN benefit_trunk_woud_species ON (ohd_diameter_class_id = btws_diameter_class_id) AND (ohd_species_id = btws_species_id)" + Util.NL(1);
            // Rows whose first service value is null or 0 produce no subquery row, so the first
            // pass leaves them untouched.
            sqlSelect_Chop_Down_Yes = sqlSelect_Chop_Down_Yes + " WHERE (" + ecosystem_service_calculation_output_sql1 + " IS NOT NULL) AND (" + ecosystem_service_calculation_output_sql1 + "  <> 0)";

            // The second subquery is made by swapping the first service column name for the
            // second, everywhere in the text. It is then limited to rows marked as felled.
            string sqlSelect_Chop_Down_No = sqlSelect_Chop_Down_Yes.Replace(ecosystem_service_calculation_output_sql1, ecosystem_service_calculation_output_sql2);
            sqlSelect_Chop_Down_No = sqlSelect_Chop_Down_No + " AND (ohd_chop_down = TRUE)";

            // This join condition is shared by both passes, and it keeps time step 0 rows out of
            // the update.
            sqlUpdate_From_Where = "(output_hard_data.ohd_pixel_id = sq.ohd_pixel_id) AND (output_hard_data.ohd_time_step > 0) AND (output_hard_data.ohd_time_step = sq.ohd_time_step) AND (output_hard_data.ohd_species_id = sq.ohd_species_id) AND (output_hard_data.ohd_diameter_class_id = sq.ohd_diameter_class_id)";
            sqlUpdate = sqlUpdate + "SET ohd_benefit_trunk_woud = sq.benefit_trunk_woud" + Util.NL(1);
            sqlUpdate = sqlUpdate + "FROM (" + Util.NL(1);
            sqlUpdate = sqlUpdate + sqlSelect_Chop_Down_Yes + Util.NL(1);
            sqlUpdate = sqlUpdate + ") AS sq " + Util.NL(1);
            sqlUpdate = sqlUpdate + "WHERE " + sqlUpdate_From_Where + Util.NL(1);
            // The first pass overwrites the column, so results from an earlier run are replaced
            // rather than added to.
            DataUtil.Instance.ExecuteSimpleUpdate(sqlUpdate);

            sqlUpdate = "UPDATE output_hard_data" + Util.NL(1);
            // The second pass adds to the value set by the first. For example, a felled row with 5
            // from the first pass and a second service of 4 × 2 × 0.25 ends up at 7.
            sqlUpdate = sqlUpdate + "SET ohd_benefit_trunk_woud = ohd_benefit_trunk_woud + sq.benefit_trunk_woud" + Util.NL(1);
            sqlUpdate = sqlUpdate + "FROM (" + Util.NL(1);
            sqlUpdate = sqlUpdate + sqlSelect_Chop_Down_No + Util.NL(1);
            sqlUpdate = sqlUpdate + ") AS sq " + Util.NL(1);
            sqlUpdate = sqlUpdate + "WHERE " + sqlUpdate_From_Where + Util.NL(1);
            DataUtil.Instance.ExecuteSimpleUpdate(sqlUpdate);
        }

        /// <summary>
        /// Sets ohd_benefit_subsidies_&lt;columnNr&gt; to a flat amount for the rows that match a
        /// caller-supplied SQL condition. The condition is inserted as written, inside parentheses.
        /// </summary>
        public void Output_hard_data_Update_BatenSubsidie(int columnNr, double benefit_amount_per_pixel_per_time_step, string sql_condition)
        {
            string sqlUpdate = "UPDATE output_hard_data" + Util.NL(1);
            sqlUpdate = sqlUpdate + "SET ohd_benefit_subsidies_" + columnNr.ToString() + " = " + benefit_amount_per_pixel_per_time_step.ToString(CultureInfo.InvariantCulture) + Util.NL(1);
            // The table is joined to itself under the alias output_hard_data_table, so the
            // condition can also refer to pixel and species columns through the joins.
            sqlUpdate = sqlUpdate + " FROM output_hard_data AS output_hard_data_table" + Util.NL(1);
            sqlUpdate = sqlUpdate + " INNER JOIN pixel ON (output_hard_data_table.ohd_pixel_id = pixel.pxl_id)" + Util.NL(1);
            sqlUpdate = sqlUpdate + " INNER JOIN species ON (output_hard_data_table.ohd_species_id = species.spc_id)" + Util.NL(1);
            // The self-join on pixel id and time step ties each updated row to its own joined
            // pixel and species row. Time step 0 is excluded.
            sqlUpdate = sqlUpdate + "WHERE (output_hard_data_table.ohd_pixel_id = output_hard_data.ohd_pixel_id) " +
                "AND (output_hard_data_table.ohd_time_step = output_hard_data.ohd_time_step) AND (output_hard_data.ohd_time_step > 0) AND (" + sql_condition + ")";
            DataUtil.Instance.ExecuteSimpleUpdate(sqlUpdate);
        }

        /// <summary>
        /// Works like the technical-cost update but for one subsidy column and one species. It does
        /// not extend to linked species and does not filter by management scenario. When LEEFTIJD
        /// or HOOGTE lacks a usable parameter, it returns without updating.
        /// </summary>
        public void Output_hard_data_Update_BatenSubsidie_Per_Soort(int columnNr, int species_id, double benefit_amount_per_pixel, string cost_benefit_moment_implementation_code, double moment_parameter, int calculate_with_ecosystem_service_id)
        {
            string sqlUpdate = "UPDATE output_hard_data" + Util.NL(1);
            sqlUpdate = sqlUpdate + " SET ohd_benefit_subsidies_" + columnNr.ToString() + " = " + benefit_amount_per_pixel.ToString(CultureInfo.InvariantCulture) + Util.NL(1);
            // Only rows after time step 0 that belong to exactly this species are considered.
            string sqlCondition = "(ohd_time_step > 0) AND (ohd_species_id = " + species_id.ToString() + ")";

            //moment condition
            string ecosystem_service_calculation_output_column_name;
            string ecosystem_service_calculation_output_sql;
            if (cost_benefit_moment_implementation_code == "AANPLANTING")
            {
                sqlCondition = sqlCondition + " AND (ohd_age = " + Parameters.Model.Simulation_time_step.ToString() + ")";
            }
            else if (cost_benefit_moment_implementation_code == "LEEFTIJD")
            {
                // The update is skipped when the age parameter is int.MinValue or fails the
                // integer check.
                if (moment_parameter == int.MinValue || (!Util.CheckIsInteger(moment_parameter.ToString())))
                    return;
                // Rounds up to a multiple of the time step. For example, with a step of 10 and a
                // parameter of 25, Ceiling(2.5) is 3, which gives age 30.
                int age = (int)Math.Ceiling(moment_parameter / Parameters.Model.Simulation_time_step) * Parameters.Model.Simulation_time_step;
                sqlCondition = sqlCondition + " AND (ohd_age = " + age.ToString() + ")";
            }
            else if (cost_benefit_moment_implementation_code == "HOOGTE")
            {
                if (moment_parameter == int.MinValue || (!Util.CheckIsDouble(moment_parameter.ToString())) || calculate_with_ecosystem_service_id == int.MinValue)
                    return;
                ecosystem_service_calculation_output_column_name = DataUtil.Instance.GetColumnStringValue(mModel_ecosystem_service_DataTable,
                    "mes_ecosystem_service_id = " + calculate_with_ecosystem_service_id.ToString(), "mes_calculation_output_column_name");
                ecosystem_service_calculation_output_sql = "ohd_ecoservice_" + Util.RightString(ecosystem_service_calculation_output_column_name, "_", true);
                // For each pixel, keeps only the first time step at which this species' service
                // value reaches the threshold.
                sqlCondition = sqlCondition + " AND (concat(ohd_pixel_id, '_', ohd_time_step) IN " + Util.NL(1) + "(" + Util.NL(1);
                sqlCondition = sqlCondition + "  SELECT concat(ohd_pixel_id, '_', MIN(ohd_time_step))" + Util.NL(1);
                sqlCondition = sqlCondition + "  FROM output_hard_data" + Util.NL(1);
                sqlCondition = sqlCondition + "  WHERE " + ecosystem_service_calculation_output_sql + " >= " + moment_parameter.ToString(CultureInfo.InvariantCulture) +
                    " AND ohd_species_id = " + species_id.ToString() + Util.NL(1);
                sqlCondition = sqlCondition + "  GROUP BY ohd_pixel_id" + Util.NL(1) + "))"; // take the minimal year
            }
            else if (cost_benefit_moment_implementation_code == "DINNING_KAP")
            {
                ecosystem_service_calculation_output_column_name = DataUtil.Instance.GetColumnStringValue(mModel_ecosystem_service_DataTable,
                    "mes_ecosystem_service_id = " + calculate_with_ecosystem_service_id.ToString(), "mes_calculation_output_column_name");
                ecosystem_service_calculation_output_sql = "ohd_ecoservice_" + Util.RightString(ecosystem_service_calculation_output_column_name, "_", true);
                // DINNING_KAP matches rows with positive service output or rows marked as felled.
                sqlCondition = sqlCondition + " AND (" + ecosystem_service_calculation_output_sql + " > 0 OR ohd_chop_down = TRUE)";
            }

            sqlUpdate = sqlUpdate + "  WHERE " + sqlCondition;
            DataUtil.Instance.ExecuteSimpleUpdate(sqlUpdate);
        }

        /// <summary>
        /// Sets ohd_benefit_other_&lt;columnNr&gt; in one of two ways. Branch wood (TAKHOUT) at a
        /// thinning or felling moment (DINNING_KAP) is computed per row from service output and
        /// species properties, in two passes like the trunk-wood benefit. Every other combination
        /// writes a flat amount, optionally limited to one year.
        /// </summary>
        public void Output_hard_data_Update_BatenAndere(int columnNr, double benefit_amount_per_pixel_per_time_step, string cost_benefit_moment_implementation_code, string benefit_other_implementation_code,
            double moment_parameter, int calculate_with_ecosystem_service_id1, int calculate_with_ecosystem_service_id2)
        {
            string sqlUpdate = "UPDATE output_hard_data" + Util.NL(1);
            string sqlUpdate_From_Where = "";

            // Both codes must match. TAKHOUT with any other moment, or DINNING_KAP with any other
            // benefit, falls to the flat-amount branch.
            if (benefit_other_implementation_code == "TAKHOUT" && cost_benefit_moment_implementation_code == "DINNING_KAP")
            {
                if (calculate_with_ecosystem_service_id1 == int.MinValue || calculate_with_ecosystem_service_id2 == int.MinValue)
                    return;

                string ecosystem_service_calculation_output_column_name;

                ecosystem_service_calculation_output_column_name = DataUtil.Instance.GetColumnStringValue(mModel_ecosystem_service_DataTable,
                    "mes_ecosystem_service_id = " + calculate_with_ecosystem_service_id1.ToString(), "mes_calculation_output_column_name");
                string ecosystem_service_calculation_output_sql1 = "ohd_ecoservice_" + Util.RightString(ecosystem_service_calculation_output_column_name, "_", true);

                ecosystem_service_calculation_output_column_name = DataUtil.Instance.GetColumnStringValue(mModel_ecosystem_service_DataTable,
                    "mes_ecosystem_service_id = " + calculate_with_ecosystem_service_id2.ToString(), "mes_calculation_output_column_name");
                string ecosystem_service_calculation_output_sql2 = "ohd_ecoservice_" + Util.RightString(ecosystem_service_calculation_output_column_name, "_", true);

                //benefit branch wood
                int benefit_branch_wood_percentage = DataUtil.Instance.GetColumnIntValue(mBatenAndere_view_DataTable, "[beg_id] = 1", "beg_percentage");

                string sqlSelect_Chop_Down_Yes = " SELECT ohd_pixel_id, ohd_time_step, ohd_species_id," + Util.NL(1);

                // With NPH restrictions on, each pixel and time step takes its percentage from
                // vi_update_output_hard_data_with_restrictions. Because it is a LEFT JOIN, rows
                // without a match get a null percentage and therefore a null benefit.
                if (Parameters.NPH.Restrictiestoekennen)
                {
                    string sqlSelect_NPH = " SELECT *, u.percentage_branch as percentage_branch_wood" + Util.NL(1);
                    sqlSelect_NPH = sqlSelect_NPH + " FROM output_hard_data o" + Util.NL(1);
                    sqlSelect_NPH = sqlSelect_NPH + " LEFT JOIN vi_update_output_hard_data_with_restrictions u ON (o.ohd_pixel_id = u.pixel_id) AND (o.ohd_time_step = u.time_step)" + Util.NL(1);


                    // The benefit is service × percentage/100 × (spc_biomass_expansion_factor − 1)
                    // × spc_wood_density × amount. For example, 10 × 30/100 × 0.5 × 0.6 × 20 gives
                    // 18.
                    sqlSelect_Chop_Down_Yes = sqlSelect_Chop_Down_Yes + "  " + ecosystem_service_calculation_output_sql1 + " * percentage_branch_wood/100 * (spc_biomass_expansion_factor-1) * spc_wood_density" +
                    " * CAST(" + benefit_amount_per_pixel_per_time_step.ToString(CultureInfo.InvariantCulture) + " AS money) AS benefit_other" + Util.NL(1);
                    sqlSelect_Chop_Down_Yes = sqlSelect_Chop_Down_Yes + " FROM ( " + Util.NL(1);
                    sqlSelect_Chop_Down_Yes = sqlSelect_Chop_Down_Yes + sqlSelect_NPH + Util.NL(1);
                    // The subquery takes the alias output_hard_data, so the species join and the
                    // later column names resolve the same way in both variants.
                    sqlSelect_Chop_Down_Yes = sqlSelect_Chop_Down_Yes + ") AS output_hard_data " + Util.NL(1);
                    sqlSelect_Chop_Down_Yes = sqlSelect_Chop_Down_Yes + " INNER JOIN species ON (output_hard_data.ohd_species_id = species.spc_id)" + Util.NL(1);
                    sqlSelect_Chop_Down_Yes = sqlSelect_Chop_Down_Yes + " WHERE ((" + ecosystem_service_calculation_output_sql1 + " IS NOT NULL) AND (" + ecosystem_service_calculation_output_sql1 + "  <> 0) )";
                }
                else
                {
                    sqlSelect_Chop_Down_Yes = sqlSelect_Chop_Down_Yes + "  " + ecosystem_service_calculation_output_sql1 + " * " + benefit_branch_wood_percentage.ToString() + "/100 * (spc_biomass_expansion_factor-1) * spc_wood_density" +
                    " * CAST(" + benefit_amount_per_pixel_per_time_step.ToString(CultureInfo.InvariantCulture) + " AS money) AS benefit_other" + Util.NL(1);
                    sqlSelect_Chop_Down_Yes = sqlSelect_Chop_Down_Yes + " FROM output_hard_data" + Util.NL(1);
                    sqlSelect_Chop_Down_Yes = sqlSelect_Chop_Down_Yes + " INNER JOIN species ON (output_hard_data.ohd_species_id = species.spc_id)" + Util.NL(1);
                    sqlSelect_Chop_Down_Yes = sqlSelect_Chop_Down_Yes + " WHERE (" + ecosystem_service_calculation_output_sql1 + " IS NOT NULL) AND (" + ecosystem_service_calculation_output_sql1 + "  <> 0)";
                }

                // As with trunk wood, the second subquery swaps in the second service column and
                // keeps only rows marked as felled.
                string sqlSelect_Chop_Down_No = sqlSelect_Chop_Down_Yes.Replace(ecosystem_service_calculation_output_sql1, ecosystem_service_calculation_output_sql2);
                sqlSelect_Chop_Down_No = sqlSelect_Chop_Down_No + " AND (ohd_chop_down = TRUE)";

                // Unlike the trunk-wood update, this join has no diameter class, because the
                // benefit subquery groups nothing by diameter.
                sqlUpdate_From_Where = "(output_hard_data.ohd_pixel_id = sq.ohd_pixel_id) AND (output_hard_data.ohd_time_step > 0) AND (output_hard_data.ohd_time_step = sq.ohd_time_step) AND (output_hard_data.ohd_species_id = sq.ohd_species_id)";
                sqlUpdate = sqlUpdate + "SET ohd_benefit_other_" + columnNr.ToString() + " = sq.benefit_other" + Util.NL(1);
                sqlUpdate = sqlUpdate + "FROM (" + Util.NL(1);
                sqlUpdate = sqlUpdate + sqlSelect_Chop_Down_Yes + Util.NL(1);
                sqlUpdate = sqlUpdate + ") AS sq " + Util.NL(1);
                sqlUpdate = sqlUpdate + "WHERE " + sqlUpdate_From_Where + Util.NL(1);
                // The first pass replaces the column value for rows with a nonzero first service
                // value.
                DataUtil.Instance.ExecuteSimpleUpdate(sqlUpdate);

                sqlUpdate = "UPDATE output_hard_data" + Util.NL(1);
                // The second pass adds the felled-row amount to the value the first pass wrote.
                sqlUpdate = sqlUpdate + "SET ohd_benefit_other_" + columnNr.ToString() + " = ohd_benefit_other_" + columnNr.ToString() + " + sq.benefit_other" + Util.NL(1);
                sqlUpdate = sqlUpdate + "FROM (" + Util.NL(1);
                sqlUpdate = sqlUpdate + sqlSelect_Chop_Down_No + Util.NL(1);
                sqlUpdate = sqlUpdate + ") AS sq " + Util.NL(1);
                sqlUpdate = sqlUpdate + "WHERE " + sqlUpdate_From_Where + Util.NL(1);
                DataUtil.Instance.ExecuteSimpleUpdate(sqlUpdate);
            }
            else
            {
                // The flat branch writes the same amount to every selected row. Heath, water and
                // non-forest species are excluded.
                sqlUpdate = sqlUpdate + "SET ohd_benefit_other_" + columnNr.ToString() + " = " + benefit_amount_per_pixel_per_time_step.ToString(CultureInfo.InvariantCulture) + Util.NL(1);
                // There is no time step > 0 filter here, so time step 0 rows are updated unless
                // BEPAALD_JAAR narrows the rows to one step.
                string sqlCondition = "(ohd_species_id NOT IN (" + AnderLandgebruik.Instance.AnderLandgebruik_SpeciesId_Heide.ToString() + "," +
                    AnderLandgebruik.Instance.AnderLandgebruik_SpeciesId_Water.ToString() + "," + AnderLandgebruik.Instance.AnderLandgebruik_SpeciesId_NietBos.ToString() + "))";

                //moment condition
                if (cost_benefit_moment_implementation_code == "BEPAALD_JAAR")
                {
                    // BEPAALD_JAAR without a usable year parameter leaves the column unchanged.
                    if (moment_parameter == int.MinValue || (!Util.CheckIsInteger(moment_parameter.ToString())))
                        return;
                    // The year is changed to its simulation time step through
                    // Parameters.YearToTimeStep, so only rows at that one step get the amount.
                    sqlCondition = sqlCondition + " AND (ohd_time_step = " + Parameters.YearToTimeStep(Convert.ToInt32(moment_parameter)).ToString() + ")";
                }
                
                // Any moment code other than BEPAALD_JAAR adds no further filter, so the amount
                // goes on every time step.
                sqlUpdate = sqlUpdate + "  WHERE " + sqlCondition;
                DataUtil.Instance.ExecuteSimpleUpdate(sqlUpdate);
            }            
        }
    }
}
