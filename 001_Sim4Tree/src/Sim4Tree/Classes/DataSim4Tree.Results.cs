/*
 * Builds and runs the SQL that turns raw per-pixel simulation output into result tables, and the
 * queries that read those tables back for display, maps and export.
 * Output_hard_data_Update_Diameter_class stamps diameter classes onto output_hard_data.
 * Output_derived_data_Insert aggregates those rows into output_derived_data_n1 or _n2, and
 * Output_derived_data_Set_time_step_description then labels the time steps there. The ResultsData
 * methods group and sum the derived table by species, region, diameter or age class. Every
 * statement is assembled as text and passed to DataUtil.Instance. Most queries exclude or select
 * the species ids returned by HaalDeIdsAlsStringNietProductiefHout.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Data;
using System.Windows.Forms;
using Sim4Tree.Classes;
using Sim4Tree.Classes.Utils;
using Sim4Tree.Classes.Utils.Controls;
using Util_Library;

namespace Sim4Tree.Classes
{
    public partial class DataSim4Tree
    {
        /// <summary>
        /// Assigns a diameter class id to output_hard_data rows by comparing the model's chosen
        /// column with each class upper limit in mDiameter_class_DataTable_Full. It issues one
        /// UPDATE per class row, in the order the table holds them. Each UPDATE only touches rows
        /// whose class id is still null. A row therefore keeps the first class, in table order,
        /// whose upper limit it does not exceed. For example, with limits 10 and 20, a value of 15
        /// is skipped by the first UPDATE and gets the second class id.
        /// </summary>
        public void Output_hard_data_Update_Diameter_class(Model model)
        {
            // A null or blank column name means the model defines no diameter column, and the
            // method then changes nothing.
            if ((model.Column_to_calculate_diameter_class != null) && (model.Column_to_calculate_diameter_class.Trim() != ""))
            {
                // True only on the first pass of the loop, so the clause for NULL column values is
                // added to exactly one UPDATE, the one for the first class row.
                bool TextLower = true;
                foreach (System.Data.DataRow row in mDiameter_class_DataTable_Full.Rows)
                {
                    // Convert.ToInt16 throws an OverflowException for ids or limits outside the
                    // short range; the value is then widened to int.
                    int diameterClassId = System.Convert.ToInt16(row["dmc_id"]);
                    int diameterClassUpperLimit = System.Convert.ToInt16(row["dmc_upper_limit"]);

                    // The column name is pasted into the SQL as-is, so it must name a real column
                    // of output_hard_data.
                    string whereCondition = "(" + model.Column_to_calculate_diameter_class + " <= " + diameterClassUpperLimit.ToString() + ")";
                    whereCondition += " AND (ohd_diameter_class_id isnull)";
                    if (TextLower)
                    {
                        // In SQL, AND binds tighter than OR, so rows whose column is NULL match
                        // this first UPDATE whatever their current class id is.
                        whereCondition += " OR (" + model.Column_to_calculate_diameter_class + " IS NULL)";
                        TextLower = false;
                    }

                    string query = "UPDATE output_hard_data " + Util.NL(1);
                    query += " SET ohd_diameter_class_id = " + diameterClassId.ToString() + Util.NL(1);
                    // Rows of species in the id list from HaalDeIdsAlsStringNietProductiefHout are
                    // left without a diameter class.
                    query += " WHERE (" + whereCondition + ") AND ohd_species_id not in (" + new NietProductiefHout().HaalDeIdsAlsStringNietProductiefHout() + ");";
                    DataUtil.Instance.ExecuteSimpleUpdate(query);
                }
            }
        }

        /// <summary>
        /// Fills output_derived_data_n1 or _n2 with one row per combination of time step, species,
        /// pixel attributes and diameter class. It uses a single INSERT ... SELECT over
        /// output_hard_data joined to pixel. The odd_pixel_count column receives the number of
        /// pixels in each group, and odd_derived_1 receives that count times the pixel area for the
        /// level.
        /// </summary>
        public void Output_derived_data_Insert(int beslissingsniveau)
        {
            string group_by_columns = "";
            string selection_columns = "";
            // The pixel area is read per decision level and multiplies the pixel count to give
            // odd_derived_1.
            double pixelArea = Config.Instance.Database_PixelArea(beslissingsniveau);

            string query = "INSERT INTO output_derived_data_n" + beslissingsniveau.ToString() + Util.NL(1);

            // Time step and species always lead, matching the first two target columns
            // odd_time_step and odd_species_id.
            selection_columns = "output_hard_data.ohd_time_step, output_hard_data.ohd_species_id, ";

            if (beslissingsniveau == 1)
            {
                // The target columns must line up one to one, in order, with the pixel columns
                // selected below. Level 1 has eight columns on each side: seven pixel attributes
                // plus the diameter class.
                group_by_columns = "odd_pixel_management_region_id, odd_pixel_forest_grouping_id, odd_pixel_ecoregion_id, odd_pixel_province_id, odd_pixel_ihd_area_id, odd_pixel_owner_category_id, odd_pixel_flemish_ecological_network, odd_diameter_class_id";


                selection_columns += "pixel.pxl_management_region_id, pixel.pxl_forest_grouping_id, pixel.pxl_ecoregion_id, pixel.pxl_province_id, pixel.pxl_ihd_area_id, pixel.pxl_owner_category_id, pixel.pxl_flemish_ecological_network" + ", output_hard_data.ohd_diameter_class_id";

            }
            else if (beslissingsniveau == 2)
            {
                // Level 2 has six columns on each side: five pixel attributes plus the diameter
                // class.
                group_by_columns = "odd_pixel_zone_id, odd_pixel_stand_id, odd_pixel_ihd_n2, odd_pixel_owner_category_id, odd_pixel_flemish_ecological_network, odd_diameter_class_id";

                selection_columns += "pixel.pxl_zone_id, pixel.pxl_stand_id, pixel.pxl_ihd_n2, pixel.pxl_owner_category_id, pixel.pxl_flemish_ecological_network" + ", output_hard_data.ohd_diameter_class_id";

            }
            // The INSERT column list follows the SELECT order: time step, species, grouping
            // columns, pixel count and derived value.
            query += "  (odd_time_step, odd_species_id, " + group_by_columns + ", " + Util.NL(1);
            query += " odd_pixel_count, odd_derived_1)" + Util.NL(1);
            query += " SELECT" + Util.NL(1) + "  " + selection_columns + ", " + Util.NL(1);
            query += "  COUNT(output_hard_data.ohd_pixel_id) AS pixel_count";

            // With an area of exactly 1, the derived value equals the plain count and no
            // multiplication is written.
            if (pixelArea == 1)
            {
                query += ", COUNT(output_hard_data.ohd_pixel_id) AS derived_1";
            }
            else
            {
                // Invariant culture keeps a dot as decimal separator in the SQL. For example, an
                // area of 0.25 with 8 pixels in a group stores 2 in odd_derived_1.
                query += ", COUNT(output_hard_data.ohd_pixel_id) * " + pixelArea.ToString(CultureInfo.InvariantCulture) + " AS derived_1";
            }
            query += Util.NL(1);
            query += "  FROM output_hard_data INNER JOIN pixel ON (output_hard_data.ohd_pixel_id = pixel.pxl_id)" + Util.NL(1);
            // Every selected non-aggregate column is also grouped and sorted on, so each group is
            // one full attribute combination.
            query += "  GROUP BY " + selection_columns + Util.NL(1);
            query += "  ORDER BY " + selection_columns;

            if (selection_columns != "")
            {
                DataUtil.Instance.ExecuteSimpleInsert(query);
            }

        }
        /// <summary>
        /// Fills odd_time_step_description in the derived table of the given level with a year
        /// label. Time step 0 gets the start year alone. Every later step gets the span of years it
        /// covers, computed by the database from odd_time_step. For example, with start year 2010
        /// and a simulation time step of 10, step 1 becomes "2011 - 2020" and step 2 becomes "2021
        /// - 2030".
        /// </summary>
        public void Output_derived_data_Set_time_step_description(int beslissingsniveau, Model model)
        {
            int startJaar = Parameters.StartYear;

            string query = "UPDATE output_derived_data_n" + beslissingsniveau.ToString() + Util.NL(1);
            query += " SET odd_time_step_description = " + startJaar.ToString() + Util.NL(1);
            // The start state (step 0) is labelled separately because the span formula below would
            // give it a range ending at the start year.
            query += " WHERE odd_time_step = 0";
            DataUtil.Instance.ExecuteSimpleUpdate(query);

            // The first year of step n is start + (n - 1) * step + 1, so consecutive spans do not
            // overlap.
            string timeStepValueFrom = startJaar.ToString() + " + (odd_time_step - 1) * " + model.Simulation_time_step.ToString() + " + 1";
            string timeStepValueTo = startJaar.ToString() + " + odd_time_step * " + model.Simulation_time_step.ToString();

            // The SQL || operator joins the two computed years with " - " into a single text
            // label.
            string timeStepValue = timeStepValueFrom + " || ' - ' || " + timeStepValueTo;

            query = "UPDATE output_derived_data_n" + beslissingsniveau.ToString() + Util.NL(1);
            query += " SET odd_time_step_description = " + timeStepValue.ToString() + Util.NL(1);
            // Rows with negative time steps match neither UPDATE and keep whatever description
            // they had.
            query += " WHERE odd_time_step > 0";
            DataUtil.Instance.ExecuteSimpleUpdate(query);
        }
        
        /// <summary>
        /// Looks up a colour's hex code in mColor_DataTable_Full by col_id and makes sure it starts
        /// with '#'. For example, "FF0000" becomes "#FF0000", and "#FF0000" stays as it is.
        /// </summary>
        public string ColorTableHexCode(int colorId)
        {
            string retStr = DataUtil.Instance.GetColumnStringValue(mColor_DataTable_Full, 
                                                                   "col_id",
                                                                   colorId, 
                                                                   "col_hex_code", 
                                                                   "");
            // An empty result is returned unchanged; this check also stops Substring from running
            // on an empty string.
            if (retStr != "")
            {
                if (retStr.Substring(0, 1) != "#")
                {
                    retStr = "#" + retStr;
                }
            }
            return retStr;
        }
        #region Results queries
        public string DatabaseParameters_Version
        {
            get
            {
                // Reads the first row of the parameters table; if that table holds no rows, the
                // row indexer throws.
                return mDatabaseParameters.Rows[0]["par_database_version"].ToString();
            }
        }
        public string DatabaseExpected_Version
        {
            get
            {
                return mDatabaseExpected_Version;
            }
        }

        /// <summary>
        /// Returns the productive species that occur in the derived table of the current decision
        /// level from Parameters, each listed once and sorted by Dutch name. Grouping on id and
        /// name makes each species appear once even though the derived table has many rows per
        /// species.
        /// </summary>
        public System.Data.DataTable ResultsData_Soorten()
        {

            //Species query
            string distinctOn = "spc_id, spc_name_nl";
            string orderBy = "spc_name_nl, spc_id";

            string query = "SELECT " + distinctOn;
            query += " FROM output_derived_data_n" + Parameters.Beslissingsniveau.ToString() + Util.NL(1);
            query += " INNER JOIN species ON (odd_species_id = spc_id)" + Util.NL(1);
            query += " WHERE spc_id not in (" + new NietProductiefHout().HaalDeIdsAlsStringNietProductiefHout() + ")";

            query += " GROUP BY " + distinctOn + Util.NL(1);
            query += " ORDER BY " + orderBy;

            return DataUtil.Instance.ExecuteSimpleQuery("results", query);
        }
        /// <summary>
        /// Builds and runs the aggregate results query on output_derived_data for one decision
        /// level. The grouping, the region type and the export flag decide which descriptive
        /// columns are selected and which lookup tables are joined. The optional filters narrow the
        /// rows. The data kind picks either the ecosystem-service columns or the cost/benefit sums.
        /// Rows of species in the non-productive id list are always excluded. Results are grouped
        /// by the year label plus the selected columns.
        /// </summary>
        public DataTable ResultsData(int beslissingsniveau, Model model, ResultsData_Soort_enum soort_data, ResultsData_Groepering_enum groepering, ResultsData_RegioStatuut_enum regioStatuut = ResultsData_RegioStatuut_enum.NotSelected, string order_by = "", int time_step = int.MinValue, int speciesId = int.MinValue, ResultsData_RegioStatuut_Focus_enum regioStatuutFocus = ResultsData_RegioStatuut_Focus_enum.NotSelected, int regioStatuutFocusValue = int.MinValue, bool use_for_export = false)
        {

            // Holds the descriptive columns that follow "jaar" in the SELECT list; they are reused
            // as GROUP BY columns.
            string psm_selection_column_list = "";
            string join_query = "";

            // group_by and join hold one extra descriptive column and its lookup join. Every block
            // below that matches overwrites both values, so only the last matching block takes
            // effect.
            string group_by = "";
            string join = "";

            // Species
            if (((groepering == ResultsData_Groepering_enum.PerSoort) 
                || (groepering == ResultsData_Groepering_enum.PerSoortPerRegioStatuut)) 
                || use_for_export)
            {
                // The language code is appended to the column name, so the species table must have
                // a name column for that code.
                psm_selection_column_list = "spc_name_" + Config.Instance.Application_Language;
                join_query = " INNER JOIN species ON (odd_species_id = spc_id)";
            }

            // Region Statuut      
            if ((groepering == ResultsData_Groepering_enum.PerRegioStatuut) 
                || (groepering == ResultsData_Groepering_enum.PerSoortPerRegioStatuut) 
                || use_for_export)
            {
                //IHD Gebied:
                if ((beslissingsniveau == 1 && regioStatuut == ResultsData_RegioStatuut_enum.Per_IHDgebied) || use_for_export)
                {
                    // Region blocks whose condition tests beslissingsniveau apply only to that
                    // level's derived table, because only that table has the matching odd_pixel_
                    // columns.
                    group_by = "ihd_name_" + Config.Instance.Application_Language;
                    join = " INNER JOIN ihd_area ON (odd_pixel_ihd_area_id = ihd_id)";
                }
                //Provincie:
                if ((beslissingsniveau == 1 && regioStatuut == ResultsData_RegioStatuut_enum.Per_provincie) || use_for_export)
                {
                    group_by = "prv_name_" + Config.Instance.Application_Language;
                    join = " INNER JOIN province ON (odd_pixel_province_id = prv_id)";
                }
                //Ecoregio
                if ((beslissingsniveau == 1 && regioStatuut == ResultsData_RegioStatuut_enum.Per_ecoregio) || use_for_export)
                {
                    group_by = "ecr_name_" + Config.Instance.Application_Language;
                    join = " INNER JOIN ecoregion ON (odd_pixel_ecoregion_id = ecr_id)";
                }
                //Beheerregio
                if ((beslissingsniveau == 1 && regioStatuut == ResultsData_RegioStatuut_enum.Per_beheerregio) || use_for_export)
                {
                    group_by = "mnr_name_" + Config.Instance.Application_Language;
                    join = " INNER JOIN management_region ON (odd_pixel_management_region_id = mnr_id)";
                }
                //Bosgroep
                if ((beslissingsniveau == 1 && regioStatuut == ResultsData_RegioStatuut_enum.Per_bosgroep) || use_for_export)
                {
                    group_by = "frg_name_" + Config.Instance.Application_Language;
                    join = " INNER JOIN forest_grouping ON (odd_pixel_forest_grouping_id = frg_id)";
                }
                //Zone
                if ((beslissingsniveau == 2 && regioStatuut == ResultsData_RegioStatuut_enum.Per_zone) || use_for_export)
                {
                    group_by = "zon_name";
                    join = " INNER JOIN zone ON (odd_pixel_zone_id = zon_id)";
                }
                // Bestand
                if ((beslissingsniveau == 2 && regioStatuut == ResultsData_RegioStatuut_enum.Per_bestand) || use_for_export)
                {
                    group_by = "sta_name";
                    join = " INNER JOIN stand ON (odd_pixel_stand_id = sta_id)";
                }
                //Owner
                if ((regioStatuut == ResultsData_RegioStatuut_enum.Per_eigenaarscategorie) || use_for_export)
                {
                    // The owner category and VEN blocks have no level test, since both derived
                    // tables carry these columns.
                    group_by = "own_name_" + Config.Instance.Application_Language;
                    join = " INNER JOIN owner_category ON (odd_pixel_owner_category_id = own_id)";
                }
                //VEN / NietVEN
                if ((regioStatuut == ResultsData_RegioStatuut_enum.Per_VEN_Niet_VEN) || use_for_export)
                {
                    // The VEN flag is grouped on directly from the derived table, so no join is
                    // set; any join left by an earlier block stays in place.
                    group_by = "odd_pixel_flemish_ecological_network";
                }

            }

            #region Diameterklasse

            {
                // Diameter class grouping comes after the region blocks, so it replaces any region
                // column chosen above.
                if (groepering == ResultsData_Groepering_enum.PerDiameterklasse || use_for_export)
                {
                    group_by = "dmc_description_" + Config.Instance.Application_Language;
                    join = " INNER JOIN diameter_class ON (odd_diameter_class_id = dmc_id)";
                }
            }

            #region leeftijdsklasse
            // The age class block runs last. With use_for_export every earlier block also matches,
            // so the final group_by and join always come from this block.
            if (groepering == ResultsData_Groepering_enum.PerLeeftijdsklasse || use_for_export)
            {
                // The level comes from Parameters rather than from the beslissingsniveau argument,
                // and it also decides which of the two joins below is built.
                int beslissingsniveau1 = Parameters.Beslissingsniveau;
                
                // The age is taken from the pixel table, which the derived table does not carry;
                // the join below supplies it.
                group_by = "pxl_age_in_reference_year";

                if (Parameters.IsBeslissingsNiveau1())
                {
                    // Each derived row is matched to one pixel (limit 1) that has the same level 1
                    // attribute combination. That pixel's age in the reference year then stands
                    // for the whole group.
                    join = " inner join pixel on pxl_id = (select pxl_id from pixel where odd_pixel_management_region_id = pxl_management_region_id";
                    join += " and odd_pixel_forest_grouping_id = pxl_forest_grouping_id";
                    join += " and odd_pixel_ecoregion_id = pxl_ecoregion_id";
                    join += " and odd_pixel_province_id = pxl_province_id";
                    join += " and odd_pixel_ihd_area_id = pxl_ihd_area_id";
                    join += " and odd_pixel_owner_category_id = pxl_owner_category_id";
                    join += " and odd_pixel_flemish_ecological_network = pxl_flemish_ecological_network limit 1) ";
                }
                else
                {
                    // For level 2 the match uses zone, stand, the ihd_n column for the current
                    // level, owner category and VEN flag. With level 2 the ihd column pair becomes
                    // odd_pixel_ihd_n2 = pxl_ihd_n2.
                    join = " inner join pixel on pxl_id = (select pxl_id from pixel where odd_pixel_zone_id = pxl_zone_id";
                    join += " and odd_pixel_stand_id = pxl_stand_id";
                    join += " and odd_pixel_ihd_n" + beslissingsniveau1.ToString() + " = pxl_ihd_n" + beslissingsniveau1.ToString();
                    join += " and odd_pixel_owner_category_id = pxl_owner_category_id";
                    join += " and odd_pixel_flemish_ecological_network = pxl_flemish_ecological_network limit 1) ";

                }
            }
            #endregion
            #endregion

            // The extra column is appended after the species name. For example, species with
            // province gives "spc_name_nl, prv_name_nl".
            if (group_by != "")
            {
                if (psm_selection_column_list != "")
                {
                    psm_selection_column_list += ", ";
                }
                psm_selection_column_list += group_by;
                if (order_by != "")
                {
                    // A caller's order_by may contain the placeholder %regio%, which is replaced
                    // by the chosen column. For example, "%regio%, jaar" becomes "prv_name_nl,
                    // jaar".
                    order_by = order_by.Replace("%regio%", group_by);
                }
            }

            if (join != "")
            {
                // The species join and the extra join are placed on separate lines.
                if (join_query != "")
                {
                    join_query += Util.NL(1);
                }
                join_query += join;
            }

            string query = "SELECT ";
            // NotSelected without export adds no leading comma, so the selection list is appended
            // directly after the alias "jaar".
            if ((groepering != ResultsData_Groepering_enum.NotSelected) || use_for_export)
            {
                // Any other grouping gets a leading comma, even if the list is still empty. In
                // that case ", , " appears in the SQL and is collapsed by the Replace below.
                psm_selection_column_list = ", " + psm_selection_column_list;
            }
            query += "odd_time_step_description AS jaar" + psm_selection_column_list + ", ";

            // The ecosystem-service columns come from a field set elsewhere in this class, so that
            // field must be filled before this query is built.
            if (soort_data == ResultsData_Soort_enum.Ecosysteemdiensten) //Ecosysteemdiensten
            {
                query += mDerived_variable_Group_by_Columns + Util.NL(1);
            }
            else //Kosten / baten
            {
                // The cost/benefit SUM list is rebuilt on every call and stored in the shared
                // field; the other data kind leaves that field as it was.
                mKostenBaten_variable_Group_by_Columns = "SUM(odd_derived_1) AS oppervlakte, ";
                mKostenBaten_variable_Group_by_Columns += "SUM(odd_cost_annual_total) AS totaal_jaarlijkse_kosten, ";
                mKostenBaten_variable_Group_by_Columns += "SUM(odd_cost_technical_total) AS totaal_technische_kosten, ";
                mKostenBaten_variable_Group_by_Columns += "SUM(odd_benefit_trunk_woud) AS totaal_opbrengsten_stamhout, ";
                mKostenBaten_variable_Group_by_Columns += "SUM(odd_benefit_subsidies_total) AS totaal_opbrengsten_subsidies, ";
                mKostenBaten_variable_Group_by_Columns += "SUM(odd_benefit_other_total) AS totaal_andere_opbrengsten, ";
                mKostenBaten_variable_Group_by_Columns += "SUM(odd_cost_total) AS globaal_totaal_kosten, ";
                mKostenBaten_variable_Group_by_Columns += "SUM(odd_benefit_total) AS globaal_totaal_opbrengsten, ";
                mKostenBaten_variable_Group_by_Columns += "SUM(odd_net_value) AS netto_waarde, ";
                mKostenBaten_variable_Group_by_Columns += "SUM(odd_net_present_value) AS netto_tegenwoordige_waarde, ";
                mKostenBaten_variable_Group_by_Columns += "SUM(odd_net_value_cumul) AS netto_waarde_cumul, ";
                // The last aggregate has no trailing comma because FROM follows directly after it.
                mKostenBaten_variable_Group_by_Columns += "SUM(odd_net_present_value_cumul) AS netto_tegenwoordige_waarde_cumul ";

                query += mKostenBaten_variable_Group_by_Columns + Util.NL(1);

            }

            // The level picks which derived table is read, and it must match the odd_pixel_
            // columns used in the joins and filters.
            query += " FROM output_derived_data_n" + beslissingsniveau.ToString() + Util.NL(1);

            if (join_query != "")
            {
                query += join_query + Util.NL(1);
            }

           

            //  WHERE
            string where = "";
            //Filter: timeStep
            if ((time_step != int.MinValue) && (time_step != -99))
            {
                where = DataUtil.Instance.AddToQueryCondition(where, "(odd_time_step = " + time_step.ToString() + ")");
            }

            //Filter: speciesId
            if ((speciesId != int.MinValue) && (speciesId != -99))
            {
                where = DataUtil.Instance.AddToQueryCondition(where, "(odd_species_id  = " + speciesId.ToString() + ")");
            }

            //Filter: regionstatuutfocus
            if (regioStatuutFocus != ResultsData_RegioStatuut_Focus_enum.NotSelected)
            {
                //- IHDgebied
                if (regioStatuutFocus == ResultsData_RegioStatuut_Focus_enum.Eén_IHD_gebied)
                {
                    where = DataUtil.Instance.AddToQueryCondition(where, "(odd_pixel_ihd_area_id = " + regioStatuutFocusValue.ToString() + ")");
                }
                //- Provincie
                if (regioStatuutFocus == ResultsData_RegioStatuut_Focus_enum.Eén_provincie)
                {

                    where = DataUtil.Instance.AddToQueryCondition(where, "(odd_pixel_province_id = " + regioStatuutFocusValue.ToString() + ")");
                }
                //- Ecoregio
                if (regioStatuutFocus == ResultsData_RegioStatuut_Focus_enum.Eén_ecoregio)
                {
                    where = DataUtil.Instance.AddToQueryCondition(where, "(odd_pixel_ecoregion_id = " + regioStatuutFocusValue.ToString() + ")");
                }
                //- Beheerregio
                if (regioStatuutFocus == ResultsData_RegioStatuut_Focus_enum.Eén_beheerregio)
                {
                    where = DataUtil.Instance.AddToQueryCondition(where, "(odd_pixel_management_region_id = " + regioStatuutFocusValue.ToString() + ")");
                }
                //- Bosgroep
                if (regioStatuutFocus == ResultsData_RegioStatuut_Focus_enum.Eén_bosgroep)
                {
                    where = DataUtil.Instance.AddToQueryCondition(where, "(odd_pixel_forest_grouping_id = " + regioStatuutFocusValue.ToString() + ")");
                }
                //- Eigenaarscategorie
                if (regioStatuutFocus == ResultsData_RegioStatuut_Focus_enum.Eén_eigenaarscategorie)
                {
                    where = DataUtil.Instance.AddToQueryCondition(where, "(odd_pixel_owner_category_id = " + regioStatuutFocusValue.ToString() + ")");
                }
                //- IHD
                if (regioStatuutFocus == ResultsData_RegioStatuut_Focus_enum.Statuut_IHD)
                {
                    where = DataUtil.Instance.AddToQueryCondition(where, "(odd_pixel_ihd_area_id != 1)");
                }
                //- Niet IHD
                if (regioStatuutFocus == ResultsData_RegioStatuut_Focus_enum.Statuut_niet_IHD)
                {
                    where = DataUtil.Instance.AddToQueryCondition(where, "(odd_pixel_ihd_area_id = 1)");
                }
                //- VEN
                if (regioStatuutFocus == ResultsData_RegioStatuut_Focus_enum.Statuut_VEN)
                {
                    where = DataUtil.Instance.AddToQueryCondition(where, "(odd_pixel_flemish_ecological_network = TRUE)");
                }
                //- Niet VEN
                if (regioStatuutFocus == ResultsData_RegioStatuut_Focus_enum.Statuut_niet_VEN)
                {
                    where = DataUtil.Instance.AddToQueryCondition(where, "(odd_pixel_flemish_ecological_network = FALSE)");
                }

                //Diameterklasse
                if (regioStatuutFocus == ResultsData_RegioStatuut_Focus_enum.Eén_diameterklasse)
                {
                    where = DataUtil.Instance.AddToQueryCondition(where, "(odd_diameter_class_id = " + regioStatuutFocusValue.ToString() + ")");
                }

                //Zone
                if (regioStatuutFocus == ResultsData_RegioStatuut_Focus_enum.Eén_zone)
                {
                    where = DataUtil.Instance.AddToQueryCondition(where, "(odd_pixel_zone_id = " + regioStatuutFocusValue.ToString() + ")");
                }
                //Bestand
                if (regioStatuutFocus == ResultsData_RegioStatuut_Focus_enum.Eén_bestand)
                {
                    where = DataUtil.Instance.AddToQueryCondition(where, "(odd_pixel_stand_id = " + regioStatuutFocusValue.ToString() + ")");
                }
            }

            // The filters above are joined through AddToQueryCondition. A time step or species of
            // int.MinValue or -99 adds no condition. The Statuut_IHD focus keeps ihd area ids
            // other than 1, and Statuut_niet_IHD keeps only id 1. The non-productive species
            // exclusion is always added, after any other conditions.
            if (where != "")
            {
                query += " WHERE " + where + Util.NL(1) + " AND odd_species_id not in (" + new NietProductiefHout().HaalDeIdsAlsStringNietProductiefHout() + ")";
            }
            else
            {
                // With no other filters the exclusion becomes the whole WHERE clause, so
                // non-productive species never appear in these results.
                query += " where odd_species_id not in (" + new NietProductiefHout().HaalDeIdsAlsStringNietProductiefHout() + ")";
            }
            //GROUP BY
            query = query.Replace(", ,", ",");
            // The GROUP BY list repeats the year label and the descriptive columns. For example,
            // "odd_time_step_description , spc_name_nl" is the list when grouping per species.
            string group_by_variables = "odd_time_step_description " + psm_selection_column_list;
            // When the list holds only the leading ", ", the text is "odd_time_step_description ,
            // ", and the trailing ", " is cut off here.
            if (group_by_variables.EndsWith(", "))
            {
                group_by_variables = group_by_variables.Substring(0, group_by_variables.Length - 2);
            }

            // Without a caller ordering, results sort by the same columns they are grouped by.
            if (order_by == "")
            {
                order_by = group_by_variables;
            }
            query += " GROUP BY " + group_by_variables + Util.NL(1);
            //ORDER BY
            query += " ORDER BY " + order_by;

            // The result DataTable is named "results".
            return DataUtil.Instance.ExecuteSimpleQuery("results", query);
        }

        /// <summary>
        /// Same as ResultsData, but only for non-productive wood species and always for the given
        /// time_step. The species name is always selected, and the result is always sorted by the
        /// species name in the application language.
        /// </summary>
        public DataTable ResultsDataNietProductief(int beslissingsniveau, Model model, ResultsData_Soort_enum soort_data, ResultsData_Groepering_enum groepering, ResultsData_RegioStatuut_enum regioStatuut = ResultsData_RegioStatuut_enum.NotSelected, string order_by = "", int time_step = int.MinValue, int speciesId = int.MinValue, ResultsData_RegioStatuut_Focus_enum regioStatuutFocus = ResultsData_RegioStatuut_Focus_enum.NotSelected, int regioStatuutFocusValue = int.MinValue, bool use_for_export = false)
        {

            // The species name is always selected and joined here. Because of that, the selection
            // list is never empty and always gets its leading comma below.
            string psm_selection_column_list = "";
            string join_query = "";

            string group_by = "";
            string join = "";

            // Species

            psm_selection_column_list = "spc_name_" + Config.Instance.Application_Language;
            join_query = " INNER JOIN species ON (odd_species_id = spc_id)";


            // Region Statuut      
            if ((groepering == ResultsData_Groepering_enum.PerRegioStatuut)
                || (groepering == ResultsData_Groepering_enum.PerSoortPerRegioStatuut)
                || use_for_export)
            {
                //IHD Gebied:
                if ((beslissingsniveau == 1 && regioStatuut == ResultsData_RegioStatuut_enum.Per_IHDgebied) || use_for_export)
                {
                    // The region and diameter blocks work as in ResultsData: the last matching
                    // block wins. This method has no age class block, so with use_for_export the
                    // diameter class block decides.
                    group_by = "ihd_name_" + Config.Instance.Application_Language;
                    join = " INNER JOIN ihd_area ON (odd_pixel_ihd_area_id = ihd_id)";
                }
                //Provincie:
                if ((beslissingsniveau == 1 && regioStatuut == ResultsData_RegioStatuut_enum.Per_provincie) || use_for_export)
                {
                    group_by = "prv_name_" + Config.Instance.Application_Language;
                    join = " INNER JOIN province ON (odd_pixel_province_id = prv_id)";
                }
                //Ecoregio
                if ((beslissingsniveau == 1 && regioStatuut == ResultsData_RegioStatuut_enum.Per_ecoregio) || use_for_export)
                {
                    group_by = "ecr_name_" + Config.Instance.Application_Language;
                    join = " INNER JOIN ecoregion ON (odd_pixel_ecoregion_id = ecr_id)";
                }
                //Beheerregio
                if ((beslissingsniveau == 1 && regioStatuut == ResultsData_RegioStatuut_enum.Per_beheerregio) || use_for_export)
                {
                    group_by = "mnr_name_" + Config.Instance.Application_Language;
                    join = " INNER JOIN management_region ON (odd_pixel_management_region_id = mnr_id)";
                }
                //Bosgroep
                if ((beslissingsniveau == 1 && regioStatuut == ResultsData_RegioStatuut_enum.Per_bosgroep) || use_for_export)
                {
                    group_by = "frg_name_" + Config.Instance.Application_Language;
                    join = " INNER JOIN forest_grouping ON (odd_pixel_forest_grouping_id = frg_id)";
                }
                //Zone
                if ((beslissingsniveau == 2 && regioStatuut == ResultsData_RegioStatuut_enum.Per_zone) || use_for_export)
                {
                    group_by = "zon_name";
                    join = " INNER JOIN zone ON (odd_pixel_zone_id = zon_id)";
                }
                // Bestand
                if ((beslissingsniveau == 2 && regioStatuut == ResultsData_RegioStatuut_enum.Per_bestand) || use_for_export)
                {
                    group_by = "sta_name";
                    join = " INNER JOIN stand ON (odd_pixel_stand_id = sta_id)";
                }
                //Owner
                if ((regioStatuut == ResultsData_RegioStatuut_enum.Per_eigenaarscategorie) || use_for_export)
                {
                    group_by = "own_name_" + Config.Instance.Application_Language;
                    join = " INNER JOIN owner_category ON (odd_pixel_owner_category_id = own_id)";
                }
                //VEN / NietVEN
                if ((regioStatuut == ResultsData_RegioStatuut_enum.Per_VEN_Niet_VEN) || use_for_export)
                {
                    group_by = "odd_pixel_flemish_ecological_network";
                }

            }

            #region Diameterklasse

            {
                if (groepering == ResultsData_Groepering_enum.PerDiameterklasse || use_for_export)
                {
                    group_by = "dmc_description_" + Config.Instance.Application_Language;
                    join = " INNER JOIN diameter_class ON (odd_diameter_class_id = dmc_id)";
                }
            }


            #endregion

            // The chosen column is appended after the species name, and %regio% in order_by is
            // replaced by it.
            if (group_by != "")
            {
                if (psm_selection_column_list != "")
                {
                    psm_selection_column_list += ", ";
                }
                psm_selection_column_list += group_by;
                if (order_by != "")
                {
                    order_by = order_by.Replace("%regio%", group_by);
                }
            }

            if (join != "")
            {
                if (join_query != "")
                {
                    join_query += Util.NL(1);
                }
                join_query += join;
            }

            string query = "SELECT ";
            {
                // The comma is added every time, because the species column is always present.
                psm_selection_column_list = ", " + psm_selection_column_list;
            }
            query += "odd_time_step_description AS jaar" + psm_selection_column_list + ", ";

            // The ecosystem-service columns come from the shared field; the cost/benefit branch
            // rebuilds and overwrites mKostenBaten_variable_Group_by_Columns as ResultsData does.
            if (soort_data == ResultsData_Soort_enum.Ecosysteemdiensten) //Ecosysteemdiensten
            {
                query += mDerived_variable_Group_by_Columns + Util.NL(1);
            }
            else //Kosten / baten
            {
                mKostenBaten_variable_Group_by_Columns = "SUM(odd_derived_1) AS oppervlakte, ";
                mKostenBaten_variable_Group_by_Columns += "SUM(odd_cost_annual_total) AS totaal_jaarlijkse_kosten, ";
                mKostenBaten_variable_Group_by_Columns += "SUM(odd_cost_technical_total) AS totaal_technische_kosten, ";
                mKostenBaten_variable_Group_by_Columns += "SUM(odd_benefit_trunk_woud) AS totaal_opbrengsten_stamhout, ";
                mKostenBaten_variable_Group_by_Columns += "SUM(odd_benefit_subsidies_total) AS totaal_opbrengsten_subsidies, ";
                mKostenBaten_variable_Group_by_Columns += "SUM(odd_benefit_other_total) AS totaal_andere_opbrengsten, ";
                mKostenBaten_variable_Group_by_Columns += "SUM(odd_cost_total) AS globaal_totaal_kosten, ";
                mKostenBaten_variable_Group_by_Columns += "SUM(odd_benefit_total) AS globaal_totaal_opbrengsten, ";
                mKostenBaten_variable_Group_by_Columns += "SUM(odd_net_value) AS netto_waarde, ";
                mKostenBaten_variable_Group_by_Columns += "SUM(odd_net_present_value) AS netto_tegenwoordige_waarde, ";
                mKostenBaten_variable_Group_by_Columns += "SUM(odd_net_value_cumul) AS netto_waarde_cumul, ";
                mKostenBaten_variable_Group_by_Columns += "SUM(odd_net_present_value_cumul) AS netto_tegenwoordige_waarde_cumul";
                query += mKostenBaten_variable_Group_by_Columns + Util.NL(1);

            }

            // The same derived table for the level is read; the WHERE clause after it selects only
            // the given time step and only species in the non-productive id list.
            query += " FROM output_derived_data_n" + beslissingsniveau.ToString() + Util.NL(1);

            if (join_query != "")
            {
                query += join_query + Util.NL(1);
            }

            //Filter: nietForest

            query += " where odd_time_step = " + time_step.ToString() + " and odd_species_id in (" +  new NietProductiefHout().HaalDeIdsAlsStringNietProductiefHout() + ")";


            //GROUP BY
            string group_by_variables = "odd_time_step_description" + psm_selection_column_list;
            if (order_by == "")
            {
                order_by = group_by_variables;
            }
            // Grouping is by year label, species name and any chosen region or diameter column.
            query += " GROUP BY " + group_by_variables + Util.NL(1);
            //ORDER BY
            query += " ORDER BY spc_name_" + Config.Instance.Application_Language;
            

            // The result DataTable is named "results".
            return DataUtil.Instance.ExecuteSimpleQuery("results", query);
        }

        /// <summary>
        /// Returns every row of a per-model view whose name is the model's view name plus
        /// "_output_hard_data_toon_n" and the level. For a view name "m1" and level 2, that gives
        /// "m1_output_hard_data_toon_n2".
        /// </summary>
        public DataTable OutputHardData_TestPixels(int beslissingsniveau, Model model)
        {
            string query = "SELECT *" + Util.NL(1);
            query += " FROM " + model.ModelOutputViewName + "_output_hard_data_toon_n" + beslissingsniveau.ToString() + Util.NL(1);
            return DataUtil.Instance.ExecuteSimpleQuery("results", query);
        }

        /// <summary>
        /// Reads per-pixel output rows for map display from vi_map_output_hard_data, optionally
        /// filtered by time step, species and one focus. The focus filters here use the pixel
        /// columns (pxl_) of the view instead of the odd_ columns of the derived tables. The
        /// Eén_zone and Eén_bestand focus values add no condition in this method. Unlike
        /// ResultsData, no species exclusion is added.
        /// </summary>
        public DataTable OutputHardData_Map_DataTable(int time_step, int speciesId = int.MinValue, ResultsData_RegioStatuut_Focus_enum regioStatuutFocus = ResultsData_RegioStatuut_Focus_enum.NotSelected, int regioStatuutFocusValue = int.MinValue)
        {
            string query = "SELECT *" + Util.NL(1);
            query += " FROM vi_map_output_hard_data" + Util.NL(1);

            //Filter
            string where = "";
            //Filter: timeStep
            if ((time_step != int.MinValue) && (time_step != -99))
            {
                where = DataUtil.Instance.AddToQueryCondition(where, "(ohd_time_step = " + time_step.ToString() + ")");
            }

            //Filter: speciesId
            if ((speciesId != int.MinValue) && (speciesId != -99))
            {
                where = DataUtil.Instance.AddToQueryCondition(where, "(ohd_species_id  = " + speciesId.ToString() + ")");
            }

            //Filter: regionstatuutfocus
            if (regioStatuutFocus != ResultsData_RegioStatuut_Focus_enum.NotSelected)
            {
                //- IHDgebied
                if (regioStatuutFocus == ResultsData_RegioStatuut_Focus_enum.Eén_IHD_gebied)
                {
                    where = DataUtil.Instance.AddToQueryCondition(where, "(pxl_ihd_area_id = " + regioStatuutFocusValue.ToString() + ")");
                }
                //- Provincie
                if (regioStatuutFocus == ResultsData_RegioStatuut_Focus_enum.Eén_provincie)
                {

                    where = DataUtil.Instance.AddToQueryCondition(where, "(pxl_province_id = " + regioStatuutFocusValue.ToString() + ")");
                }
                //- Ecoregio
                if (regioStatuutFocus == ResultsData_RegioStatuut_Focus_enum.Eén_ecoregio)
                {
                    where = DataUtil.Instance.AddToQueryCondition(where, "(pxl_ecoregion_id = " + regioStatuutFocusValue.ToString() + ")");
                }
                //- Beheerregio
                if (regioStatuutFocus == ResultsData_RegioStatuut_Focus_enum.Eén_beheerregio)
                {
                    where = DataUtil.Instance.AddToQueryCondition(where, "(pxl_management_region_id = " + regioStatuutFocusValue.ToString() + ")");
                }
                //- Bosgroep
                if (regioStatuutFocus == ResultsData_RegioStatuut_Focus_enum.Eén_bosgroep)
                {
                    where = DataUtil.Instance.AddToQueryCondition(where, "(pxl_forest_grouping_id = " + regioStatuutFocusValue.ToString() + ")");
                }
                //- Eigenaarscategorie
                if (regioStatuutFocus == ResultsData_RegioStatuut_Focus_enum.Eén_eigenaarscategorie)
                {
                    where = DataUtil.Instance.AddToQueryCondition(where, "(pxl_owner_category_id = " + regioStatuutFocusValue.ToString() + ")");
                }
                //- IHD
                if (regioStatuutFocus == ResultsData_RegioStatuut_Focus_enum.Statuut_IHD)
                {
                    where = DataUtil.Instance.AddToQueryCondition(where, "(pxl_ihd_area_id != 1)");
                }
                //- Niet IHD
                if (regioStatuutFocus == ResultsData_RegioStatuut_Focus_enum.Statuut_niet_IHD)
                {
                    where = DataUtil.Instance.AddToQueryCondition(where, "(pxl_ihd_area_id = 1)");
                }
                //- VEN
                if (regioStatuutFocus == ResultsData_RegioStatuut_Focus_enum.Statuut_VEN)
                {
                    where = DataUtil.Instance.AddToQueryCondition(where, "(pxl_flemish_ecological_network = TRUE)");
                }
                //- Niet VEN
                if (regioStatuutFocus == ResultsData_RegioStatuut_Focus_enum.Statuut_niet_VEN)
                {
                    where = DataUtil.Instance.AddToQueryCondition(where, "(pxl_flemish_ecological_network = FALSE)");
                }

                //Diameterklasse
                if (regioStatuutFocus == ResultsData_RegioStatuut_Focus_enum.Eén_diameterklasse)
                {
                    where = DataUtil.Instance.AddToQueryCondition(where, "(ohd_diameter_class_id = " + regioStatuutFocusValue.ToString() + ")");
                }
            }

            // When no filter applies, the whole view is returned.
            if (where != "")
            {
                query += " WHERE " + where + Util.NL(1);
            }
            // Sorting by raster id gives the rows in a fixed order for the map.
            query += " ORDER BY pxl_raster_id";

            // The returned DataTable is named after the view.
            return DataUtil.Instance.ExecuteSimpleQuery("vi_map_output_hard_data", query);
        }
        #endregion


        public System.Data.DataTable ForestPixelsFull()
        {
            // The species name column depends on the application language; the other columns are
            // fixed.
            return DataUtil.Instance.GetAllData("vi_forest_full", "for_id, zon_name, sta_name, spc_name_" + Config.Instance.Application_Language + ", pxl_id");
        }
        /// <summary>
        /// Deletes a forest from the database: its pixels in both pixel tables, its scenarios and
        /// the forest row. Any exception stops the remaining deletes and is shown to the user in a
        /// message box rather than passed to the caller.
        /// </summary>
        public void ForestDelete(int forestId)
        {
            try
            {
                // All output tables are cleared first, before any rows are removed.
                Output_Tables_Clear_All();
                // DoEvents lets the window process pending messages between the long-running
                // deletes.
                System.Windows.Forms.Application.DoEvents();

                string[] pixel_table_name = { "pixel", "pixel_2010" };
                // The count 2 matches the length of pixel_table_name. Pixel rows are deleted
                // before the scenario and forest rows of the same forest id.
                for (int i = 0; i < 2; i++)
                {
                    string query = "DELETE FROM " + pixel_table_name[i] + Util.NL(1);
                    query += " WHERE pxl_forest_id = " + forestId.ToString();
                    DataUtil.Instance.ExecuteSimpleDelete(query);

                    query = "DELETE FROM scenario" + Util.NL(1);
                    query += " WHERE sce_n2_forest_id = " + forestId.ToString();
                    DataUtil.Instance.ExecuteSimpleDelete(query);

                    query = "DELETE FROM forest" + Util.NL(1);
                    query += " WHERE for_id = " + forestId.ToString();
                    DataUtil.Instance.ExecuteSimpleDelete(query);

                    System.Windows.Forms.Application.DoEvents();
                } 
            }
            catch(Exception ex)
            {
                // Only the exception message is shown; the method then returns normally.
                new B2BMessageBox("Error: probleem bij het verwijderen van het bos uit de database." + Util.NL(2) +
                                        "Boodschap: " + ex.Message).ToonError();
            }
        }
    }
}
