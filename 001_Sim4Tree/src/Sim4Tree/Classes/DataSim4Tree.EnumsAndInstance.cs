/*
 * Holds the enum vocabularies that select result kinds, region splits, groupings and map
 * variables, plus reusable SQL fragments and the cost-benefit post-processing of the simulation
 * output. Once the per-pixel cost and benefit columns of output_hard_data are filled,
 * Output_hard_data_Update_KostenBaten_Totalen derives totals, net values and discounted values.
 * Output_hard_data_Update_KostenBaten_Cumul then sums those per pixel over time.
 * Output_hard_data_Transfer_KostenBaten_to_Output_derived_data aggregates everything into the
 * output_derived_data_n table of the active decision level. Each step reads columns written by the
 * one before, so they need to run in that order, and all SQL goes through the shared DataUtil
 * instance.
 */
using System;
using System.Data;
using System.Globalization;
using System.Windows.Forms;
using DotSpatial.Controls;
using DotSpatial.Data;
using Util_Library;

namespace Sim4Tree.Classes
{
    public partial class DataSim4Tree
    {

        #region "Enums"

        /// <summary>
        /// Decision level; its values 1 and 2 are the same numbers that
        /// Parameters.Beslissingsniveau is compared against in the transfer below.
        /// </summary>
        public enum BeslissingsniveauType_enum
        {
            Vlaanderen = 1,
            Bos = 2
        }

        /// <summary>
        /// As in the other result enums, NotSelected is 0, which is also the default value of a
        /// field of this type that was never assigned.
        /// </summary>
        public enum ResultsData_Soort_enum
        {
            NotSelected = 0,
            Ecosysteemdiensten = 1,
            KostenBaten = 2
        }

        public enum How_Criterium_Focus_enum
        {
            NotSelected = 0,
            Eén_soort = 1,   // id = 1 hier, reeks -> 0
            Alle_loofbomen = 2,
            Alle_naaldbomen = 3,
            Alle_inheemse_bomen = 4,
            Alle_inheemse_loofbomen = 5,
            Eén_diameterklasse = 6
        }

        /// <summary>
        /// Each member splits results by one kind of area or status, and Per_bestand and Per_zone
        /// refer to the zone and stand columns of decision level 2.
        /// </summary>
        public enum ResultsData_RegioStatuut_enum
        {
            NotSelected = 0,
            Per_IHDgebied = 1,
            Per_provincie = 2,
            Per_ecoregio = 3,
            Per_beheerregio = 4,
            Per_bosgroep = 5,
            Per_VEN_Niet_VEN = 6,
            Per_eigenaarscategorie = 7,
            Per_zone = 8,
            Per_bestand = 9
        }

        /// <summary>
        /// The numbers are not aligned with ResultsData_RegioStatuut_enum. For example, 7 is
        /// Per_eigenaarscategorie there but Statuut_IHD here, so a numeric cast between the two
        /// enums changes the meaning.
        /// </summary>
        public enum ResultsData_RegioStatuut_Focus_enum
        {
            NotSelected = 0,
            Eén_IHD_gebied = 1,
            Eén_provincie = 2,
            Eén_ecoregio = 3,
            Eén_beheerregio = 4,
            Eén_bosgroep = 5,
            Eén_eigenaarscategorie = 6,
            Statuut_IHD = 7,
            Statuut_niet_IHD = 8,
            Statuut_VEN = 9,
            Statuut_niet_VEN = 10,
            Eén_diameterklasse = 11,
            Eén_zone = 12,
            Eén_bestand = 13
        }

        public enum ResultsData_Groepering_enum
        {
            NotSelected = 0,
            Alles = 1,
            PerSoort = 2,
            PerRegioStatuut = 3,
            PerSoortPerRegioStatuut = 4,
            PerDiameterklasse = 5,
            PerLeeftijdsklasse = 6,
            PerKostenBaten = 7
        }

        public enum ResultsData_KaartVariabele_enum
        {
            NotSelected = 0,
            Soortenverdeling = 1,
            Leeftijd = 2,
            Groeiplaats = 3,
            Diameterklasse = 4,
            Loofhout = 5,
            Inheems = 6
        }

        #endregion

        #region "Queries en variabelen"

        private string mKostenBaten_variable_Group_by_Columns = "";

        /// <summary>
        /// This FROM clause starts at the suitability table. Each species and soil-series
        /// suitability row gets its suitability class, soil series and species, and is matched to
        /// every pixel whose soil series and species are both that pair. Pixels with no suitability
        /// row for their combination drop out.
        /// </summary>
        private string mFrom_pixel_to_soil_suitability = "species_soil_series_suitability" + Util.NL(1) +
                                                         "  INNER JOIN soil_suitability ON (species_soil_series_suitability.sss_soil_suitability_id = soil_suitability.sls_id)" + Util.NL(1) +
                                                         "  INNER JOIN soil_series ON (species_soil_series_suitability.sss_soil_series_id = soil_series.sse_id)" + Util.NL(1) +
                                                         "  INNER JOIN species ON (species_soil_series_suitability.sss_species_id = species.spc_id)" + Util.NL(1) +
                                                         "  INNER JOIN pixel ON (pixel.pxl_soil_series_id = soil_series.sse_id)" + Util.NL(1) +
                                                         "  AND (pixel.pxl_species_id = species.spc_id)";

        /// <summary>
        /// This FROM clause starts at the simulation output rows. Each row is tied to its species
        /// and pixel, the pixel's soil series, and the suitability row for that species and soil
        /// series. Output rows with no suitability row for that pair are dropped by the inner
        /// joins.
        /// </summary>
        private string mFrom_output_hard_data_to_soil_suitability = "output_hard_data" + Util.NL(1) +
                                                                    " INNER JOIN species ON (output_hard_data.ohd_species_id = species.spc_id)" + Util.NL(1) +
                                                                    " INNER JOIN pixel ON (output_hard_data.ohd_pixel_id = pixel.pxl_id)" + Util.NL(1) +
                                                                    " INNER JOIN soil_series ON (pixel.pxl_soil_series_id = soil_series.sse_id)" + Util.NL(1) +
                                                                    " INNER JOIN species_soil_series_suitability ON (species.spc_id = species_soil_series_suitability.sss_species_id " +
                                                                                                                     " AND soil_series.sse_id = species_soil_series_suitability.sss_soil_series_id)" + Util.NL(1) +
                                                                    " INNER JOIN soil_suitability ON (species_soil_series_suitability.sss_soil_suitability_id = soil_suitability.sls_id)";

        /// <summary>
        /// This ORDER BY list takes its language suffix from Config.Instance.Application_Language
        /// when the object is constructed. With "nl" it reads "mng_name_nl, mmv_description_nl,
        /// mms_id", and a later language change does not alter it.
        /// </summary>
        public string mModel_management_scenario_value_Sort = "mng_name_" + Config.Instance.Application_Language +
                                                              ", mmv_description_" + Config.Instance.Application_Language +
                                                              ", mms_id";

        #endregion

        /// <summary>
        /// De database versie gebruiksvriendelijk teruggeven
        /// </summary>
        public string GetDatabaseVersion()
        {
            string strSQL = "SELECT version();";
            DataTable dt = DataUtil.Instance.ExecuteSimpleQuery("test", strSQL);
            // The server's version() text comes back as a one-row, one-column table, and its first
            // cell is cast to string. If no row comes back, null is returned.
            if (dt.Rows.Count > 0)
            {
                return (string) dt.Rows[0][0];
            }
            return null;
        }

        #region Variable Instance of singleton

        /// <summary>
        /// The one shared instance, built during static initialisation; field initialisers such as
        /// the sort list above are evaluated at that moment.
        /// </summary>
        private static readonly DataSim4Tree instance = new DataSim4Tree();

        // Singleton

        /// <summary>
        /// Constructor for the Singleton
        /// </summary>
        public DataSim4Tree()
        {
        }

        #endregion

        #region Kosten en baten

        /// <summary>
        /// Update "ohd_cost_annual_total", "ohd_cost_technical_total", "ohd_benefit_subsidies_total", "ohd_benefit_other_total" in table "output_hard_data"
        /// </summary>
        public void Output_hard_data_Update_KostenBaten_Totalen()
        {
            string text = "";
            string text_technical = "";
            string where_condition;
            string strSQL;
            double perc_discontering;

            // 10 kolommen voor jaarlijkse kosten, subsidies en overige baten, 20 voor technische kosten

            for (int i = 1; i <= 10; i++)
            {
                // Builds "COALESCE(col_1, '0') + ... + COALESCE(col_10, '0')", so a NULL column
                // counts as zero instead of turning the whole sum NULL. The trailing " + " left by
                // the loop is cut off afterwards.
                text = text + "COALESCE(col_" + i.ToString() + ", '0') + ";
            }

            text = Util.StringDeleteLastPart(text, " + ");

            // Technical costs span 20 columns, so they get their own 20-term template.
            for (int i = 1; i <= 20; i++)
            {
                text_technical = text_technical + "COALESCE(col_" + i.ToString() + ", '0') + ";
            }

            text_technical = Util.StringDeleteLastPart(text_technical, " + ");

            // Alleen voor tijdstap > 0

            where_condition = "(ohd_time_step > 0)";

            // Ga nu de totaal velden invullen

            strSQL = "UPDATE output_hard_data" + Util.NL(1);
            // Replace is case-sensitive, so only the lowercase "col" placeholder is swapped and
            // COALESCE stays intact. For example, "COALESCE(col_3, '0')" becomes
            // "COALESCE(ohd_cost_annual_3, '0')".
            strSQL = strSQL + "SET ohd_cost_annual_total = " + text.Replace("col", "ohd_cost_annual") + ", " + Util.NL(1);
            strSQL = strSQL + "    ohd_cost_technical_total = " + text_technical.Replace("col", "ohd_cost_technical") + ", " + Util.NL(1);
            strSQL = strSQL + "    ohd_benefit_subsidies_total = " + text.Replace("col", "ohd_benefit_subsidies") + ", " + Util.NL(1);
            strSQL = strSQL + "    ohd_benefit_other_total = " + text.Replace("col", "ohd_benefit_other") + Util.NL(1);
            // Rows of time step 0 are left untouched by all four updates in this method.
            strSQL = strSQL + "WHERE " + where_condition;

            DataUtil.Instance.ExecuteSimpleUpdate(strSQL);

            // Ga nu de kosten en baten totalen invullen

            strSQL = "UPDATE output_hard_data" + Util.NL(1);
            // This must run after the first UPDATE because it reads the four totals just written.
            // The trunk-wood benefit is not one of those totals, so it is added here with NULL
            // treated as 0.
            strSQL = strSQL + "SET ohd_cost_total = ohd_cost_annual_total + ohd_cost_technical_total, " + Util.NL(1);
            strSQL = strSQL + "    ohd_benefit_total = COALESCE(ohd_benefit_trunk_woud, '0') + ohd_benefit_subsidies_total + ohd_benefit_other_total" + Util.NL(1);
            strSQL = strSQL + "WHERE " + where_condition;
            DataUtil.Instance.ExecuteSimpleUpdate(strSQL);

            // Ga nu het netto geheel invullen

            strSQL = "UPDATE output_hard_data" + Util.NL(1);
            // Net value per row and time step is benefits minus costs; for example, 500 benefit
            // and 320 cost give 180.
            strSQL = strSQL + "SET ohd_net_value = ohd_benefit_total - ohd_cost_total" + Util.NL(1);
            strSQL = strSQL + "WHERE " + where_condition;
            DataUtil.Instance.ExecuteSimpleUpdate(strSQL);

            // Vul nu de net present values in

            perc_discontering = Convert.ToDouble(1) + Parameters.Disconteringsvoet / Convert.ToDouble(100);

            strSQL = "UPDATE output_hard_data" + Util.NL(1);
            // Divides the net value by (1 + rate/100) raised to the elapsed years, which is
            // ohd_time_step times the step length. With a 4 % rate, 5-year steps and time step 2,
            // the divisor is 1.04 ^ 10 ≈ 1.48. InvariantCulture keeps a '.' decimal point in the
            // SQL whatever the machine locale, and ^ is the power operator in PostgreSQL.
            strSQL = strSQL + "SET ohd_net_present_value = ohd_net_value / (" + perc_discontering.ToString(CultureInfo.InvariantCulture) +
                              " ^ (ohd_time_step * " + Parameters.Model.Simulation_time_step.ToString() + "))" + Util.NL(1);
            strSQL = strSQL + "WHERE " + where_condition;
            DataUtil.Instance.ExecuteSimpleUpdate(strSQL);
        }

        /// <summary>
        /// Update "cumuls" in table "output_hard_data" 
        /// </summary>
        public void Output_hard_data_Update_KostenBaten_Cumul()
        {
            // Query 1 voor kosten en baten

            string query_1 = " SELECT ohd_pixel_id, SUM(ohd_net_value) AS net_value_cumul, SUM(ohd_net_present_value) AS net_present_value_cumul" + Util.NL(1) +
                             " FROM output_hard_data" + Util.NL(1) +
                             " WHERE (ohd_time_step > 0) AND (ohd_time_step <= %ts)" + Util.NL(1) +
                             " GROUP BY ohd_pixel_id";

            // The same step fills %ts in both the inner filter and the outer WHERE, so the row of
            // a pixel at step i receives the sums of its values over steps 1 to i. Per-step net
            // values 100, -40 and 60 give cumulative values 100, 60 and 120. The inputs are the
            // columns that Output_hard_data_Update_KostenBaten_Totalen fills.
            string query_pgSQL = "UPDATE output_hard_data" + Util.NL(1) +
                                 "SET ohd_net_value_cumul = sq.net_value_cumul," + Util.NL(1) +
                                 "    ohd_net_present_value_cumul = sq.net_present_value_cumul" + Util.NL(1) +
                                 "FROM (" + Util.NL(1) +
                                 query_1 + Util.NL(1) +
                                 ") AS sq " + Util.NL(1) +
                                 "WHERE (output_hard_data.ohd_time_step = %ts) AND (output_hard_data.ohd_pixel_id = sq.ohd_pixel_id)";

            // The loop stops before SimulatieAantalTijdstappen, so a value of 4 runs steps 1, 2
            // and 3, each as a separate statement.
            for (int i = 1; i < Parameters.SimulatieAantalTijdstappen; i++)
            {
                DataUtil.Instance.ExecuteSimpleInsertUpdateOrDelete(query_pgSQL.Replace("%ts", i.ToString()));
            }
        }

        /// <summary>
        /// Transfer "cost" and "benefit informatie" form table "output_hard_data" to "output_derived_data_n{1,2}" (time_step, species_id, pixel_level_regions and diameter_class)
        /// </summary>
        public void Output_hard_data_Transfer_KostenBaten_to_Output_derived_data()
        {
            // Sums every cost and benefit column of output_hard_data per combination of time step,
            // species, region columns, owner category, ecological-network flag and diameter class.
            // The %pixel_level_regions placeholder appears in both SELECT and GROUP BY and is
            // replaced below with the region columns of the active decision level.
            string query1 = " SELECT output_hard_data.ohd_time_step, output_hard_data.ohd_species_id, %pixel_level_regions, pixel.pxl_owner_category_id, pixel.pxl_flemish_ecological_network, output_hard_data.ohd_diameter_class_id," + Util.NL(1) +

                            "  SUM(ohd_cost_annual_total) AS cost_annual_total," + Util.NL(1) +
                            "  SUM(ohd_cost_technical_total) AS cost_technical_total," + Util.NL(1) +

                            "  SUM(ohd_benefit_trunk_woud) AS benefit_trunk_woud," + Util.NL(1) +
                            "  SUM(ohd_benefit_subsidies_total) AS benefit_subsidies_total," + Util.NL(1) +
                            "  SUM(ohd_benefit_other_total) AS benefit_other_total," + Util.NL(1) +

                            "  SUM(ohd_cost_total) AS cost_total," + Util.NL(1) +
                            "  SUM(ohd_benefit_total) AS benefit_total," + Util.NL(1) +
                            "  SUM(ohd_net_value) AS net_value," + Util.NL(1) +
                            "  SUM(ohd_net_present_value) AS net_present_value," + Util.NL(1) +

                            "  SUM(ohd_net_value_cumul) AS net_value_cumul," + Util.NL(1) +
                            "  SUM(ohd_net_present_value_cumul) AS net_present_value_cumul" + Util.NL(1) +

                            " FROM output_hard_data" + Util.NL(1) +
                            " INNER JOIN pixel ON (output_hard_data.ohd_pixel_id = pixel.pxl_id)" + Util.NL(1) +
                            " INNER JOIN species ON (output_hard_data.ohd_species_id = species.spc_id)" + Util.NL(1) +

                            " GROUP BY output_hard_data.ohd_time_step, output_hard_data.ohd_species_id, %pixel_level_regions, pixel.pxl_owner_category_id, pixel.pxl_flemish_ecological_network, output_hard_data.ohd_diameter_class_id";

            // Links each derived row to its aggregate on every grouping key. Derived rows with
            // odd_pixel_count of 0 or less are skipped, and because this is an UPDATE,
            // combinations without a derived row are never inserted.
            string where_condition = "odd_pixel_count > 0 AND odd_time_step = sq.ohd_time_step AND odd_species_id = sq.ohd_species_id AND" +
                                     "\t%link_pixel_level_regions AND" + Util.NL(1) +
                                     "odd_pixel_owner_category_id = sq.pxl_owner_category_id AND odd_pixel_flemish_ecological_network = sq.pxl_flemish_ecological_network AND" +
                                     " odd_diameter_class_id = sq.ohd_diameter_class_id";

            // query1 en where_condition zijn voor niveau 1 en 2 bijna hetzelfde

            if (Parameters.Beslissingsniveau == 1)
            {
                // Level 1 groups by management region, forest grouping, ecoregion, province and
                // IHD area. This column list and the matching WHERE replacement have to name the
                // same columns, or rows link to the wrong aggregate or to none.
                query1 = query1.Replace("%pixel_level_regions", "pixel.pxl_management_region_id, pixel.pxl_forest_grouping_id, pixel.pxl_ecoregion_id, pixel.pxl_province_id, pixel.pxl_ihd_area_id");

                where_condition = where_condition.Replace("%link_pixel_level_regions", "odd_pixel_management_region_id = sq.pxl_management_region_id AND" +
                                                                                       " odd_pixel_forest_grouping_id = sq.pxl_forest_grouping_id AND" +
                                                                                       " odd_pixel_ecoregion_id = sq.pxl_ecoregion_id AND" +
                                                                                       " odd_pixel_province_id = sq.pxl_province_id AND" +
                                                                                       " odd_pixel_ihd_area_id = sq.pxl_ihd_area_id");

            }
            else if (Parameters.Beslissingsniveau == 2)
            {

                // Level 2 groups by zone, stand and pxl_ihd_n2 instead.
                query1 = query1.Replace("%pixel_level_regions", "pixel.pxl_zone_id, pixel.pxl_stand_id, pixel.pxl_ihd_n2");

                where_condition = where_condition.Replace("%link_pixel_level_regions", "odd_pixel_zone_id = sq.pxl_zone_id AND" +
                                                                                       " odd_pixel_stand_id = sq.pxl_stand_id AND" +
                                                                                       " odd_pixel_ihd_n2 = sq.pxl_ihd_n2");
            }

            // The target table name is built from the level number, so level 2 writes to
            // output_derived_data_n2.
            string query_pgSQL = "UPDATE output_derived_data_n" + Parameters.Beslissingsniveau.ToString() + Util.NL(1) +
                                 "SET odd_cost_annual_total = sq.cost_annual_total, " + Util.NL(1) +
                                 "    odd_cost_technical_total = sq.cost_technical_total, " + Util.NL(1) +
                                 "    odd_benefit_trunk_woud = sq.benefit_trunk_woud," + Util.NL(1) +
                                 "    odd_benefit_subsidies_total = sq.benefit_subsidies_total, " + Util.NL(1) +
                                 "    odd_benefit_other_total = sq.benefit_other_total," + Util.NL(1) +

                                 "    odd_cost_total = sq.cost_total," + Util.NL(1) +
                                 "    odd_benefit_total = sq.benefit_total," + Util.NL(1) +
                                 "    odd_net_value = sq.net_value," + Util.NL(1) +
                                 "    odd_net_present_value = sq.net_present_value," + Util.NL(1) +

                                 "    odd_net_value_cumul = sq.net_value_cumul," + Util.NL(1) +
                                 "    odd_net_present_value_cumul = sq.net_present_value_cumul" + Util.NL(1) +

                                 "FROM (" + Util.NL(1) +
                                 query1 + Util.NL(1) +
                                 ") AS sq " + Util.NL(1) +

                                 "WHERE " + where_condition + Util.NL(1);

            DataUtil.Instance.ExecuteSimpleUpdate(query_pgSQL);
        }

        #endregion
    }
}
