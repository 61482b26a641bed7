/*
 * Builds SQL text and DataView row filters for the pixel, species, model and output_hard_data
 * tables, and runs them through DataUtil.Instance. Each pixel query takes its WHERE clause from
 * PixelsGetFullCondition, which starts with the data-level test and then appends optional region,
 * status, soil, species, NPH and forest terms. Most species and model lookups filter DataTables
 * already held in the class's m-prefixed fields rather than querying the database. The
 * output_hard_data updates fill rotation time, soil suitability and age class for one time step.
 * Several of them only touch rows still at -99 or null, so the order in which callers run them
 * decides which value each row keeps.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Security.AccessControl;
using System.Security.Principal;
using System.Windows.Forms;

using Util_Library;

namespace Sim4Tree.Classes
{
    public partial class DataSim4Tree
    {
        #region "Methods - Database - Pixel"

        /// <summary>
        /// Returns one row per matching pixel with a single column NumberOfPixels, filtered by the
        /// shared pixel condition. When enkel_echte_boomsoorten is set, species ids are also
        /// limited to the open range between 0 and the open-place species id.
        /// </summary>
        public DataTable OphalenPixelTabelNulBeheere(int beslissingsniveau, Regio regio, Statuut statuut, bool filter_NPH_weg,
            Regio subregio = null, Statuut substatuut = null, Boniteit boniteit = null,
            int speciesId = int.MinValue, bool enkel_echte_boomsoorten = false)
        {
            // The pixel area for the decision level scales the pixel column. When it is exactly
            // 1.0 the column is left unscaled.
            double pixelArea = Config.Instance.Database_PixelArea(beslissingsniveau);
            string sqlQuery = "SELECT ";
            if (pixelArea == 1.0)
            {
                sqlQuery = sqlQuery + " pxl_id AS \"NumberOfPixels\"";
            }
            else
            {
                // InvariantCulture keeps the decimal point a '.', whatever the Windows locale, so
                // the SQL stays valid. For example, an area of 0.25 gives "pxl_id * 0.25" rather
                // than "pxl_id * 0,25".
                sqlQuery = sqlQuery + " pxl_id * " + pixelArea.ToString(System.Globalization.CultureInfo.InvariantCulture) + " AS \"NumberOfPixels\"";
            }
            sqlQuery = sqlQuery + Util.NL(1);

            // A soil-suitability condition refers to columns that only exist after the
            // pixel-to-soil join. So the joined source is used only when a Boniteit is given and
            // actually yields a non-empty condition.
            if ((boniteit != null) && (boniteit.GetQueryCondition() != "")) //Soil_suitability and form mFrom_pixel_to_soil_suitability needed
            {
                sqlQuery = sqlQuery + " FROM " + mFrom_pixel_to_soil_suitability + Util.NL(1); //gives table with pixel and soil_suitability_id
            }
            else //No soil_suitability needed, only the pixel table is used
            {
                sqlQuery = sqlQuery + " FROM pixel" + Util.NL(1);
            }

            // PixelsGetFullCondition already adds the species filter when speciesId is not
            // int.MinValue, so speciesId is not repeated in this method's own SQL.
            string query_condition = PixelsGetFullCondition(beslissingsniveau, regio, statuut, filter_NPH_weg, subregio, substatuut, boniteit, speciesId); //Here speciesID
                                                                                                                                                         //and in sqlQuery are the same.
                                                                                                                                                         //It is taken into account in the function
                                                                                                                                                         //PixelsGetFullQueryCondition
            if (enkel_echte_boomsoorten)
            {
                // The OpenPlek id acts as an exclusive upper bound. If it were 90, only species 1
                // to 89 would pass.
                query_condition = query_condition + " AND (pxl_species_id > 0 AND pxl_species_id < " + AnderLandgebruik.Instance.AnderLandgebruik_SpeciesId_OpenPlek.ToString() + ")";
            }

            sqlQuery = sqlQuery + " WHERE " + query_condition + Util.NL(1);

            return DataUtil.Instance.ExecuteSimpleQuery("pixel", sqlQuery);
        }


        /// <summary>
        /// Counts pixels at the given decision level, region and status that carry one named
        /// restriction. The restriction name is turned into its id through Get_restriction_id
        /// before being put into the query.
        /// </summary>
        public int PixelsTellenRestricties(int beslissingsniveau, Regio regio, Statuut statuut, bool filter_NPH_weg, string restrictie)
        {
            // No subregion, substatus or soil filter applies here, so only the level, region,
            // status and NPH terms enter the condition.
            string query_condition = PixelsGetFullCondition(beslissingsniveau, regio, statuut, filter_NPH_weg, null, null, null);
            int restriction_id = Get_restriction_id(restrictie);
            query_condition = query_condition + " AND pxl_restriction = " + restriction_id.ToString();
            //add pxl_restriction

            string query = "SELECT COUNT(pxl_id) AS allpixels FROM pixel WHERE " + query_condition;
            // COUNT yields exactly one row, so reading Rows[0][0] is always within range.
            // Convert.ToInt32 handles the database's wider integer type.
            return Convert.ToInt32(DataUtil.Instance.ExecuteSimpleQuery("pixel", query).Rows[0][0]);
        }

        /// <summary>
        /// Builds the WHERE condition shared by every pixel query. It always begins with the
        /// pxl_data_level test, so the result is never empty. Each optional argument adds its term
        /// only when supplied: null objects, and int.MinValue for the two ids, mean "no filter".
        /// Every term is joined through DataUtil.Instance.AddToQueryCondition, in a fixed order.
        /// </summary>
        public string PixelsGetFullCondition(int beslissingsniveau, Regio regio, Statuut statuut, bool filter_NPH_weg, Regio subregio = null, Statuut substatuut = null, Boniteit boniteit = null,
            int speciesId = int.MinValue, int forestId = int.MinValue)
        {
            string full_condition = "(pxl_data_level = " + beslissingsniveau.ToString() + ")";

            if (speciesId != int.MinValue)
            {
                // int.MinValue is the sentinel for "all species". Any other value, including 0 or
                // a negative id, adds an equality test.
                full_condition = DataUtil.Instance.AddToQueryCondition(full_condition, "(pxl_species_id = " + speciesId.ToString() + ")");
            }

            if (regio != null)
            {
                full_condition = DataUtil.Instance.AddToQueryCondition(full_condition, regio.GetQueryCondition(false));
            }

            if (statuut != null)
            {
                full_condition = DataUtil.Instance.AddToQueryCondition(full_condition, statuut.GetQueryCondition(beslissingsniveau));
            }

            if (subregio != null)
            {
                full_condition = DataUtil.Instance.AddToQueryCondition(full_condition, subregio.GetQueryCondition(false));
            }

            if (substatuut != null)
            {
                full_condition = DataUtil.Instance.AddToQueryCondition(full_condition, substatuut.GetQueryCondition(beslissingsniveau));
            }

            if (boniteit != null)
            {
                full_condition = DataUtil.Instance.AddToQueryCondition(full_condition, boniteit.GetQueryCondition());
            }

            // The NPH exclusion is applied only at decision level 1. At higher levels
            // filter_NPH_weg has no effect.
            if ((beslissingsniveau == 1) & (filter_NPH_weg))
            {
                full_condition = DataUtil.Instance.AddToQueryCondition(full_condition, "(pxl_nph = FALSE)");
            }

            // The forest filter is applied only above level 1. At level 1 a forestId is ignored
            // even when given.
            if ((beslissingsniveau > 1) && (forestId != int.MinValue))
            {
                full_condition = DataUtil.Instance.AddToQueryCondition(full_condition, "(pxl_forest_id = " + forestId.ToString() + ")");
            }

            return full_condition;
        }

        /// <summary>
        /// Estimates the area to be felled per year under standard rotation. It groups the matching
        /// pixels by species, takes each species' area, divides it by that species' standard
        /// rotation time, and sums the results. For example, 200 ha at rotation 100 plus 90 ha at
        /// rotation 30 gives 2 + 3 = 5.
        /// </summary>
        public double PixelsTheoretischTeKappenOpp(int beslissingsniveau, Regio regio, Statuut statuut, bool filter_NPH_weg)
        {
            double pixelArea = Config.Instance.Database_PixelArea(beslissingsniveau);
            double pixelsTheoretischTeKappenOpp = 0;
            string sqlQuery = "SELECT spc_id, spc_standard_rotation_time";
            if (pixelArea == 1.0)
            {
                // With unit pixel area the pixel count itself is the hectare figure. Otherwise the
                // count is multiplied by the area, formatted with a '.' decimal point.
                sqlQuery = sqlQuery + ", COUNT(pxl_id) AS aantal_ha";
            }
            else
            {
                sqlQuery = sqlQuery + ", COUNT(pxl_id) * " + pixelArea.ToString(System.Globalization.CultureInfo.InvariantCulture) + " AS aantal_ha";
            }
            sqlQuery = sqlQuery + Util.NL(1);
            sqlQuery = sqlQuery + " FROM pixel INNER JOIN species ON (pixel.pxl_species_id = species.spc_id)" + Util.NL(1);
            string query_condition = PixelsGetFullCondition(beslissingsniveau, regio, statuut, filter_NPH_weg);
            if (query_condition != "") query_condition = query_condition + " AND ";
            // Requiring a rotation time above 0 also keeps the division below from using a zero
            // divisor.
            query_condition = query_condition + "(spc_id < 80) AND (spc_standard_rotation_time > 0)"; //only assortments 11-79 are used
            sqlQuery = sqlQuery + " WHERE " + query_condition + Util.NL(1);
            sqlQuery = sqlQuery + " GROUP BY spc_id, spc_standard_rotation_time";
            DataTable dataTable = DataUtil.Instance.ExecuteSimpleQuery("pixel", sqlQuery);

            // With no matching rows the loop does not run and the method returns 0.
            foreach (DataRow dataRow in dataTable.Rows)
            {
                pixelsTheoretischTeKappenOpp = pixelsTheoretischTeKappenOpp + (Convert.ToDouble(dataRow["aantal_ha"]) / Convert.ToDouble(dataRow["spc_standard_rotation_time"]));
            }
            return pixelsTheoretischTeKappenOpp;
        }
        /// <summary>
        /// Averages, over matching pixels, how many years remain until each tree reaches its
        /// species' standard rotation time. A pixel's current age is its reference-year age plus
        /// the years elapsed since Parameters.StartYear, taken from the database's current_date.
        /// For example, with rotation 80, age 30 in the start year and ten years elapsed: 80 - (10
        /// + 30) = 40.
        /// </summary>
        public double PixelsAvgNumberOfYearsUntilRotationTime(int beslissingsniveau, Regio regio, Statuut statuut, bool filter_NPH_weg)
        {
            double avgNumberOfYearsUntilRotationTime = 0;

            string sqlQuery = "SELECT AVG(spc_standard_rotation_time - (DATE_PART('YEAR', current_date) - " + Parameters.StartYear.ToString() + " + pxl_age_in_reference_year)) AS \"AvgNumberOfYearsUntilRotationTime\"" + Util.NL(1);
            sqlQuery = sqlQuery + " FROM pixel INNER JOIN species ON (pixel.pxl_species_id = species.spc_id)" + Util.NL(1);
            string query_condition = PixelsGetFullCondition(beslissingsniveau, regio, statuut, filter_NPH_weg);
            if (query_condition != "") sqlQuery = sqlQuery + " WHERE " + query_condition + Util.NL(1);
            DataTable dataTable = DataUtil.Instance.ExecuteSimpleQuery("pixel", sqlQuery);
            avgNumberOfYearsUntilRotationTime = DataUtil.Instance.GetFirstDoubleValueOfFirstColumn(dataTable);
            // A -99 result from GetFirstDoubleValueOfFirstColumn is reported as 0. An average of
            // zero remaining years therefore looks the same as no data.
            if (avgNumberOfYearsUntilRotationTime == -99) avgNumberOfYearsUntilRotationTime = 0;

            return avgNumberOfYearsUntilRotationTime;
        }

        /// <summary>
        /// Averages the initial standing volume in the reference year. Pixels with no positive
        /// volume are left out, so empty pixels do not pull the mean down.
        /// </summary>
        public double PixelsAvgInitialStandingVolumeInReferenceYear(int beslissingsniveau, Regio regio, Statuut statuut, bool filter_NPH_weg)
        {
            double avgInitialStandingVolumeInReferenceYear = 0;
            string sqlQuery = "SELECT AVG(pxl_initial_standing_volume_in_reference_year) AS \"AvgInitialStandingVolumeInReferenceYear\"" + Util.NL(1);
            sqlQuery = sqlQuery + " FROM pixel" + Util.NL(1);
            string query_condition = "(pxl_initial_standing_volume_in_reference_year > 0)";
            query_condition = DataUtil.Instance.AddToQueryCondition(query_condition, PixelsGetFullCondition(beslissingsniveau, regio, statuut, filter_NPH_weg));
            sqlQuery = sqlQuery + " WHERE " + query_condition + Util.NL(1);
            DataTable dataTable = DataUtil.Instance.ExecuteSimpleQuery("pixel", sqlQuery);
            avgInitialStandingVolumeInReferenceYear = DataUtil.Instance.GetFirstDoubleValueOfFirstColumn(dataTable);
            // As with the rotation average, a -99 result is turned into 0 before returning.
            if (avgInitialStandingVolumeInReferenceYear == -99) avgInitialStandingVolumeInReferenceYear = 0;

            return avgInitialStandingVolumeInReferenceYear;
        }
        #endregion

        #region "Methods - Database - Model_species"

        /// <summary>
        /// Copies the species reference table, keeping species strictly between 0 and the
        /// afforestation species id except the one to exclude. It can further limit the copy to
        /// indigenous and/or broad-leaved species. The copy is sorted by the name column for the
        /// current application language.
        /// </summary>
        public DataTable Species_Available_For_Model_DataTable_Ref_Excluding(int speciesIdToExclude, bool only_indigenous = false, bool only_broad_leaved_trees = false)
        {
            string rowFilter = "spc_id <> " + speciesIdToExclude.ToString() +
                               " and spc_id > 0 and spc_id < " + Bebossing.Instance.Bebossing_SpeciesId.ToString();
            if (only_indigenous)
            {
                rowFilter = rowFilter + " and spc_indigenous = true";
            }
            if (only_broad_leaved_trees)
            {
                rowFilter = rowFilter + " and spc_broad_leaved_tree = true";
            }
            return DataUtil.Instance.CopyDataTable(mSpecies_Available_For_Model_DataTable_Ref, rowFilter, "spc_name_" + Config.Instance.Application_Language);
        }

        public string SpeciesName(int speciesId)
        {
            // Looks up the species' name column for the application language in the reference
            // table.
            return DataUtil.Instance.GetColumnStringValue(mSpecies_DataTable_Ref, "spc_id", speciesId, "spc_name", Config.Instance.Application_Language);
        }

        /// <summary>
        /// Searches a species id by any of its English, Dutch or scientific names, abbreviation or
        /// synonyms. The columns are passed in this order to DataUtil.Instance.SearchIdValue.
        /// </summary>
        public int SpeciesId(string species_name_abbreviation_or_synonym)
        {
            List<string> listColumn = new List<string>() { "spc_name_en", "spc_name_nl", "spc_name_scientific", "spc_abbreviation", "spc_synonym1_en", "spc_synonym1_nl", "spc_synonym2_en", "spc_synonym2_nl" };
            return DataUtil.Instance.SearchIdValue(mSpecies_DataTable_Full, "spc_id", listColumn, species_name_abbreviation_or_synonym);
        }

        public int SpeciesStandaardBedrijfstijd(int speciesId) //Values taken from the table "Species" 
        {
            // Reads the standard rotation time from the full species table, the same column the
            // pixel queries above use through the species join.
            return DataUtil.Instance.GetColumnIntValue(mSpecies_DataTable_Full, "spc_id", speciesId, "spc_standard_rotation_time");
        }

        public bool SpeciesIsIndigenous(int speciesId)
        {
            return DataUtil.Instance.GetColumnBoolValue(mSpecies_DataTable_Full, "spc_id", speciesId, "spc_indigenous");
        }


        /// <summary>
        /// Returns a sorted copy of the full species table, limited to rows flagged as invasive
        /// foreign species.
        /// </summary>
        public DataTable Species_Invasive_Foreign_Species_DataTable_Full()
        {
            string rowFilter = "spc_invasive_foreign_specie = true";
            return DataUtil.Instance.CopyDataTable(mSpecies_DataTable_Full, rowFilter, "spc_id");
        }

        //species ID is the current ID !!
        private int ModelSpeciesGetColumnIntValue(int model_id, int speciesId, string columnName)
        {
            // The incoming speciesId is first replaced by the id actually stored in model_species,
            // which may be a parent species. The column is then read for that id.
            speciesId = ModelSpeciesAvailableSpeciesId(model_id, speciesId);
            return DataUtil.Instance.GetColumnIntValue(mModel_Species_DataTable, "msp_model_id = " + model_id.ToString() + " AND msp_species_id = " + speciesId.ToString(), columnName);
        }

        /// <summary>
        /// Maps a species to the id under which a model stores its values. A direct model_species
        /// row wins. Otherwise the derivative table links msd_species_id to a stored
        /// msp_species_id. The result is -99 when both lookups give -99.
        /// </summary>
        public int ModelSpeciesAvailableSpeciesId(int model_id, int speciesId)
        {
            //Returns the Id of the available species in table model_species
            int speciesId_available = -99;
            speciesId_available = DataUtil.Instance.GetColumnIntValue(mModel_Species_DataTable, "msp_model_id = " + model_id.ToString() + " AND msp_species_id = " + speciesId.ToString(), "msp_species_id");
            if (speciesId_available == -99)
            {
                speciesId_available = DataUtil.Instance.GetColumnIntValue(mModel_Species_Derivative_DataTable, "msp_model_id = " + model_id.ToString() + " AND msd_species_id = " + speciesId.ToString(), "msp_species_id");
            }
            return speciesId_available;
        }
        public int ModelSpeciesMaxRotationTime(int model_id, int speciesId)
        {
            return ModelSpeciesGetColumnIntValue(model_id, speciesId, "msp_max_rotation_time");
        }

        public int ModelSpeciesMaxTargetDiameter(int model_id, int speciesId)
        {
            return ModelSpeciesGetColumnIntValue(model_id, speciesId, "msp_max_target_diameter");
        }

        /// <summary>
        /// Returns the model's standard management scenario for a species. When flemish is set the
        /// Flemish column is tried first, and a -99 or int.MinValue result falls back to the
        /// general column. When flemish is false only the general column is read.
        /// </summary>
        public int ModelSpeciesStandardModelManagementScenarioId(int model_id, int speciesId, bool flemish)
        {
            int standardModelManagementScenarioId = int.MinValue;
            if (flemish)
            {
                standardModelManagementScenarioId = ModelSpeciesGetColumnIntValue(model_id, speciesId, "msp_standard_model_management_scenario_id_flemish");
            }
            if (!flemish || ((standardModelManagementScenarioId == -99) || (standardModelManagementScenarioId == int.MinValue)))
            {
                standardModelManagementScenarioId = ModelSpeciesGetColumnIntValue(model_id, speciesId, "msp_standard_model_management_scenario_id");
            }
            return standardModelManagementScenarioId;
        }
        #endregion

        #region "Methods - Database - Model_management_scenario"
        public string ModelManagementScenarioDescription(int modelManagementScenarioId)
        {
            // Reads the long description column for the application language from the
            // management-scenario reference table.
            return DataUtil.Instance.GetColumnStringValue(mModel_management_scenario_Ref, "mms_id", modelManagementScenarioId, "mms_long_description", Config.Instance.Application_Language);
        }
        #endregion

        #region "Methods - Database - Model_management_scenario_value"


        /// <summary>
        /// Loads the empirical diameter-by-age series of every management scenario and soil
        /// suitability for one species. The rows are ordered by scenario, soil suitability and age,
        /// so each curve is contiguous and ascending in age.
        /// </summary>
        public DataTable TreeDiameter_All_Model_management_scenarios(int climate_change_scenario_id, int speciesId)
        {
            //In vi_tree_diameter_empirical_model, afforestation of grassland is excluded because this would mean that the diameters for the whole part
            //between 0 and 15 cm (which is a long period) are derived from this extrapolation.
            //One term is missing in this view: in roi5 of S9b only in the 0-15 cm age-class the equation is not used because it gives bizarre results
            //This is however handled in Model3DBasic.
            //In the union, derivatives are included
            //First the typical species derivatives and then the ones that derive from a "default" derivative.
            speciesId = ModelSpeciesAvailableSpeciesId(2, speciesId); //model_id 2 must exist because it stores all the possibilities for available species
                                                                      //This is not within the scenario because it stores all available species.

            string sqlQuery = "SELECT model_management_scenario_id, soil_suitability_id, tree_age, tree_diameter" + Util.NL(1); //doorzoekbaar

            sqlQuery = sqlQuery + " FROM vi_tree_diameter_empirical_model" + Util.NL(1);
            // speciesId here is the model-2 id resolved above, so a derived species receives its
            // parent's curves.
            sqlQuery = sqlQuery + " WHERE (species_id = " + speciesId.ToString() + ")" + Util.NL(1);
            sqlQuery = sqlQuery + " ORDER BY model_management_scenario_id, soil_suitability_id, tree_age"; //doorzoekbaar
            return DataUtil.Instance.ExecuteSimpleQuery("pixel", sqlQuery); //Strange, table_name is "pixel"
        }
        /// <summary>
        /// Filters the all-scenario table down to one management scenario. The resulting rows are
        /// those of TreeDiameter_All_Model_management_scenarios for that scenario.
        /// </summary>
        public DataTable TreeDiameter(int climate_change_scenario_id, int speciesId, int model_management_scenario_id)
        {
            return DataUtil.Instance.CopyDataTable(TreeDiameter_All_Model_management_scenarios(climate_change_scenario_id, speciesId), "(model_management_scenario_id = " +
                model_management_scenario_id.ToString() + ")", "");
        }

        /// <summary>
        /// Copies a species' management-scenario values, keeping scenarios whose mms_flemish
        /// matches the flag plus those where it is NULL. For species 5 with flemish set, the filter
        /// reads "(mmsv_species_id = 5) AND (mms_flemish = TRUE OR mms_flemish IS NULL)".
        /// </summary>
        public DataTable Model_management_scenario_value_DataTable_One_Species(int speciesId, bool flemish)
        {
            string rowfilter = "(mmsv_species_id = " + speciesId.ToString() + ") AND (mms_flemish = ";
            if (flemish)
            {
                rowfilter = rowfilter + "TRUE";
            }
            else
            {
                rowfilter = rowfilter + "FALSE";
            }
            // The closing parenthesis groups the OR with the flag test. Without it, the species
            // filter would not apply to NULL-flag rows.
            rowfilter = rowfilter + " OR mms_flemish IS NULL)";
            return DataUtil.Instance.CopyDataTable(mModel_management_scenario_value_DataTable, rowfilter, mModel_management_scenario_value_Sort);
        }

        #endregion

        #region "Methods - Database - model_age_class"
        /// <summary>
        /// Finds the age class whose inclusive lower and upper limits contain the age. For example,
        /// age 23 falls in a class spanning 21 to 40, and also matches when it equals either limit.
        /// </summary>
        public int ModelAgeClassId(int tree_age)
        {
            string rowFilter = "(mac_lower_limit <= " + tree_age.ToString() + ") AND (mac_upper_limit >= " + tree_age.ToString() + ")";
            return DataUtil.Instance.GetColumnIntValue(mModel_age_class_DataTable, rowFilter, "mac_id");
        }
        #endregion

        #region "Methods - Database - Model_ecosystem_service_"
        public bool ModelEcosystemService_Periodical(string output_column_name)
        {
            // The column name is placed inside single quotes in the DataView filter, so a name
            // containing a quote would break the filter syntax.
            string rowFilter = "(mes_calculation_output_column_name = '" + output_column_name + "')";
            return DataUtil.Instance.GetColumnBoolValue(mModel_ecosystem_service_DataTable, rowFilter, "esc_periodical");
        }
        #endregion

        #region "Methods - Database - soil_series"
        public DataTable Soil_series_DataTable_Ref()
        {
            // Returns the soil_series reference table, with sse_id as the key and sse_description
            // as the text column.
            return DataUtil.Instance.GetReferenceTableContent("soil_series", "sse_id", "sse_description", "", "", "");
        }

        public DataTable Species_soil_series_suitability_DataTable_Full(List<int> speciesIdList)
        {
            string sqlQuery = "SELECT * FROM species_soil_series_suitability" + Util.NL(1);
            // The ids are joined with ", " into an IN list. The result is ordered by species and
            // then soil series.
            sqlQuery = sqlQuery + " WHERE (sss_species_id IN (" + Util.ListIntToString(speciesIdList, ", ") + "))" + Util.NL(1);
            sqlQuery = sqlQuery + " ORDER BY sss_species_id, sss_soil_series_id";
            return DataUtil.Instance.ExecuteSimpleQuery("species_soil_series_suitability", sqlQuery);
        }
        #endregion

        #region "Methods - Database - output tables"

        public void Output_Tables_Clear_All()
        {
            //table_name  truncate (i.e. empty) all output tables
            DataUtil.Instance.TruncateTable("output_hard_data", false);
            // Both derived-data tables are truncated with true as the second argument, whereas the
            // hard-data table passes false.
            DataUtil.Instance.TruncateTable("output_derived_data_n1", true);
            DataUtil.Instance.TruncateTable("output_derived_data_n2", true);
        }

        /// <summary>
        /// Sets, at time step 0, the rotation time of a species under one management rule to the
        /// age the stand will have in the accelerated-conversion year. Rows are skipped when that
        /// age falls inside the given age range, when it reaches maxRotationTime, or when a
        /// rotation time is already set. For example, with the conversion year five years after the
        /// start year, age 40, range 50 to 70 and maximum 100, the new age is 45 and is stored.
        /// </summary>
        public void Output_hard_data_T0_Update_Rotation_time_Per_VersneldeOmvorming(int speciesId, int management_rule_number, int versneldeOmvormingJaartal,
             int versneldeOmvormingLeeftijdsrange1, int versneldeOmvormingLeeftijdsrange2, int maxRotationTime)
        {
            // This offset is how many years after the simulation start the conversion happens.
            // Adding it to ohd_age gives the age in that year.
            int omv_age_change = versneldeOmvormingJaartal - Parameters.StartYear;

            string sqlQuery = "UPDATE output_hard_data" + Util.NL(1);
            sqlQuery = sqlQuery + " SET ohd_rotation_time = ohd_age + " + omv_age_change.ToString() + Util.NL(1);
            sqlQuery = sqlQuery + " WHERE (ohd_species_id = " + speciesId.ToString() + ") AND (ohd_time_step = 0) AND (ohd_management_rule_number_present = " + management_rule_number.ToString() + ")" + Util.NL(1);
            sqlQuery = sqlQuery + "   AND (ohd_age + " + omv_age_change.ToString() + " < " + versneldeOmvormingLeeftijdsrange1.ToString() + " OR ohd_age + " + omv_age_change.ToString() + " > " + versneldeOmvormingLeeftijdsrange2.ToString() + ")" + Util.NL(1);
            sqlQuery = sqlQuery + "   AND (ohd_age + " + omv_age_change.ToString() + " < " + maxRotationTime.ToString() + ")" + Util.NL(1);
            // Only rows still at -99 are touched, so earlier assignments are never overwritten.
            sqlQuery = sqlQuery + "   AND (ohd_rotation_time = " + (-99).ToString() + ")";
            DataUtil.Instance.ExecuteSimpleUpdate(sqlQuery);
        }

        /// <summary>
        /// Gives every time-step-0 row of the species and rule that is still at -99 the species'
        /// standard rotation time. Run after the accelerated-conversion update, it fills only what
        /// that update left.
        /// </summary>
        public void Output_hard_data_T0_Update_Rotation_time_Per_VersneldeOmvorming_Overschot(int speciesId, int management_rule_number_present, int speciesStandaardBedrijfstijd)
        {
            string sqlQuery = "UPDATE output_hard_data" + Util.NL(1);
            sqlQuery = sqlQuery + " SET ohd_rotation_time = " + speciesStandaardBedrijfstijd.ToString() + Util.NL(1);
            sqlQuery = sqlQuery + " WHERE (ohd_species_id = " + speciesId.ToString() + ") AND (ohd_time_step = 0) AND (ohd_management_rule_number_present = " + management_rule_number_present.ToString() + ")" + Util.NL(1);
            sqlQuery = sqlQuery + "   AND (ohd_rotation_time = " + (-99).ToString() + ")";
            DataUtil.Instance.ExecuteSimpleUpdate(sqlQuery);
        }

        /// <summary>
        /// Copies soil suitability into output_hard_data for one time step. The source column
        /// depends on the model and the climate scenario. Empirical models under a climate scenario
        /// above 1 switch to the scenario's year1 or year2 column once the simulated year passes
        /// that scenario's threshold years. Every other case uses sss_soil_suitability_id.
        /// </summary>
        public void Output_hard_data_Update_Soil_suitability(Model model, int climate_change_scenario_id, int time_step)
        {
            string sss_soil_suitability_id = "sss_soil_suitability_id";
            string sqlQuery = "";

            if ((model.Is_Empirical) && (climate_change_scenario_id > 1))
            {
                // The simulated year is the start year plus step length times step number. For
                // example, with steps of 5 years and start year S, step 3 is year S + 15.
                int year = Parameters.StartYear + (Convert.ToInt32(model.Simulation_time_step) * time_step);

                int threshold_climate_change_year1 = DataUtil.Instance.GetColumnIntValue(mClimate_change_scenario_DataTable_Full, "ccs_id", climate_change_scenario_id, "ccs_threshold_year_for_emp_models1");
                int threshold_climate_change_year2 = DataUtil.Instance.GetColumnIntValue(mClimate_change_scenario_DataTable_Full, "ccs_id", climate_change_scenario_id, "ccs_threshold_year_for_emp_models2");

                // At later steps the whole step uses one column. Below threshold1 it stays the
                // base column, from threshold1 up to threshold2 it is year1, and from threshold2
                // on it is year2.
                if (time_step > 0)
                {
                    if (year >= threshold_climate_change_year1)
                    {
                        if (year < threshold_climate_change_year2)
                        {
                            sss_soil_suitability_id = "sss_soil_suitability_id_climate" + climate_change_scenario_id.ToString() + "_year1";
                        }
                        else
                        {
                            sss_soil_suitability_id = "sss_soil_suitability_id_climate" + climate_change_scenario_id.ToString() + "_year2";
                        }
                    }
                }
                else //Initial simulation in the first time step.
                {
                    // At step 0, if the first climate threshold is already reached, only stands
                    // young enough to have grown since that threshold receive the year1 values.
                    if (threshold_climate_change_year1 <= Parameters.StartYear)
                    {
                        // ageMore is how many years the threshold lies before the start. If
                        // threshold1 is ten years before the start year, stands aged 0 to 10 get
                        // the year1 column.
                        int ageMore = Parameters.StartYear - threshold_climate_change_year1;

                        sqlQuery = "UPDATE output_hard_data ohd" + Util.NL(1);
                        sqlQuery = sqlQuery + " SET ohd_soil_suitability_id = sss_soil_suitability_id_climate" + climate_change_scenario_id.ToString() + "_year1" + Util.NL(1);
                        sqlQuery = sqlQuery + " FROM " + mFrom_output_hard_data_to_soil_suitability + Util.NL(1);
                        // Only rows still without a suitability are set. The target, aliased ohd,
                        // is paired with the FROM source by pixel id and time step.
                        sqlQuery = sqlQuery + " WHERE (ohd.ohd_soil_suitability_id isnull) AND (ohd.ohd_pixel_id = output_hard_data.ohd_pixel_id) AND (ohd.ohd_time_step = " + time_step.ToString() + ") AND (output_hard_data.ohd_time_step = " + time_step.ToString() + ")";
                        sqlQuery = sqlQuery + " AND (ohd.ohd_age <= " + ageMore.ToString() + ")";
                        DataUtil.Instance.ExecuteSimpleUpdate(sqlQuery);
                        // DoEvents lets the Windows Forms message loop run between the long
                        // updates, keeping the UI responsive.
                        Application.DoEvents();
                    }
                }
            }

            // This final update writes the column chosen above to every row of the step that is
            // still null. At step 0, rows already given year1 values are left as they are.
            sqlQuery = "UPDATE output_hard_data ohd" + Util.NL(1);
            sqlQuery = sqlQuery + " SET ohd_soil_suitability_id = " + sss_soil_suitability_id + Util.NL(1);
            sqlQuery = sqlQuery + " FROM " + mFrom_output_hard_data_to_soil_suitability + Util.NL(1);
            sqlQuery = sqlQuery + " WHERE (ohd.ohd_soil_suitability_id is null) AND (ohd.ohd_pixel_id = output_hard_data.ohd_pixel_id) AND (ohd.ohd_time_step = " + time_step.ToString() + ") AND (output_hard_data.ohd_time_step = " + time_step.ToString() + ")";

            DataUtil.Instance.ExecuteSimpleUpdate(sqlQuery).ToString();
            Application.DoEvents();
        }

        /// <summary>
        /// Assigns each row its model age class by looking up its exact age in
        /// model_age_class_detail for the model. Only rows whose age does not exceed the max
        /// rotation time are updated.
        /// </summary>
        public void Output_hard_data_T0_Update_Model_age_class_Age_in_max_rotation_time(Model model, int time_step)
        {
            //No Update relation query in PostgreSQL
            string sqlQuery = "UPDATE output_hard_data " + Util.NL(1);
            sqlQuery = sqlQuery + " SET ohd_model_age_class_id = macd_model_age_class_id" + Util.NL(1);
            sqlQuery = sqlQuery + " FROM model_age_class_detail" + Util.NL(1);
            sqlQuery = sqlQuery + " WHERE (ohd_age <= ohd_max_rotation_time) AND (macd_age = ohd_age) AND (macd_model_id = " + model.Id.ToString() + ") AND (ohd_time_step = " + time_step.ToString() + ")";
            DataUtil.Instance.ExecuteSimpleUpdate(sqlQuery);
        }

        /// <summary>
        /// For rows older than their max rotation time, the age class is looked up at the max
        /// rotation time instead. Together with the previous method this covers every age of the
        /// step.
        /// </summary>
        public void Output_hard_data_Update_Model_age_class_Age_above_max_rotation_time(Model model, int time_step)
        {
            //No Update relation query in PostgreSQL
            string sqlQuery = "UPDATE output_hard_data " + Util.NL(1);
            sqlQuery = sqlQuery + " SET ohd_model_age_class_id = macd_model_age_class_id" + Util.NL(1);
            sqlQuery = sqlQuery + " FROM model_age_class_detail" + Util.NL(1);
            sqlQuery = sqlQuery + " WHERE (ohd_age > ohd_max_rotation_time) AND (macd_age = ohd_max_rotation_time) AND (macd_model_id = " + model.Id.ToString() + ") AND (ohd_time_step = " + time_step.ToString() + ")";
            DataUtil.Instance.ExecuteSimpleUpdate(sqlQuery);
        }


        /// <summary>
        /// Overrides the rotation time for one time step of rows of species below 90 that carry a
        /// coppice or coppice-with-standards restriction. The restriction ids are found by their
        /// labels through Get_restriction_id.
        /// </summary>
        public void Output_hard_data_Chop_down_age_coppice_middle(int time_step)
        {
            int restriction_id_for_E4_Hakhout = Get_restriction_id("E4 - Hakhout");
            //Note: values are updated in output_hard_data for forest species table, but the E4 restrictions has been defined for species Id >= 80 (non forest species)
            // NOTE: output derived data will use "hard coded" 20/25 for non-forest. Probably ok, seeing the huge variation.
            // NOTE: Rotation time of 25 (hard coded) is the same for soft and hard wood.
            string sqlQuery = "UPDATE output_hard_data " + Util.NL(1);
            // Coppice rows get a fixed rotation of 25 years, whatever the species.
            sqlQuery = sqlQuery + " SET ohd_rotation_time = 25" + Util.NL(1);
            sqlQuery = sqlQuery + " FROM output_hard_data o" + Util.NL(1);
            sqlQuery = sqlQuery + " LEFT JOIN ( " + Util.NL(1);
            sqlQuery = sqlQuery + " SELECT q.ohd_pixel_id, q.ohd_time_step, q.ohd_rotation_time, u.restriction" + Util.NL(1);
            sqlQuery = sqlQuery + " FROM output_hard_data q" + Util.NL(1);
            sqlQuery = sqlQuery + " LEFT JOIN vi_update_output_hard_data_with_restrictions u " + Util.NL(1);
            sqlQuery = sqlQuery + " ON q.ohd_pixel_id = u.pixel_id AND q.ohd_time_step = u.time_step) r " + Util.NL(1); //this is extremely heavy, takes the most time
            sqlQuery = sqlQuery + " ON (o.ohd_pixel_id = r.ohd_pixel_id)" + Util.NL(1);
            // The target table is tied to alias o by pixel id and time step, so each target row is
            // updated at most once per matching source row.
            sqlQuery = sqlQuery + " WHERE (output_hard_data.ohd_pixel_id = o.ohd_pixel_id) AND (output_hard_data.ohd_time_step = o.ohd_time_step) AND (r.restriction = " + restriction_id_for_E4_Hakhout.ToString() + ") AND (o.ohd_species_id < 90) AND (o.ohd_time_step = " + time_step.ToString() + ")";
            DataUtil.Instance.ExecuteSimpleUpdate(sqlQuery);


            int restriction_id_for_E4_Middelhout = Get_restriction_id("E4 - Middelhout");

            string sqlQuery2 = "UPDATE output_hard_data " + Util.NL(1);
            // Coppice-with-standards rows get 1.25 times the species' standard rotation, rounded.
            // A standard of 80 gives 100, and 30 gives 37.5, which rounds to 38.
            sqlQuery2 = sqlQuery2 + " SET ohd_rotation_time = ROUND(1.25 * r.spc_standard_rotation_time)" + Util.NL(1);
            sqlQuery2 = sqlQuery2 + " FROM output_hard_data o" + Util.NL(1);
            sqlQuery2 = sqlQuery2 + " LEFT JOIN (" + Util.NL(1);
            sqlQuery2 = sqlQuery2 + " SELECT q.ohd_pixel_id, q.ohd_time_step, s.spc_standard_rotation_time, u.restriction" + Util.NL(1);
            sqlQuery2 = sqlQuery2 + " FROM output_hard_data q" + Util.NL(1);
            sqlQuery2 = sqlQuery2 + " LEFT JOIN vi_update_output_hard_data_with_restrictions u ON q.ohd_pixel_id = u.pixel_id AND q.ohd_time_step = u.time_step" + Util.NL(1); //this is extremely heavy, takes the most time
            sqlQuery2 = sqlQuery2 + " LEFT JOIN species s ON q.ohd_species_id = s.spc_id) r " + Util.NL(1);
            // Unlike the coppice query, this join also matches on time step, so a pixel's
            // restriction is read at the same step.
            sqlQuery2 = sqlQuery2 + " ON (o.ohd_pixel_id = r.ohd_pixel_id) AND (o.ohd_time_step = r.ohd_time_step)" + Util.NL(1);
            sqlQuery2 = sqlQuery2 + " WHERE (output_hard_data.ohd_pixel_id = o.ohd_pixel_id) AND (output_hard_data.ohd_time_step = o.ohd_time_step) AND (r.restriction = " + restriction_id_for_E4_Middelhout.ToString() + ") AND (o.ohd_species_id < 90) AND (o.ohd_time_step = " + time_step.ToString() + ")";
            DataUtil.Instance.ExecuteSimpleUpdate(sqlQuery2);

        }

        public void Output_hard_data_T0_Remove_Unusefull()
        {
            string sqlQuery = "DELETE FROM output_hard_data" + Util.NL(1);
            // Deletes rows with soil suitability id 9 at every time step, not only at step 0.
            sqlQuery = sqlQuery + " WHERE (ohd_soil_suitability_id = " + 9.ToString() + ")";

            DataUtil.Instance.ExecuteSimpleDelete(sqlQuery);
        }

        /// <summary>
        /// Returns each distinct combination of management scenario and soil suitability for a
        /// species at one time step. int.MinValue for either rule number drops that filter. The
        /// filters match those of Output_hard_data_Update_Rotation_time_Per_Soil_suitability, so
        /// each returned pair can be passed on to it.
        /// </summary>
        public DataTable Output_hard_data_Group_Soil_suitability_DataTable(int speciesId, int time_step, int management_rule_number_present, int management_rule_number_future = int.MinValue)
        {
            string columns = "ohd_model_management_scenario_id, sss_soil_suitability_id";
            string sqlQuery = "SELECT " + columns + Util.NL(1);
            sqlQuery = sqlQuery + " FROM " + mFrom_output_hard_data_to_soil_suitability + Util.NL(1);
            sqlQuery = sqlQuery + " WHERE (ohd_species_id = " + speciesId.ToString() + ") AND (ohd_time_step = " + time_step.ToString() + ")";
            if (management_rule_number_present != int.MinValue)
            {
                sqlQuery = sqlQuery + " AND (ohd_management_rule_number_present = " + management_rule_number_present.ToString() + ")";
            }
            if (management_rule_number_future != int.MinValue)
            {
                sqlQuery = sqlQuery + " AND (ohd_management_rule_number_future = " + management_rule_number_future.ToString() + ")";
            }
            sqlQuery = sqlQuery + Util.NL(1);
            sqlQuery = sqlQuery + " GROUP BY " + columns + Util.NL(1);
            sqlQuery = sqlQuery + " ORDER BY " + columns;

            return DataUtil.Instance.ExecuteSimpleQuery("output_hard_data", sqlQuery);
        }

        /// <summary>
        /// Sets the rotation time of every row at the time step whose pixel, within the
        /// soil-suitability join, has the given species, rules, scenario and suitability. The
        /// subquery selects pixel ids, and the outer update applies to all rows of those pixels at
        /// that step.
        /// </summary>
        public void Output_hard_data_Update_Rotation_time_Per_Soil_suitability(int speciesId, int time_step, int management_rule_number_present, int management_scenario_id, int soil_suitability, int rotation_time, int management_rule_number_future = int.MinValue)
        {
            string sqlQuery = "UPDATE output_hard_data" + Util.NL(1);
            sqlQuery = sqlQuery + " SET ohd_rotation_time = " + rotation_time.ToString() + Util.NL(1);
            sqlQuery = sqlQuery + " WHERE (ohd_time_step = " + time_step.ToString() + ") AND (ohd_pixel_id in (SELECT ohd_pixel_id" + Util.NL(1);
            sqlQuery = sqlQuery + "  FROM " + mFrom_output_hard_data_to_soil_suitability + Util.NL(1);
            sqlQuery = sqlQuery + "  WHERE (ohd_species_id = " + speciesId.ToString() + ") AND (ohd_time_step = " + time_step.ToString() + ")";
            if (management_rule_number_present != int.MinValue)
            {
                sqlQuery = sqlQuery + " AND (ohd_management_rule_number_present = " + management_rule_number_present.ToString() + ")";
            }
            if (management_rule_number_future != int.MinValue)
            {
                sqlQuery = sqlQuery + " AND (ohd_management_rule_number_future = " + management_rule_number_future.ToString() + ")";
            }
            sqlQuery = sqlQuery + Util.NL(1);
            // The two closing parentheses end the subquery and the IN test opened in the WHERE
            // clause.
            sqlQuery = sqlQuery + "  AND (ohd_model_management_scenario_id = " + management_scenario_id.ToString() + ") AND (sss_soil_suitability_id = " + soil_suitability.ToString() + ")))";
            DataUtil.Instance.ExecuteSimpleUpdate(sqlQuery);
        }

        /// <summary>
        /// Gives the built-in Users group full control of a directory and makes that right inherit
        /// to its subfolders and files. The first rule is set on the directory itself. The second
        /// is added as inherit-only, so it applies only to children. Either change that the
        /// security object reports as not made throws InvalidOperationException.
        /// </summary>
        private static void SetFullControlPermissionsToEveryone(string path)
        {
            var securityIdentifier = new SecurityIdentifier(WellKnownSidType.BuiltinUsersSid, null);
            var fileSystemAccessRule = new FileSystemAccessRule(securityIdentifier, FileSystemRights.FullControl, InheritanceFlags.None, PropagationFlags.NoPropagateInherit, AccessControlType.Allow);

            var directoryInfo = new DirectoryInfo(path);
            var directorySecurity = directoryInfo.GetAccessControl(AccessControlSections.Access);

            bool modified;
            // AccessControlModification.Set replaces any existing allow rules for the group with
            // this one, so earlier narrower rights for Users are dropped.
            directorySecurity.ModifyAccessRule(AccessControlModification.Set, fileSystemAccessRule, out modified);
            if (!modified)
            {
                throw new InvalidOperationException("Failed to give full-control permission to all users for path " + path);
            }

            var fileSystemAccessRuleInheritance = new FileSystemAccessRule(securityIdentifier, FileSystemRights.FullControl, InheritanceFlags.ContainerInherit | InheritanceFlags.ObjectInherit, PropagationFlags.InheritOnly, AccessControlType.Allow);
            bool inheritanceModified;
            directorySecurity.ModifyAccessRule(AccessControlModification.Add, fileSystemAccessRuleInheritance, out inheritanceModified);
            if (!inheritanceModified)
            {
                throw new InvalidOperationException("Failed to give full-control permission inheritance to all users for " + path);
            }

            // The rule changes exist only in the in-memory security object until this call writes
            // them to the directory.
            directoryInfo.SetAccessControl(directorySecurity);
        }


        #endregion

    }
}
