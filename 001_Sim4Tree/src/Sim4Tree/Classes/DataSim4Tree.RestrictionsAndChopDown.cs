/*
 * Builds and runs PostgreSQL statements on the output_hard_data table, one simulation time step at
 * a time. The statements carry unfelled rows into the next step, set a restriction id on each
 * pixel's row, flag rows for felling and release some of those flags again, then reset the felled
 * rows. It also copies the step's rows into a chain of derived tables joined with pixel and
 * soil-climate data. The methods share no fields; they share only the database tables, so the
 * order of calls matters: a step's rows must exist before its restrictions and felling flags are
 * set.
 */
using System;
using System.Data;
using System.Linq;
using Util_Library;

namespace Sim4Tree.Classes
{
    public partial class DataSim4Tree
    {
        #region //Properties
        #endregion  //Properties
        #region //Class Methods

        #region //5*Code_Sim4Tree

        /// <summary>
        /// Builds a chain of derived tables: output_hard_data feeds output_hard_data2, which adds a
        /// running new_id. That feeds output_hard_data3 (joined to the pixel mapping), then
        /// output_hard_data_extended (joined to the soil-climate table), then
        /// output_hard_data_extended2 (one row per new_id).
        /// </summary>
        public void Make_Output_hard_data_Extended2(String rcp_code, int time_step)
        {
            // The RCP code is placed inside the table name, so rcp_code "45" selects table
            // sfunc_rcp45c.
            string table_name_soilclimate = "sfunc_rcp" + rcp_code + "c";

            string sql = "";

            // Step 0 drops and re-creates every table in the chain. Later steps only INSERT into
            // them, so step 0 has to be run first in a run.
            if (time_step == 0)
            {
                sql = "DROP TABLE IF EXISTS output_hard_data2;" + Util.NL(1);
                sql = sql + "DROP TABLE IF EXISTS output_hard_data3;" + Util.NL(1);
                sql = sql + "DROP TABLE IF EXISTS output_hard_data_extended;" + Util.NL(1);
                sql = sql + "DROP TABLE IF EXISTS output_hard_data_extended2;" + Util.NL(1);
                sql = sql + "DROP SEQUENCE IF EXISTS output_hard_data2_new_id_seq;" + Util.NL(1);
                // Dropping with IF EXISTS lets a rerun start from empty tables, and keeps the very
                // first run from failing.
                DataUtil.Instance.ExecuteSimpleDelete(sql);


                sql = "CREATE TABLE output_hard_data2 AS SELECT * FROM output_hard_data;" + Util.NL(1);
                // The sequence is created before the column whose default uses it. On later steps
                // the INSERT ... SELECT * from output_hard_data gives one column fewer than
                // output_hard_data2, so the trailing new_id takes its default and keeps counting
                // across steps.
                sql = sql + "CREATE SEQUENCE output_hard_data2_new_id_seq  start 1  increment 1;" + Util.NL(1);
                sql = sql + "ALTER TABLE output_hard_data2 add column new_id integer not null default nextval('output_hard_data2_new_id_seq');" + Util.NL(1);
                // LEFT JOIN keeps pixels with no mapping row; their joined columns are NULL.
                sql = sql + "CREATE TABLE output_hard_data3 AS SELECT * FROM output_hard_data2 LEFT JOIN pixel_flanders_to_4cid ON ohd_pixel_id = pxl_id;" + Util.NL(1);
                // A row can match zero, one or several soil-climate rows on these five keys, so
                // this table may hold more rows than output_hard_data2.
                sql = sql + "CREATE TABLE output_hard_data_extended AS SELECT * FROM output_hard_data3 LEFT JOIN " + table_name_soilclimate + " ON id4c = soilid_4c AND pxl_climate_zone_id = climzone" + Util.NL(1);
                sql = sql + "AND ohd_soil_suitability_id = boniteit AND ohd_model_management_scenario_id = thinning_mms_id AND ohd_species_derivative_id = speciesid ORDER BY species;" + Util.NL(1);
                // DISTINCT ON (new_id) keeps a single row for each output_hard_data2 row. This
                // undoes any duplication from the five-key join above.
                sql = sql + "CREATE TABLE output_hard_data_extended2 AS SELECT DISTINCT ON (new_id) new_id,";
                sql = sql + " ohd_pixel_id, ohd_time_step, ohd_management_rule_number_present, ohd_management_rule_number_future, ohd_species_id, ohd_species_derivative_id, ohd_age, ohd_model_age_class_id, ohd_max_rotation_time, ohd_soil_suitability_id, ohd_rotation_time, ohd_model_management_scenario_id, ohd_chop_down, ohd_regeneration_count, ohd_diameter_class_id,";
                sql = sql + " ohd_ecoservice_1, ohd_ecoservice_2, ohd_ecoservice_3, ohd_ecoservice_4, ohd_ecoservice_5, ohd_ecoservice_6, ohd_ecoservice_7, ohd_ecoservice_8, ohd_ecoservice_9, ohd_ecoservice_10, ohd_ecoservice_11, ohd_ecoservice_12, ohd_ecoservice_13, ohd_ecoservice_14, ohd_ecoservice_15, ohd_ecoservice_16, ohd_ecoservice_17, ohd_ecoservice_18, ohd_ecoservice_19, ohd_ecoservice_20, ohd_ecoservice_21, ohd_ecoservice_22, ohd_ecoservice_23, ohd_ecoservice_24, ohd_ecoservice_25, ohd_ecoservice_26, ohd_ecoservice_27, ohd_ecoservice_28,";
                sql = sql + " ohd_ecoservice_29, ohd_ecoservice_30, ohd_ecoservice_31, ohd_ecoservice_32, ohd_ecoservice_33, ohd_ecoservice_34, ohd_ecoservice_35, ohd_ecoservice_36, ohd_ecoservice_37, ohd_ecoservice_38, ohd_ecoservice_39, ohd_ecoservice_40, ohd_ecoservice_41, ohd_ecoservice_42, ohd_ecoservice_43, ohd_ecoservice_44, ohd_ecoservice_45, ohd_ecoservice_46, ohd_ecoservice_47, ohd_ecoservice_48, ohd_ecoservice_49, ohd_ecoservice_50, ohd_ecoservice_51, ohd_ecoservice_55, ohd_ecoservice_56, ohd_ecoservice_57, ohd_ecoservice_58, ohd_ecoservice_59, ohd_ecoservice_60,";
                sql = sql + " ohd_cost_annual_1, ohd_cost_annual_2, ohd_cost_annual_3, ohd_cost_annual_4, ohd_cost_annual_5, ohd_cost_annual_6, ohd_cost_annual_7, ohd_cost_annual_8, ohd_cost_annual_9, ohd_cost_annual_10, ohd_cost_annual_total,";
                sql = sql + " ohd_cost_technical_1, ohd_cost_technical_2, ohd_cost_technical_3, ohd_cost_technical_4, ohd_cost_technical_5, ohd_cost_technical_6, ohd_cost_technical_7, ohd_cost_technical_8, ohd_cost_technical_9, ohd_cost_technical_10, ohd_cost_technical_11, ohd_cost_technical_12, ohd_cost_technical_13, ohd_cost_technical_14, ohd_cost_technical_15, ohd_cost_technical_16, ohd_cost_technical_17, ohd_cost_technical_18, ohd_cost_technical_19, ohd_cost_technical_20,";
                sql = sql + " ohd_cost_technical_total, ohd_cost_total, ohd_benefit_trunk_woud, ohd_benefit_subsidies_1, ohd_benefit_subsidies_2, ohd_benefit_subsidies_3, ohd_benefit_subsidies_4, ohd_benefit_subsidies_5, ohd_benefit_subsidies_6, ohd_benefit_subsidies_7, ohd_benefit_subsidies_8, ohd_benefit_subsidies_9, ohd_benefit_subsidies_10, ohd_benefit_subsidies_total, ohd_benefit_other_1, ohd_benefit_other_2, ohd_benefit_other_3, ohd_benefit_other_4, ohd_benefit_other_5, ohd_benefit_other_6, ohd_benefit_other_7, ohd_benefit_other_8, ohd_benefit_other_9, ohd_benefit_other_10,";
                sql = sql + " ohd_benefit_other_total, ohd_benefit_total, ohd_net_value, ohd_net_present_value, ohd_net_value_cumul, ohd_net_present_value_cumul, ohd_climate_zone_id, ohd_soil_series_id, pxl_climate_zone_id, id4c, gid, species, soilid_4c, climzone, a, b1, b2, b3, speciesid_4c, thinningid, boniteit, speciesid, thinning_mms_id";
                sql = sql + " FROM output_hard_data_extended;" + Util.NL(1);
                sql = sql + "SELECT COUNT(*) FROM output_hard_data_extended2;";
            }
            else
            {
                // Every statement here filters on the current step, so only that step's rows are
                // appended. Calling it twice for the same step appends them twice, with fresh
                // new_id values.
                sql = sql + "INSERT INTO output_hard_data2 SELECT * FROM output_hard_data WHERE ohd_time_step = " + time_step + ";" + Util.NL(1);
                sql = sql + "INSERT INTO output_hard_data3 SELECT * FROM output_hard_data2 LEFT JOIN pixel_flanders_to_4cid ON ohd_pixel_id = pxl_id WHERE ohd_time_step = " + time_step + ";" + Util.NL(1);
                sql = sql + "INSERT INTO output_hard_data_extended SELECT * FROM output_hard_data3 LEFT JOIN " + table_name_soilclimate   + " ON id4c = soilid_4c AND pxl_climate_zone_id = climzone" + Util.NL(1);
                sql = sql + "AND ohd_soil_suitability_id = boniteit AND ohd_model_management_scenario_id = thinning_mms_id AND ohd_species_derivative_id = speciesid" + Util.NL(1);
                sql = sql + "WHERE ohd_time_step = " + time_step  + " ORDER BY species;" + Util.NL(1);
                sql = sql + "INSERT INTO output_hard_data_extended2 SELECT DISTINCT ON (new_id) new_id,";
                sql = sql + " ohd_pixel_id, ohd_time_step, ohd_management_rule_number_present, ohd_management_rule_number_future, ohd_species_id, ohd_species_derivative_id, ohd_age, ohd_model_age_class_id, ohd_max_rotation_time, ohd_soil_suitability_id, ohd_rotation_time, ohd_model_management_scenario_id, ohd_chop_down, ohd_regeneration_count, ohd_diameter_class_id,";
                sql = sql + " ohd_ecoservice_1, ohd_ecoservice_2, ohd_ecoservice_3, ohd_ecoservice_4, ohd_ecoservice_5, ohd_ecoservice_6, ohd_ecoservice_7, ohd_ecoservice_8, ohd_ecoservice_9, ohd_ecoservice_10, ohd_ecoservice_11, ohd_ecoservice_12, ohd_ecoservice_13, ohd_ecoservice_14, ohd_ecoservice_15, ohd_ecoservice_16, ohd_ecoservice_17, ohd_ecoservice_18, ohd_ecoservice_19, ohd_ecoservice_20, ohd_ecoservice_21, ohd_ecoservice_22, ohd_ecoservice_23, ohd_ecoservice_24, ohd_ecoservice_25, ohd_ecoservice_26, ohd_ecoservice_27, ohd_ecoservice_28,";
                sql = sql + " ohd_ecoservice_29, ohd_ecoservice_30, ohd_ecoservice_31, ohd_ecoservice_32, ohd_ecoservice_33, ohd_ecoservice_34, ohd_ecoservice_35, ohd_ecoservice_36, ohd_ecoservice_37, ohd_ecoservice_38, ohd_ecoservice_39, ohd_ecoservice_40, ohd_ecoservice_41, ohd_ecoservice_42, ohd_ecoservice_43, ohd_ecoservice_44, ohd_ecoservice_45, ohd_ecoservice_46, ohd_ecoservice_47, ohd_ecoservice_48, ohd_ecoservice_49, ohd_ecoservice_50, ohd_ecoservice_51, ohd_ecoservice_55, ohd_ecoservice_56, ohd_ecoservice_57, ohd_ecoservice_58, ohd_ecoservice_59, ohd_ecoservice_60,";
                sql = sql + " ohd_cost_annual_1, ohd_cost_annual_2, ohd_cost_annual_3, ohd_cost_annual_4, ohd_cost_annual_5, ohd_cost_annual_6, ohd_cost_annual_7, ohd_cost_annual_8, ohd_cost_annual_9, ohd_cost_annual_10, ohd_cost_annual_total,";
                sql = sql + " ohd_cost_technical_1, ohd_cost_technical_2, ohd_cost_technical_3, ohd_cost_technical_4, ohd_cost_technical_5, ohd_cost_technical_6, ohd_cost_technical_7, ohd_cost_technical_8, ohd_cost_technical_9, ohd_cost_technical_10, ohd_cost_technical_11, ohd_cost_technical_12, ohd_cost_technical_13, ohd_cost_technical_14, ohd_cost_technical_15, ohd_cost_technical_16, ohd_cost_technical_17, ohd_cost_technical_18, ohd_cost_technical_19, ohd_cost_technical_20,";
                sql = sql + " ohd_cost_technical_total, ohd_cost_total, ohd_benefit_trunk_woud, ohd_benefit_subsidies_1, ohd_benefit_subsidies_2, ohd_benefit_subsidies_3, ohd_benefit_subsidies_4, ohd_benefit_subsidies_5, ohd_benefit_subsidies_6, ohd_benefit_subsidies_7, ohd_benefit_subsidies_8, ohd_benefit_subsidies_9, ohd_benefit_subsidies_10, ohd_benefit_subsidies_total, ohd_benefit_other_1, ohd_benefit_other_2, ohd_benefit_other_3, ohd_benefit_other_4, ohd_benefit_other_5, ohd_benefit_other_6, ohd_benefit_other_7, ohd_benefit_other_8, ohd_benefit_other_9, ohd_benefit_other_10,";
                sql = sql + " ohd_benefit_other_total, ohd_benefit_total, ohd_net_value, ohd_net_present_value, ohd_net_value_cumul, ohd_net_present_value_cumul, ohd_climate_zone_id, ohd_soil_series_id, pxl_climate_zone_id, id4c, gid, species, soilid_4c, climzone, a, b1, b2, b3, speciesid_4c, thinningid, boniteit, speciesid, thinning_mms_id";
                sql = sql + " FROM output_hard_data_extended WHERE ohd_time_step = " + time_step + ";" + Util.NL(1);
                sql = sql + "SELECT COUNT(*) FROM output_hard_data_extended2;";
            }
            // Runs the whole script in one call. The count from the final SELECT is not returned
            // by this method.
            DataUtil.Instance.ExecuteSimpleQuery("output_hard_data_extended", sql);
        }

        /// <summary>
        /// Copies into the new step every row of the previous step whose felling flag is false.
        /// Felled rows are not carried forward by this method.
        /// </summary>
        public void Output_hard_data_Insert_New_Step_Not_Choped_Down(Model model, int time_step)
        {
            int time_step_before = time_step - 1;
            string sql = "INSERT INTO output_hard_data" + Util.NL(1);
            sql = sql + " (ohd_pixel_id, ohd_time_step, ohd_management_rule_number_present, ohd_management_rule_number_future, ohd_species_id, ohd_species_derivative_id, ohd_age, ohd_model_age_class_id, ohd_max_rotation_time, ohd_soil_suitability_id, ohd_rotation_time, ohd_model_management_scenario_id, ohd_chop_down, ohd_climate_zone_id, ohd_soil_series_id)" + Util.NL(1);
            // Age grows by the model's step length and the age class by one. Example: at time_step
            // 3 with Simulation_time_step 5, a step-2 row of age 40 in class 8 becomes age 45 in
            // class 9. Columns not listed, such as ecoservices and restriction, get their column
            // defaults.
            sql = sql + " SELECT ohd_pixel_id, " + time_step + ", ohd_management_rule_number_present, ohd_management_rule_number_future, ohd_species_id, ohd_species_derivative_id, ohd_age + " + model.Simulation_time_step + ", ohd_model_age_class_id + 1, ohd_max_rotation_time, ohd_soil_suitability_id, ohd_rotation_time, ohd_model_management_scenario_id, ohd_chop_down, ohd_climate_zone_id, ohd_soil_series_id" + Util.NL(1);
            sql = sql + " FROM output_hard_data";
            sql = sql + " WHERE (ohd_chop_down = false) AND (ohd_time_step = " + time_step_before + ")";
            DataUtil.Instance.ExecuteSimpleInsert(sql);

            // Runs only after the insert, so it works on the rows of the new step.
            Instance.Output_hard_data_Chop_down_age_coppice_middle(time_step);

        }

        /// <summary>
        /// Looks up the restriction id by its name as stored in rest_name_nl.
        /// </summary>
        public int Get_restriction_id(string dutch_name)
        {
            string sql = "SELECT rest_id" + Util.NL(1);
            sql = sql + "FROM restrictions" + Util.NL(1);
            // Single quotes are doubled so a name containing an apostrophe stays a literal. A null
            // name is searched as the empty string.
            sql = sql + "WHERE rest_name_nl = '" + (dutch_name ?? "").Replace("'", "''") + "'";
            // With no matching row, Rows[0] throws. With several, the first returned row wins.
            // Convert.ToInt16 throws if the id is outside the short range.
            return Convert.ToInt16(DataUtil.Instance.ExecuteSimpleQuery("restrictions", sql).Rows[0][0]);
        }

        /// <summary>
        /// Sets ohd_restriction for the rows of one step in up to four passes. Each later pass
        /// overwrites only rows that hold a given id from an earlier pass.
        /// </summary>
        public void Find_restriction(int time_step, string land_use_change_scenario)
        {
            // First pass: each row of the step takes its pixel's pxl_restriction. Rows whose pixel
            // is missing from the pixel table keep their current value.
            string sql = "UPDATE output_hard_data " + Util.NL(1);
            sql = sql + " SET ohd_restriction = p.pxl_restriction" + Util.NL(1);
            sql = sql + " FROM pixel p" + Util.NL(1);
            sql = sql + " WHERE (output_hard_data.ohd_pixel_id = p.pxl_id) AND (output_hard_data.ohd_time_step = " + time_step + ")";
            DataUtil.Instance.ExecuteSimpleUpdate(sql);

            // Skipped at step 0, because the second refinement below rewrites rows of time_step -
            // 1.
            if (time_step != 0)
            {
                int restriction_id1;
                // Rows of this step that hold the first named restriction and have a broad-leaved
                // species switch to the second named id. If the species is missing from the
                // species table, the LEFT JOIN gives NULL, which fails the "= true" test.
                restriction_id1 = Get_restriction_id("E4 - Behouden van arme bodems onder conifere bestanden");
                int restriction_id2;
                restriction_id2 = Get_restriction_id("E2 - Arme bodem");
                sql = "UPDATE output_hard_data " + Util.NL(1);
                sql = sql + " SET ohd_restriction = " + restriction_id2 + Util.NL(1);
                sql = sql + " FROM (" + Util.NL(1);
                sql = sql + " SELECT o.ohd_pixel_id as pxl_id, o.ohd_time_step as time_step, o.ohd_species_id as species_id, s.spc_broad_leaved_tree as spc_broad_leaved_tree " + Util.NL(1);
                sql = sql + " FROM output_hard_data o" + Util.NL(1);
                sql = sql + " LEFT JOIN species s" + Util.NL(1);
                sql = sql + " ON (o.ohd_species_id = s.spc_id) " + Util.NL(1);
                sql = sql + " WHERE o.ohd_time_step = " + time_step + ") q" + Util.NL(1);
                sql = sql + " WHERE (output_hard_data.ohd_pixel_id = q.pxl_id) AND (output_hard_data.ohd_time_step = q.time_step) AND (output_hard_data.ohd_restriction = " + restriction_id1 + ") AND (output_hard_data.ohd_time_step = " + time_step + ") AND (q.spc_broad_leaved_tree = true)";
                DataUtil.Instance.ExecuteSimpleUpdate(sql);

                // This refinement looks one step ahead. It rewrites a row of the previous step
                // when that row holds restriction_id3 and is not broad-leaved, and the same
                // pixel's following row is broad-leaved.
                int restriction_id3;
                restriction_id3 = Get_restriction_id("E3 - Matige bodem");
                int restriction_id4;
                restriction_id4 = Get_restriction_id("E2 - Arme bodem");
                sql = "UPDATE output_hard_data " + Util.NL(1);
                sql = sql + " SET ohd_restriction = " + restriction_id4 + Util.NL(1);
                sql = sql + " FROM (" + Util.NL(1);
                sql = sql + " SELECT pxl_id, time_step, species_id, broad_leaved_tree, species_id_next,s.spc_broad_leaved_tree as broad_leaved_tree_next" + Util.NL(1);
                sql = sql + " FROM (" + Util.NL(1);
                // LAG with offset -1 reads the following row. The inner query orders rows by pixel
                // and then time step, so for most rows this is the same pixel's next step. For a
                // pixel's last step it is the next pixel's first row.
                sql = sql + " SELECT *, LAG(r.species_id, -1) OVER () as species_id_next" + Util.NL(1);
                sql = sql + " FROM (" + Util.NL(1);
                sql = sql + " SELECT o.ohd_pixel_id as pxl_id, o.ohd_time_step as time_step, o.ohd_species_id as species_id, s.spc_broad_leaved_tree as broad_leaved_tree " + Util.NL(1);
                sql = sql + " FROM output_hard_data o" + Util.NL(1);
                sql = sql + " LEFT JOIN species s ON (o.ohd_species_id = s.spc_id)" + Util.NL(1);
                sql = sql + " ORDER BY pxl_id ASC, time_step ASC) r) t " + Util.NL(1);
                sql = sql + " LEFT JOIN species s ON (t.species_id_next = s.spc_id)) q" + Util.NL(1);
                // Example: pixel 12 at step 2 is conifer with restriction_id3, and at step 3 is
                // broad-leaved. When step 3 is processed, the step-2 row gets restriction_id4. The
                // window runs over the whole output_hard_data table on every call.
                sql = sql + " WHERE (output_hard_data.ohd_pixel_id = q.pxl_id) AND (output_hard_data.ohd_time_step = q.time_step) AND (output_hard_data.ohd_restriction = " + restriction_id3 + ") AND (output_hard_data.ohd_time_step = " + (time_step - 1) + ") AND (q.broad_leaved_tree_next = true) AND (q.broad_leaved_tree = false)";
                DataUtil.Instance.ExecuteSimpleUpdate(sql);
            }

            // A null or empty scenario name skips the land-use pass. Otherwise the name is used
            // directly as a table name in the SQL.
            if (!string.IsNullOrEmpty(land_use_change_scenario))
            {
                int restriction_id5;
                restriction_id5 = Get_restriction_id("E6 - Transitie van bos naar heide schrale graslanden");

                // Pixels whose pxl_def equals the current step are the ones that change land use
                // now.
                string sql_pixel_id = "SELECT pxl_id" + Util.NL(1) +
                "FROM " + land_use_change_scenario + Util.NL(1) +
                "WHERE pxl_def = " + time_step;

                sql = "UPDATE output_hard_data " + Util.NL(1);
                sql = sql + " SET ohd_restriction = " + restriction_id5 + Util.NL(1);
                sql = sql + " WHERE ohd_pixel_id IN (" + sql_pixel_id + ")" + Util.NL(1);
                sql = sql + " AND ohd_time_step = " + time_step;
                DataUtil.Instance.ExecuteSimpleUpdate(sql);
            }
        }

        /// <summary>
        /// Scales the stem-related ecoservices 7 to 10 by percentage_stem from the view, then fills
        /// ohd_biomass_branch. Both statements have no time-step filter, so they touch every step's
        /// rows that have a match.
        /// </summary>
        public void Output_hard_data_Update_Restrictions()
        {
            //update output_hard_data with restrictions
            string sql = "UPDATE output_hard_data " + Util.NL(1);
            // Example: percentage_stem 60 and ohd_ecoservice_10 of 200 give 120. Rows with no
            // matching view row keep their values.
            sql = sql + " SET ohd_ecoservice_7 = u.ecoservice7_bomen * u.percentage_stem/100 , ohd_ecoservice_8 = u.ecoservice8_grondvlak * u.percentage_stem/100, ohd_ecoservice_9 = u.ecoservice9_diameter * u.percentage_stem/100, ohd_ecoservice_10 = u.ecoservice10_volume * u.percentage_stem/100" + Util.NL(1);
            sql = sql + " FROM vi_update_output_hard_data_with_restrictions u" + Util.NL(1);
            sql = sql + " WHERE (output_hard_data.ohd_pixel_id = u.pixel_id) AND (output_hard_data.ohd_time_step = u.time_step)";
            DataUtil.Instance.ExecuteSimpleUpdate(sql);

            //add biomass branches when Restrictions are used
            string sql_biomass;
            // The biomass formula uses ohd_ecoservice_10, so it must run after the scaling above
            // to see the scaled volume.
            if (Parameters.NPH.Restrictiestoekennen)
            {
                sql_biomass = "UPDATE output_hard_data " + Util.NL(1);
                // The bracket equals volume × density × (expansion factor − 1). This is the
                // biomass that the expansion factor adds on top of the stem itself.
                sql_biomass = sql_biomass + " SET ohd_biomass_branch = u.percentage_branch/100 * ( (ohd_ecoservice_10 * s.spc_biomass_expansion_factor * s.spc_wood_density) -  (ohd_ecoservice_10 * s.spc_wood_density))" + Util.NL(1);
                sql_biomass = sql_biomass + " FROM vi_update_output_hard_data_with_restrictions u, species s" + Util.NL(1);
                sql_biomass = sql_biomass + " WHERE (output_hard_data.ohd_pixel_id = u.pixel_id) AND (output_hard_data.ohd_time_step = u.time_step) AND (output_hard_data.ohd_species_id = s.spc_id);";
                DataUtil.Instance.ExecuteScript(sql_biomass);
            }
            else
            {
                //Calculate biomass_branch afhankelijk van beg_percentage
                int beg_percentage = DataUtil.Instance.GetColumnIntValue(mBatenAndere_view_DataTable, "[beg_id] = 1", "beg_percentage");
                sql_biomass = "UPDATE output_hard_data " + Util.NL(1);
                sql_biomass = sql_biomass + " SET ohd_biomass_branch =" + beg_percentage + "/100.0 * ( (ohd_ecoservice_10 * s.spc_biomass_expansion_factor * s.spc_wood_density) -  (ohd_ecoservice_10 * s.spc_wood_density))" + Util.NL(1);
                sql_biomass = sql_biomass + " FROM species s" + Util.NL(1);
                sql_biomass = sql_biomass + " WHERE (output_hard_data.ohd_species_id = s.spc_id);";
                DataUtil.Instance.ExecuteScript(sql_biomass);
            }
        }

        /// <summary>
        /// Clears the age of every row, in all steps, whose species id is at or above
        /// Bebossing_SpeciesId.
        /// </summary>
        public void Output_hard_data_Set_Age_Null_For_Non_Species()
        {
            string sql = "UPDATE output_hard_data " + Util.NL(1);
            sql = sql + " SET ohd_age = NULL" + Util.NL(1);
            sql = sql + " WHERE (ohd_species_id >= " + Bebossing.Instance.Bebossing_SpeciesId + ")";
            DataUtil.Instance.ExecuteSimpleUpdate(sql);
        }

        /// <summary>
        /// Flags rows for felling and returns the value from ExecuteSimpleUpdate, which this file
        /// treats as the count of changed rows.
        /// </summary>
        public int Output_hard_data_Chop_down(int time_step)
        {
            string sql = "UPDATE output_hard_data " + Util.NL(1);
            sql = sql + " SET ohd_chop_down = true" + Util.NL(1);
            // Only rows of this step that are still unflagged, have reached a positive rotation
            // time and have a species id below 90 are flagged. Example: age 60 with rotation 60 is
            // flagged; rotation 0 is never flagged. A NULL age fails the comparison, so rows
            // cleared by the method above are never picked.
            sql = sql + " WHERE (ohd_chop_down = false) AND (ohd_age >= ohd_rotation_time) AND (ohd_rotation_time > 0) AND (ohd_species_id < 90) AND (ohd_time_step = " + time_step + ")";
            return DataUtil.Instance.ExecuteSimpleUpdate(sql);
        }

        /// <summary>
        /// Flags every row of this step whose pixel in pxl_s has pxl_def equal to the step and
        /// meets the extra condition. This happens whatever the row's age.
        /// </summary>
        public int Output_hard_data_Chop_down_scenario(int time_step, string condition)
        {
            string sql = "UPDATE output_hard_data " + Util.NL(1);
            sql = sql + " SET ohd_chop_down = true" + Util.NL(1);
            sql = sql + " WHERE (ohd_time_step = " + time_step + ")" + Util.NL(1);
            // The condition is inserted as raw SQL inside parentheses, so it must be a valid
            // boolean expression over pxl_s columns.
            sql = sql + "AND ohd_pixel_id IN (SELECT pxl_id FROM pxl_s WHERE ( pxl_def = " + time_step + " ) AND ( " + condition + " )) ";
            return DataUtil.Instance.ExecuteSimpleUpdate(sql);
        }

        /// <summary>
        /// Releases flagged rows of this step, up to the given count, and returns the count of
        /// changed rows.
        /// </summary>
        public int Output_hard_data_Do_Not_Chop_down(int time_step, int number_of_pixels_to_not_chop_down)
        {
            string sql = "UPDATE output_hard_data " + Util.NL(1);
            sql = sql + " SET ohd_chop_down = false" + Util.NL(1);
            // Species 80 rows are excluded here but not in the inner selection. Such a row can use
            // up a place under the limit without being released, so the result may be below the
            // requested number.
            sql = sql + " WHERE (ohd_chop_down = true) AND (ohd_species_id != 80) AND (ohd_time_step = " + time_step + ") AND (ohd_pixel_id in (" + Util.NL(1);
            sql = sql + "  SELECT ohd_pixel_id FROM output_hard_data" + Util.NL(1);
            sql = sql + "  WHERE (ohd_chop_down = true) AND (ohd_time_step = " + time_step + ")" + Util.NL(1);
            // The rows that overshot their rotation time least are released first. Example: ages
            // 62 and 70 with rotation 60 overshoot by 2 and 10, so with a limit of 1 the age-62
            // row stays. Max rotation time and then pixel id break ties.
            sql = sql + "  ORDER BY ohd_age - ohd_rotation_time, ohd_age - ohd_max_rotation_time, ohd_pixel_id" + Util.NL(1);
            sql = sql + "  LIMIT " + number_of_pixels_to_not_chop_down + "))";
            return DataUtil.Instance.ExecuteSimpleUpdate(sql);
        }

        /// <summary>
        /// Releases up to the requested number of flagged rows for one management rule, in four age
        /// bands. Each band's LIMIT is whatever is still left after the earlier bands.
        /// </summary>
        public int Output_hard_data_Do_Not_Chop_down_VersneldeOmvorming(int time_step, int number_of_pixels_to_not_chop_down, int management_rule_number_present, int versneldeOmvormingLeeftijdsrange1, int versneldeOmvormingLeeftijdsrange2, int standard_rotation_time)
        {
            int updatedRows = 0;

            // The age bounds move forward with elapsed time. Example: bounds 40 and 60 at step 2
            // with a 5-year simulation step become 50 and 70.
            versneldeOmvormingLeeftijdsrange1 = versneldeOmvormingLeeftijdsrange1 + time_step * Parameters.Model.Simulation_time_step;
            versneldeOmvormingLeeftijdsrange2 = versneldeOmvormingLeeftijdsrange2 + time_step * Parameters.Model.Simulation_time_step;

            string sql = "UPDATE output_hard_data " + Util.NL(1);
            sql = sql + " SET ohd_chop_down = false" + Util.NL(1);
            sql = sql + " WHERE (ohd_chop_down = true) AND (ohd_time_step = " + time_step + ") AND (ohd_management_rule_number_present = " + management_rule_number_present + ")" + Util.NL(1);
            sql = sql + " AND (ohd_pixel_id in (" + Util.NL(1);
            sql = sql + "  SELECT ohd_pixel_id FROM output_hard_data" + Util.NL(1);
            sql = sql + "  WHERE (ohd_chop_down = true) AND (ohd_time_step = " + time_step + ") AND (ohd_management_rule_number_present = " + management_rule_number_present + ")" + Util.NL(1);
            //first take off the diliberatly omgevormde pixels from the two latter age classes(pixels with an age that lies in the age range between both rotation periods)
            int tmp_limit = number_of_pixels_to_not_chop_down;

            // Pass one: ages above the upper bound up to the standard rotation, oldest first. Each
            // pass appends its own filter and closing brackets to the same shared prefix.
            string limit = "  AND (ohd_age > " + versneldeOmvormingLeeftijdsrange2 + ") AND (ohd_age <= " + standard_rotation_time + ")" + Util.NL(1);
            limit = limit + "  ORDER BY ohd_age DESC" + Util.NL(1);
            limit = limit + "  LIMIT " + tmp_limit + "))";
            updatedRows = updatedRows + DataUtil.Instance.ExecuteSimpleUpdate(sql + limit);

            //if necessary remove from pixels that will chop down after regeneration time otherwise because of the foreach loop there is never a release
            if (number_of_pixels_to_not_chop_down > updatedRows)
            {
                tmp_limit = number_of_pixels_to_not_chop_down - updatedRows;
                // Pass two: ages below the lower bound, youngest first. Example: 5 requested and 3
                // released so far leave a limit of 2.
                limit = "  AND (ohd_age < " + versneldeOmvormingLeeftijdsrange1 + ")" + Util.NL(1);
                limit = limit + "  ORDER BY ohd_age" + Util.NL(1);
                limit = limit + "  LIMIT " + tmp_limit + "))";
                updatedRows = updatedRows + DataUtil.Instance.ExecuteSimpleUpdate(sql + limit);
            }

            //if necessary remove from pixels that will chop down after regeneration time otherwise because of the foreach loop there is never a release
            if (number_of_pixels_to_not_chop_down > updatedRows)
            {
                tmp_limit = number_of_pixels_to_not_chop_down - updatedRows;
                // Pass three: ages at or above the standard rotation, oldest first. Rows released
                // in pass one no longer pass the chop_down = true filter, so they are not counted
                // twice.
                limit = "  AND (ohd_age >= " + standard_rotation_time + ")" + Util.NL(1);
                limit = limit + "  ORDER BY ohd_age DESC" + Util.NL(1);
                limit = limit + "  LIMIT " + tmp_limit + "))";
                updatedRows = updatedRows + DataUtil.Instance.ExecuteSimpleUpdate(sql + limit);
            }
            //finaly take off the pixels between the two age classes of the dynamic rotation period
            if (number_of_pixels_to_not_chop_down > updatedRows)
            {
                tmp_limit = number_of_pixels_to_not_chop_down - updatedRows;

                // Pass four: ages inside the shifted band, both bounds included, oldest first.
                limit = "  AND (ohd_age >= " + versneldeOmvormingLeeftijdsrange1 + ") AND (ohd_age <= " + versneldeOmvormingLeeftijdsrange2 + ")" + Util.NL(1);
                limit = limit + "  ORDER BY ohd_age DESC" + Util.NL(1);
                limit = limit + "  LIMIT " + tmp_limit + "))";
                updatedRows = updatedRows + DataUtil.Instance.ExecuteSimpleUpdate(sql + limit);
            }
            // Can be less than requested when the four bands together hold too few flagged rows.
            return updatedRows;
        }

        /// <summary>
        /// Returns the distinct species and rule combinations among rows flagged for felling at
        /// this step. Pixels that change land use at this step are left out. Here the scenario
        /// table name is required, since it is placed directly into the NOT IN subquery.
        /// </summary>
        public System.Data.DataTable Output_hard_data_Choped_down_Species_id_DataTable(int time_step, string land_use_change_scenario)
        {
            //get the distinct species_ids that will be chopped down

            string select = "ohd_species_id, ohd_management_rule_number_present, ohd_management_rule_number_future ";
            string select_restriction = "";
            string grh_select_restriction = "";

            if (Parameters.NPH.Restrictiestoekennen)
            {
                int restriction_id = Get_restriction_id("E4 - Hakhout");
                // The COALESCE yields true when the restriction equals the named id, false when it
                // differs, and NULL when ohd_restriction is NULL. Grouping on it can therefore
                // return the same combination up to three times.
                select_restriction = ", COALESCE(ohd_restriction = " + restriction_id + ", ohd_restriction != " + restriction_id + ") restriction";
                grh_select_restriction = ", restriction";
            }

            string sql = "SELECT " + select + select_restriction + Util.NL(1);
            sql = sql + " FROM output_hard_data " + Util.NL(1);
            sql = sql + " WHERE (ohd_chop_down = true) AND (ohd_time_step = " + time_step + ")" + Util.NL(1);
            // Only the scenario's pixels with pxl_def equal to this step are excluded.
            sql = sql + " AND (ohd_pixel_id NOT IN(SELECT pxl_id FROM " + land_use_change_scenario + " WHERE(pxl_def = " + time_step + ")))" + Util.NL(1);
            sql = sql + " GROUP BY " + select + grh_select_restriction + Util.NL(1);
            sql = sql + " ORDER BY " + select;
            return DataUtil.Instance.ExecuteSimpleQuery("pixel", sql);
        }

        /// <summary>
        /// Applies the model's own SET expression to the rows felled at this step. It then resets
        /// age, age class and non-periodic ecoservices.
        /// </summary>
        public void Output_hard_data_Update_Calculation_On_Chop_Down(Model model, int time_step)
        {
            string sql;

            // The custom expression runs before the reset, so it still sees the pre-felling
            // values.
            if ((model.Calculation_on_chop_down != null) && model.Calculation_on_chop_down.Trim() != "")
            {
                sql = "UPDATE output_hard_data " + Util.NL(1);
                sql = sql + " SET " + model.Calculation_on_chop_down + Util.NL(1);
                sql = sql + " WHERE (ohd_chop_down = true) AND (ohd_time_step = " + time_step + ")";
                DataUtil.Instance.ExecuteSimpleUpdate(sql);
            }

            string model_prefix_output_column_name = model.ModelPrefixOutputColumnName;

            int age_class_id_0 = Instance.ModelAgeClassId(0);

            // The age class becomes whatever ModelAgeClassId returns for age 0. The next
            // carry-forward step then adds one to it.
            string set = "ohd_age = 0, ohd_model_age_class_id = " + age_class_id_0 + ", ";
            for (int i = 1; i <= model.ModelOutputNumberOfEcoServices; i++)
            {
                // Periodic ecoservices and the column used for the diameter class keep their
                // values. Every other ecoservice up to the model's count is set to 0.
                if ((!ModelEcosystemService_Periodical(model_prefix_output_column_name + "ecoservice_" + i)) && ("ohd_ecoservice_" + i != model.Column_to_calculate_diameter_class))
                {
                    set = set + "ohd_ecoservice_" + i + " = 0, ";
                }
                // After every tenth column the SET list gets a line break and a 5-space indent,
                // which only affects the layout of the SQL text.
                if ((i % 10) == 0)
                {
                    set = set + Util.NL(1) + Util.Repeat(" ", 5);
                }
            }
            // The tail goes through StringDeleteLastPart twice: first for the line-break indent,
            // then for the ", " separator. The order matters because after a tenth column the
            // separator is followed by the indent.
            set = Util.StringDeleteLastPart(set, Util.NL(1) + Util.Repeat(" ", 5));
            set = Util.StringDeleteLastPart(set, ", ");

            // The ages, age classes and ecoservices reset here are what
            // Output_hard_data_Insert_New_Step_Not_Choped_Down advances, once these rows' felling
            // flag is false.
            sql = "UPDATE output_hard_data " + Util.NL(1);
            sql = sql + " SET " + set + Util.NL(1);
            sql = sql + " WHERE (ohd_chop_down = true) AND (ohd_time_step = " + time_step + ")";
            DataUtil.Instance.ExecuteSimpleUpdate(sql);
        }

        #endregion  //5*Code_Sim4Tree

        #endregion //Class Methods

    }
}
