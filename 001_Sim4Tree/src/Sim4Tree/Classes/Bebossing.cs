/*
 * Creates afforestation pixels of species 80 and registers them as starting stands. One method
 * deletes earlier afforestation rows from the pixel table. The level-1 and level-2 wrappers call a
 * shared generator. When a land-use scenario is active at level 1, the generator copies matching
 * pixels from the scenario map table pxl_s. Otherwise it clones a random sample of existing pixels
 * under new ids, sized to the requested hectares, and returns the area it inserted.
 * InsertIntoOutputHardDataAtT0 reuses the pixel selection stored in a regeneration rule and writes
 * those pixels into output_hard_data at time step 0. It spreads their rotation times over the
 * afforestation period, or over the map's feasibility ranks.
 */
using System;
using System.Data;
using System.Globalization;
using Util_Library;


namespace Sim4Tree.Classes
{
    /// <summary>
    /// Holds no mutable fields of its own: all work goes through the database, Parameters and
    /// Config, so the shared Instance carries no per-call state.
    /// </summary>
    public class Bebossing
    {
        //-------------
        // Properties
        //-------------
        public static Bebossing Instance
        {
            get
            {
                return instance;
            }
        }

        //--------------
        // Member data
        //--------------
        private static readonly Bebossing instance = new Bebossing();
        /// <summary>
        /// Every afforestation row written here is marked with this species id, both in the pixel
        /// table and in output_hard_data, and it selects the model management scenario.
        /// </summary>
        private const int mBebossing_SpeciesId = 80;

        // Get Properties
        public int Bebossing_SpeciesId
        {
            get
            {
                return mBebossing_SpeciesId;
            }
        }


        //-----------------------------------------------------------------------------------------
        // Delete_Alle_Pixels
        //-----------------------------------------------------------------------------------------
        //  Alle beboste pixels worden uit de pixel tabel gewist.
        //---------------------------------
        public void Delete_Alle_Pixels()
        {
            // Removes only rows flagged pxl_afforestation = TRUE, which both level-1 generator
            // paths set, so other pixels stay untouched; level-2 rows do not set that column here,
            // so they are not matched by this filter.
            string condition_string = "DELETE FROM pixel" + Util.NL(1);
            condition_string = condition_string + " WHERE (pxl_afforestation = TRUE)";

            DataUtil.Instance.ExecuteSimpleDelete(condition_string);
        }

        //-----------------------------------------------------------------------------------------
        // GeneratorN1 - generates bebossing at level N1
        //-----------------------------------------------------------------------------------------
        //-----------------------------------------------------------------------------------------
        public double GeneratorN1(double aantalHectaren, Regio regio, Statuut statuut)
        {
            // The regio and statuut passed here are not read by Generator; the level-1 condition
            // is built from Parameters.Regio and Parameters.Statuut instead.
            return Generator(1, aantalHectaren, regio, statuut);
        }


        //-----------------------------------------------------------------------------------------
        // GeneratorN2 - generates bebossing at level N2
        //-----------------------------------------------------------------------------------------
        //-----------------------------------------------------------------------------------------
        public double GeneratorN2(double aantalHectaren, int forestId, int zoneId, int standId)
        {
            // Level 2 never takes the scenario-map path, so this always samples existing pixels of
            // forestId and stamps the given forest, zone and stand ids on the new rows.
            return Generator(2, aantalHectaren, null, null, forestId, zoneId, standId);
        }


        //-----------------------------------------------------------------------------------------
        // Generator at N1 or N2
        //-----------------------------------------------------------------------------------------
        //-----------------------------------------------------------------------------------------
        private double Generator(int beslissingsniveau, double aantalHectaren, Regio regio, Statuut statuut, int forestId=int.MinValue, int zoneId=int.MinValue, int standId=int.MinValue)
        {
            // Voor scenario's met ruimtelijke allocatie: gebruik haalbaarheidsmap
            //--------------------------------------------------------------
            // Only level 1 follows the map: a level-2 afforestation asks for an area in a new stand.
            if (Parameters.ScenarioLandUseId != 0 && beslissingsniveau == 1)
            {
                // Points the data layer at the pixel table of the selected land-use scenario
                // before the condition and the pxl_s query are built.
                DataSim4Tree.Instance.SwitchScenarioPixelTable(Parameters.ScenarioLandUseId);
                string condition_string;
                if (beslissingsniveau == 1)
                {
                    // The full level-1 condition for region, status and NPH; the branches below
                    // may rewrite its tail.
                    condition_string = DataSim4Tree.Instance.PixelsGetFullCondition(1, Parameters.Regio, Parameters.Statuut, Parameters.NPH.NPHtoekennen);

                    // Restricties en NPH
                    if ((Parameters.NPH.Restrictiestoekennen) && (Parameters.NPH.NPHtoekennen))
                    {
                        string loc_str = "AND (pxl_nph = FALSE) ";
                        // Cuts as many trailing characters as loc_str has, without checking the
                        // text, so the condition from PixelsGetFullCondition must end with exactly
                        // "AND (pxl_nph = FALSE) " for the result to remain valid SQL. The
                        // replacement also accepts NULL NPH and excludes the two named restriction
                        // categories.
                        condition_string = condition_string.Remove(condition_string.Length - loc_str.Length);
                        condition_string = condition_string + " AND (pxl_nph IS NULL OR pxl_nph = FALSE) AND (pxl_restriction != " + DataSim4Tree.Instance.Get_restriction_id("E1 - Integrale bosreservaten")+ ") AND (pxl_restriction != " + DataSim4Tree.Instance.Get_restriction_id("E1 - Alluviale en gevoelige bossen") + ")";
                    }
                    else if (Parameters.NPH.NPHtoekennen)
                    {
                        // NPH only: the same tail is swapped for a test that also lets pixels with
                        // NULL pxl_nph through.
                        string loc_str = "AND (pxl_nph = FALSE) ";
                        condition_string = condition_string.Remove(condition_string.Length - loc_str.Length);
                        condition_string = condition_string + " AND (pxl_nph IS NULL OR pxl_nph = FALSE) ";
                    }
                    else if (Parameters.NPH.Restrictiestoekennen)
                    {
                        // Restrictions only: the tail is cut the same way and replaced by the
                        // exclusion of the two restriction categories, looked up by name.
                        string loc_str = "AND (pxl_nph = FALSE) ";
                        condition_string = condition_string.Remove(condition_string.Length - loc_str.Length);
                        condition_string = condition_string + " AND (pxl_restriction != " + DataSim4Tree.Instance.Get_restriction_id("E1 - Integrale bosreservaten") + ") AND (pxl_restriction != " + DataSim4Tree.Instance.Get_restriction_id("E1 - Alluviale en gevoelige bossen") + ")";
                    }
                }
                else
                {
                    condition_string = DataSim4Tree.Instance.PixelsGetFullCondition(beslissingsniveau, null, null, false, null, null, null, int.MinValue, forestId);
                }

                // Pixels met haalbaarheidsrang
                string sel_str =   "SELECT *" + Util.NL(1);
                sel_str = sel_str +" FROM pxl_s" + Util.NL(1);
                // Only map pixels with a nonzero feasibility value pxl_aff qualify; here the
                // afforested area follows from how many rows match, and aantalHectaren is not
                // used.
                sel_str = sel_str + " WHERE pxl_s.pxl_aff !=0 AND " + condition_string + Util.NL(1);
                // The result rows are the templates for the insert below; each one keeps its own
                // pxl_id, coordinates and pxl_random.
                System.Data.DataTable dtbl1 = DataUtil.Instance.ExecuteSimpleQuery("pxl_s", sel_str);
                
                // aantal bebost = aantal pixels in list
                NumberFormatInfo provider = new NumberFormatInfo();
                // Forces a dot as decimal separator, so coordinates and random numbers are valid
                // SQL literals whatever the machine culture.
                provider.NumberDecimalSeparator = ".";

                // Genereer de pixels
                int rowIndex = 0;
                string bos_str = "INSERT INTO pixel" + Util.NL(1);
                // One output row per selected pixel; because the loop count equals the row count,
                // the wrap-around of rowIndex below never triggers on this path.
                int aantalPixels = dtbl1.Rows.Count;
                if (beslissingsniveau == 1)
                {
                    // Unlike the sampling path, this column list includes pxl_x and pxl_y, because
                    // map pixels are copied with their own location and id.
                    bos_str = bos_str + " (pxl_id, pxl_x, pxl_y, pxl_species_id, pxl_management_region_id, pxl_forest_grouping_id, pxl_ecoregion_id, pxl_climate_zone_id, pxl_soil_series_id, pxl_province_id, pxl_ihd_area_id, pxl_owner_category_id, pxl_flemish_ecological_network, pxl_age_in_reference_year, pxl_data_level, pxl_afforestation, pxl_NPH, pxl_random, pxl_restriction)" + Util.NL(1);
                    bos_str = bos_str + " VALUES" + Util.NL(1);
                    for (int index = 0; index < aantalPixels; index++)
                    {
                        if (rowIndex >= dtbl1.Rows.Count) { rowIndex = 0; }
                        System.Data.DataRow dr1 = dtbl1.Rows[rowIndex];
                        // The random value comes from the map row rather than being drawn anew, so
                        // the same scenario gives the same values on each run.
                        double randomnumber = (double)dr1["pxl_random"];
                        // Age 0 and data level 1 mark a newly planted pixel; pxl_afforestation
                        // TRUE is what Delete_Alle_Pixels later matches on, and pxl_NPH is written
                        // as FALSE.
                        bos_str = bos_str + " (" + dr1["pxl_id"].ToString()                                         // pxl_id
                                          + ", " + Convert.ToDecimal(dr1["pxl_x"].ToString()).ToString(provider)    // pxl_x 
                                          + ", " + Convert.ToDecimal(dr1["pxl_y"].ToString()).ToString(provider)    // pxl_y
                                          + ", " + mBebossing_SpeciesId                                             // pxl_species_id 
                                          + ", " + dr1["pxl_management_region_id"].ToString()                       // pxl_management_region_id
                                          + ", " + dr1["pxl_forest_grouping_id"].ToString()                         // pxl_forest_grouping_id
                                          + ", " + dr1["pxl_ecoregion_id"].ToString()                               // pxl_ecoregion_id
                                          + ", " + dr1["pxl_climate_zone_id"].ToString()                            // pxl_climate_zone_id
                                          + ", " + dr1["pxl_soil_series_id"].ToString()                             // pxl_soil_series_id
                                          + ", " + dr1["pxl_province_id"].ToString()                                // pxl_province_id 
                                          + ", " + dr1["pxl_ihd_area_id"].ToString()                                // pxl_ihd_area_id
                                          + ", " + dr1["pxl_owner_category_id"].ToString()                          // pxl_owner_category_id
                                          + ", " + dr1["pxl_flemish_ecological_network"].ToString()                 // pxl_flemish_ecological_network 
                                          + ", 0, " + beslissingsniveau.ToString()                                  // 0, before afforestation, pxl_data_level
                                          + ", TRUE, FALSE, " + randomnumber.ToString(provider)                     // pxl_afforestation, pxl_NPH
                                          + ", " + dr1["pxl_restriction"].ToString()                                // pxl_restriction
                                          + ")," + Util.NL(1);
                        rowIndex = rowIndex + 1;
                    }
                }
                // Strips the final comma plus newline so the multi-row VALUES list ends cleanly.
                // The inserted row count times the level's pixel area then gives the hectares
                // returned; for example, 120 rows at 0.25 ha per pixel return 30.
                bos_str = bos_str.Remove(bos_str.Length - 1 - Util.NL(1).Length); // deletes the last ',' + Enter in the insert string
                
                // Write string to database
                return DataUtil.Instance.ExecuteSimpleInsert(bos_str) * Config.Instance.Database_PixelArea(beslissingsniveau);
            }
            // Voor gebeel aantal ha voor vergelijken met andere modellen:
            //----------------------------------------------------------
            else
            {
                // trap for negative or zero input
                if (aantalHectaren <= 0.0)
                {
                    // Zero or negative hectares insert nothing and report 0 ha afforested.
                    return 0; // function exectution is ended
                }

                double pixelArea = Config.Instance.Database_PixelArea(beslissingsniveau);
                // Convert.ToInt32 rounds to the nearest whole number, with ties going to the even
                // one. With a pixel area of 0.25, 1.3 ha gives 5.2 and so 5 pixels, while 0.625 ha
                // gives 2.5 and so 2.
                int aantalPixels = Convert.ToInt32(aantalHectaren / pixelArea);

                // Pixels
                string condition_string;
                // Level 1 uses the global region, status and NPH settings; level 2 narrows the
                // selection to pixels of forestId only.
                if (beslissingsniveau == 1) // N1
                {
                    condition_string = DataSim4Tree.Instance.PixelsGetFullCondition(1, Parameters.Regio, Parameters.Statuut, Parameters.NPH.NPHtoekennen);

                    // Restricties
                    if (Parameters.NPH.Restrictiestoekennen)
                    { 
                        // Here the condition is kept as built and the restriction exclusion is
                        // simply appended, unlike the map path, which rewrites its NPH tail.
                        condition_string = condition_string + " AND (pxl_restriction != " + DataSim4Tree.Instance.Get_restriction_id("E1 - Integrale bosreservaten") + ") AND (pxl_restriction != " + DataSim4Tree.Instance.Get_restriction_id("E1 - Alluviale en gevoelige bossen") + ")";
                    }
                }
                else // N2
                {
                    condition_string = DataSim4Tree.Instance.PixelsGetFullCondition(beslissingsniveau, null, null, false, null, null, null, int.MinValue, forestId);
                }
                string sel_str = "SELECT *" + Util.NL(1);
                sel_str = sel_str + " FROM pixel" + Util.NL(1);
                sel_str = sel_str + " WHERE " + condition_string + Util.NL(1);
                // Random order plus LIMIT draws up to aantalPixels distinct existing pixels as
                // templates for the new ones.
                sel_str = sel_str + " ORDER BY RANDOM()" + Util.NL(1);
                sel_str = sel_str + " LIMIT " + aantalPixels.ToString();

                // wegschrijven van de era selectie + retrieve records
                DataTable dtbl1 = DataUtil.Instance.ExecuteSimpleQuery("pixel", sel_str);
                // With no template pixel there is nothing to copy, so 0 ha is returned and no
                // insert is attempted.
                if (dtbl1.Rows.Count == 0)
                {
                    return 0;
                }

                // ------------------------------------
                // Write to DB with multiple row insert
                // ------------------------------------
                string ins_str = "INSERT INTO pixel" + Util.NL(1);
                // New rows get consecutive ids starting here, so they never reuse the ids of the
                // sampled templates.
                int new_id = DataUtil.Instance.GetNewId("pixel", "pxl_id");
                int rowIndex = 0;
                // Each new row gets a fresh uniform value in [0, 1) for pxl_random.
                Random rnd = new Random();

                if (beslissingsniveau == 1)
                {
                    // No coordinates are written here, since these pixels are copies of attributes
                    // only and have no map position.
                    ins_str = ins_str + " (pxl_id, pxl_species_id, pxl_management_region_id, pxl_forest_grouping_id, pxl_ecoregion_id, pxl_climate_zone_id, pxl_soil_series_id, pxl_province_id, pxl_ihd_area_id, pxl_owner_category_id, pxl_flemish_ecological_network, pxl_age_in_reference_year, pxl_data_level, pxl_afforestation, pxl_NPH, pxl_random,pxl_restriction)" + Util.NL(1);
                    ins_str = ins_str + " VALUES" + Util.NL(1);
                    for (int index = 0; index < aantalPixels; index++)
                    {
                        // When fewer templates came back than requested, the templates are reused
                        // in a cycle. For example, with 40 pixels requested and 15 found, the loop
                        // copies rows 0 to 14, then 0 to 14 again, then 0 to 9.
                        if (rowIndex >= dtbl1.Rows.Count) { rowIndex = 0; }
                        NumberFormatInfo provider = new NumberFormatInfo();
                        provider.NumberDecimalSeparator = ".";
                        // Uses the dot-separator provider above so the double is written as a
                        // valid SQL number.
                        double randomnumber = rnd.NextDouble();

                        DataRow dr1 = dtbl1.Rows[rowIndex];
                        ins_str = ins_str + " (" + new_id.ToString()                                                // pxl_id
                                          + ", " + mBebossing_SpeciesId                                             // pxl_species_id 
                                          + ", " + dr1["pxl_management_region_id"].ToString()                       // pxl_management_region_id
                                          + ", " + dr1["pxl_forest_grouping_id"].ToString()                         // pxl_forest_grouping_id
                                          + ", " + dr1["pxl_ecoregion_id"].ToString()                               // pxl_ecoregion_id
                                          + ", " + dr1["pxl_climate_zone_id"].ToString()                            // pxl_climate_zone_id
                                          + ", " + dr1["pxl_soil_series_id"].ToString()                             // pxl_soil_series_id
                                          + ", " + dr1["pxl_province_id"].ToString()                                // pxl_province_id 
                                          + ", " + dr1["pxl_ihd_area_id"].ToString()                                // pxl_ihd_area_id
                                          + ", " + dr1["pxl_owner_category_id"].ToString()                          // pxl_owner_category_id
                                          + ", " + dr1["pxl_flemish_ecological_network"].ToString()                 // pxl_flemish_ecological_network 
                                          + ", 0, " + beslissingsniveau.ToString()                                  // 0, before afforestation, pxl_data_level
                                          + ", TRUE, FALSE, " + randomnumber.ToString(provider)                     // pxl_afforestation, pxl_NPH, randomnumber
                                          + ", " + dr1["pxl_restriction"].ToString()                                // pxl_restriction
                                          + ")," + Util.NL(1);
                        // Advances the id and the template index together, so each inserted row
                        // has a unique id.
                        new_id = new_id + 1;
                        rowIndex = rowIndex + 1;
                    }
                }
                else // N2
                {
                    // The level-2 layout instead stores forest, zone and stand ids and pxl_ihd_n2,
                    // and leaves out region, province and the afforestation flag.
                    ins_str = ins_str + " (pxl_id, pxl_species_id, pxl_soil_series_id, pxl_forest_id, pxl_zone_id, pxl_stand_id, pxl_flemish_ecological_network, pxl_ihd_n2, pxl_owner_category_id, pxl_age_in_reference_year, pxl_data_level, pxl_nph, pxl_random)" + Util.NL(1) + " VALUES" + Util.NL(1);
                    for (int index = 0; index < aantalPixels; index++)
                    {
                        // The same cyclic reuse of templates as at level 1 applies when the sample
                        // is smaller than aantalPixels.
                        if (rowIndex >= dtbl1.Rows.Count) { rowIndex = 0; }
                        DataRow dr1 = dtbl1.Rows[rowIndex];
                        // The forest, zone and stand ids come from the caller and are the same for
                        // every row; only the soil, network, habitat and owner attributes come
                        // from the template.
                        ins_str = ins_str + " (" + new_id.ToString()                                                // pxl_id
                                          + ", " + mBebossing_SpeciesId                                             // pxl_species_id 
                                          + ", " + dr1["pxl_soil_series_id"].ToString()                             // pxl_soil_series_id
                                          + ", " + forestId.ToString()                                              // pxl_forest_id
                                          + ", " + zoneId.ToString()                                                // pxl_zone_id
                                          + ", " + standId.ToString()                                               // pxl_stand_id
                                          + ", " + dr1["pxl_flemish_ecological_network"].ToString()                 // pxl_flemish_ecological_network
                                          + ", " + dr1["pxl_ihd_n2"].ToString()                                     // pxl_ihd_n2
                                          + ", " + dr1["pxl_owner_category_id"].ToString()                          // pxl_owner_category_id
                                          + ", 0, " + beslissingsniveau.ToString()                                  // 0, before afforestation, pxl_data_level
                                          + ", FALSE, " + rnd.NextDouble().ToString(CultureInfo.InvariantCulture)   // pxl_nph, pxl_random
                                          + ")," + Util.NL(1);
                        new_id = new_id + 1;
                        rowIndex = rowIndex + 1;
                    }
                }
                // Drops the trailing comma and newline. The return value is the inserted row count
                // times pixelArea; for example, 40 rows of 0.25 ha give 10 ha, which can be less
                // than asked when the request was rounded down.
                ins_str = ins_str.Remove(ins_str.Length - 1 - Util.NL(1).Length); // deletes the last ',' + Enter in the insert string

                // Write string to database
                return DataUtil.Instance.ExecuteSimpleInsert(ins_str) * pixelArea;

            }
        }


        //------------------------------------------------------------------------------
        // InsertIntoOutputHardDataAtT0
        //------------------------------------------------------------------------------
        // This function takes a full insert statement as stored in the kapregime_
        // verjonging_regels, selects the pixels with its condition part and inserts
        // them into output_hard_data at time step 0.
        //------------------------------------------------------------------------------
        public void InsertIntoOutputHardDataAtT0(int kapregimeVerjongingRegelsIndex, string insert_statement_from_KapregimeVerjongingRegels)
        {
            // Rotatietijden op basis van het model en bebossingsperiode
            int startJaar = Parameters.KapregimeVerjongingRegels.List[kapregimeVerjongingRegelsIndex].Verjonging.BebossingStartJaar;
            // The start and end years of the rule's afforestation window fix how many periods the
            // pixels are spread over.
            int eindJaar = Parameters.KapregimeVerjongingRegels.List[kapregimeVerjongingRegelsIndex].Verjonging.BebossingEindJaar;
            int tijdsstap = Parameters.Model.Simulation_time_step;
            // Integer division counts the time steps in the window, including the first. For
            // example, 2020 to 2040 with a step of 5 gives 20 / 5 + 1 = 5 periods, and equal years
            // give 1.
            int aantalPeriodes = Convert.ToInt32((eindJaar - startJaar) / tijdsstap + 1);

            //  Stel de insert string samen met enkel pxl_id-velden
            //--------------------------------------------------------
            // De enige velden die nog toegevoegd worden: ohd_time_step=0, management_rule_number, species_id
            //---------------------------------------------------------------------------------------------
            string str = Util.RightString(insert_statement_from_KapregimeVerjongingRegels, ")" + Util.NL(1));  // Strip begin
            // The stored statement with its column-list prefix removed is run as the pixel
            // selection, so the remaining text must be a query returning pxl_id, age, climate zone
            // and soil series columns.
            DataTable dtbl1 = DataUtil.Instance.ExecuteSimpleQuery("pixel", str);

            // Rotatietijden op basis van het model en verjongingsperiode
            //-----------------------------------------------------------------------------
            // ! aantalPeriodes ! verdeelt de te bebossen oppervlakte over aantalPeriodes
            //-----------------------------------------------------------------------------

            if (dtbl1 != null)
            {
                // Every returned pixel produces exactly one output_hard_data row, whichever branch
                // is taken below.
                int aantalRijen = dtbl1.Rows.Count;
                // Rows per period, possibly fractional; for example, 100 pixels over 5 periods
                // give 20, and 7 pixels over 2 give 3.5.
                double loopfactor = Convert.ToDouble(aantalRijen) / aantalPeriodes;
                // One management scenario id, for the current model and the afforestation species,
                // is shared by all rows.
                int Modelmanagement_scenario_id = DataSim4Tree.Instance.ModelSpeciesStandardModelManagementScenarioId(Parameters.Model.Id, mBebossing_SpeciesId, Parameters.EnkelVlaams);
                int periodeVolgNr = 1;
                int rijTeller = 0;
                int hardData = 0;
                // The Standaard regeneration type starts from the fixed rotation value 999, while
                // other types start from the years between the simulation start and the
                // afforestation start.
                if (Parameters.KapregimeVerjongingRegels.List[kapregimeVerjongingRegelsIndex].Verjonging.VerjongingType == Verjonging.VerjongingType_enum.Standaard)
                {
                    hardData = 999;  // 999 is hard coded
                }
                else
                {
                    // For example, afforestation from 2025 with a simulation start of 2015 gives a
                    // first rotation time of 10.
                    hardData = startJaar - Parameters.StartYear;
                    // A start in or before the simulation start year would give zero or a negative
                    // time, so it is replaced by one time step.
                    if (hardData <= 0)
                    {
                        hardData = tijdsstap;
                    }
                }


                // An empty selection writes nothing, so no INSERT with an empty VALUES list is
                // sent.
                if ((aantalRijen > 0))
                {
                    string ins_str = "INSERT INTO output_hard_data" + Util.NL(1);
                    ins_str = ins_str + " (ohd_pixel_id, ohd_time_step, ohd_management_rule_number_present, ohd_species_id, ohd_species_derivative_id, ohd_age, ohd_max_rotation_time, ohd_rotation_time, ohd_model_management_scenario_id, ohd_chop_down, ohd_climate_zone_id, ohd_soil_series_id)" + Util.NL(1);
                    ins_str = ins_str + " VALUES" + Util.NL(1);

                    // With a land-use scenario, rotation times follow the map's feasibility rank
                    // instead of an even split over the periods.
                    if(Parameters.ScenarioLandUseId != 0)
                    {
                        int haalbaarheidsrang = 1;
                        // Only ranks 1 to 6 are read; pixels whose pxl_aff lies outside that range
                        // are not written to output_hard_data.
                        int nr_of_haalbaarheids_rangen = 6;

                        for (int r = 0; r < nr_of_haalbaarheids_rangen; r++)
                        {
                        // Query pixels per haalbaarheidsrang: where aff = 1, ..., aff = N
                        
                        string pixel_query_str = "SELECT *" + Util.NL(1);
                        // Wraps the rule's selection as a subquery, so each pass keeps only the
                        // rule's pixels that also have the current rank in pxl_s.
                        pixel_query_str = pixel_query_str + " FROM (" + Util.NL(1) + str + Util.NL(1) + ") AS sel" + Util.NL(1);
                        pixel_query_str = pixel_query_str + " WHERE pxl_id in ( " + Util.NL(1);
                        pixel_query_str = pixel_query_str + " SELECT pxl_id FROM pxl_s" + Util.NL(1);
                        pixel_query_str = pixel_query_str + " WHERE pxl_s.pxl_aff = " + Util.NL(1);
                        pixel_query_str = pixel_query_str + haalbaarheidsrang.ToString() + Util.NL(1);
                        pixel_query_str = pixel_query_str + " )" + Util.NL(1);

                        // Each rank's pixels are appended to the one INSERT statement built across
                        // all passes.
                        DataTable dtbl_haalbare_pixels = DataUtil.Instance.ExecuteSimpleQuery(dtbl1.ToString(), pixel_query_str);
                        
                        // Write pixels to DB.
                        foreach (DataRow dr in dtbl_haalbare_pixels.Rows)
                        {
                                //  Stel de insert string samen met enkel pxl_id-velden
                                //--------------------------------------------------------
                                // De enige velden die nog toegevoegd worden: ohd_time_step=0, management_rule_number, species_id
                                //---------------------------------------------------------------------------------------------
                                ins_str = ins_str + " (" + dr["pxl_id"].ToString()                                  // pxl_id
                                    + ", 0"                                                                         // ohd_time_step = 0
                                    + ", " + kapregimeVerjongingRegelsIndex.ToString()                              // kapregimeVerjongingRegelsIndex
                                    + ", " + mBebossing_SpeciesId                                                   // species_id
                                    + ", " + mBebossing_SpeciesId                                                   // ohd_species_derivative_id
                                    + ", " + dr["pxl_age_in_reference_year"].ToString()                             // ohd_age
                                    + ", " + hardData                                                               // ohd_max_rotation_time is hard coded
                                    + ", " + hardData.ToString()                                                    // ohd_rotation_time
                                    + ", " + Modelmanagement_scenario_id.ToString()                                 // Modelmanagement_scenario_id
                                    + ", false"                                                                     // ohd_chop_down
                                    + ", " + (dr["pxl_climate_zone_id"].ToString() == "" ? "null" : dr["pxl_climate_zone_id"].ToString())   // ohd_climate_zone_id  
                                    + ", " + dr["pxl_soil_series_id"].ToString()                                    // ohd_soil_series_id
                                    + ")," + Util.NL(1);
                            }
                            // Each higher rank gets one more time step of rotation. For example,
                            // starting at 10 with a step of 5, ranks 1 to 6 get 10, 15, 20, 25, 30
                            // and 35.
                            haalbaarheidsrang = haalbaarheidsrang + 1;
                            hardData = hardData + tijdsstap;
                        }
                    }
                    else
                    {
                        // Without a scenario, rows are cut into consecutive blocks of about
                        // loopfactor rows, each block one time step later than the previous one.
                        foreach (DataRow dr in dtbl1.Rows)
                        {
                            // Tel na elke loopfactor op bij periodeVolgNr, zodanig dat aantalPeriodes niet overschreden wordt
                            if ((aantalPeriodes > 1) && (rijTeller != 0) && (Convert.ToDouble(rijTeller) >= loopfactor * Convert.ToDouble(periodeVolgNr)))
                            {
                                // Called once rijTeller reaches loopfactor times the current
                                // period number. With 100 rows and a loopfactor of 20, rows 0 to
                                // 19 keep the start value, row 20 moves to period 2, and so on up
                                // to row 80 in period 5.
                                periodeVolgNr = periodeVolgNr + 1;
                                // The period number never passes aantalPeriodes; at the cap, the
                                // rotation time stays at the last period's value.
                                if (periodeVolgNr > aantalPeriodes)
                                {
                                    periodeVolgNr = periodeVolgNr - 1; // cyckle
                                }
                                else
                                {
                                    // Only a real move to a new period adds a step, so the largest
                                    // rotation time is the start value plus (aantalPeriodes - 1)
                                    // steps.
                                    hardData = hardData + tijdsstap;
                                }
                            }
                            string loc_climate_zone_id;
                            // An empty climate zone is written as SQL null rather than an empty
                            // literal, which would break the VALUES list.
                            if(dr["pxl_climate_zone_id"].ToString() == "")
                            {
                                loc_climate_zone_id = "null";
                            }
                            else
                            {
                                loc_climate_zone_id = dr["pxl_climate_zone_id"].ToString();
                            }

                            //  Stel de insert string samen met enkel pxl_id-velden
                            //--------------------------------------------------------
                            // De enige velden die nog toegevoegd worden: ohd_time_step=0, management_rule_number, species_id
                            //---------------------------------------------------------------------------------------------
                            ins_str = ins_str + " (" + dr["pxl_id"].ToString()                                  // pxl_id
                                + ", 0"                                                                         // ohd_time_step = 0
                                + ", " + kapregimeVerjongingRegelsIndex.ToString()                              // kapregimeVerjongingRegelsIndex
                                + ", " + mBebossing_SpeciesId                                                   // species_id
                                + ", " + mBebossing_SpeciesId                                                   // ohd_species_derivative_id
                                + ", " + dr["pxl_age_in_reference_year"].ToString()                             // ohd_age
                                + ", " + hardData                                                               // ohd_max_rotation_time is hard coded
                                + ", " + hardData.ToString()                                                    // ohd_rotation_time
                                + ", " + Modelmanagement_scenario_id.ToString()                                 // Modelmanagement_scenario_id
                                + ", false"                                                                     // ohd_chop_down
                                + ", " + loc_climate_zone_id                                                    // ohd_climate_zone_id  
                                + ", " + dr["pxl_soil_series_id"].ToString()                                    // ohd_soil_series_id
                                + ")," + Util.NL(1);
                            // Counts written rows, which drives the period switches tested at the
                            // top of the loop.
                            rijTeller = rijTeller + 1;
                        }
                    }
                    // Removes the trailing comma and newline after the last row before the whole
                    // batch is written in a single insert.
                    ins_str = Util.StringDeleteLastPart(ins_str, "," + Util.NL(1)); // deletes the last ',' + Enter in the insert string

                    // Write to output_hard_data
                    DataUtil.Instance.ExecuteSimpleInsert(ins_str);
                } // end 'if aantalRijen > 0'                            
            } // end 'if dtbl1 != null'
        }
    }
}
