/*
 * Checks whether a finished simulation meets a set of conditions on the output_hard_data table. It
 * records the verdict and a list of Dutch reasons in Parameters, once for the legal scope only and
 * once area-wide. BepaalCDB builds SQL text that is grouped per management region when
 * Beslissingsniveau is 1, or counted over the whole area otherwise. It runs five checks in turn:
 * evenness of species diversity and age structure, a standstill rule on species replacement,
 * invasive foreign species, a minimum indigenous share, and a minimum share of open place and edge
 * zone. Each failing check sets the verdict to false and adds one reason line. CDBExcludeScenarios
 * then uses per-scenario flags, chosen by Parameters.HoeCDB, to exclude scenarios from the
 * selection.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using System.Data;
using System.Windows.Forms;

using DotSpatial.Data;

using Util_Library;
using Sim4Tree.Forms;

namespace Sim4Tree.Classes
{
    /// <summary>
    /// Stateless apart from the Parameters it reads and writes; every call rebuilds its queries
    /// from the current simulation parameters.
    /// </summary>
    class CDB
    {
        /// <summary>
        /// Pixel filter for the legal scope: owner categories 0 to 3, plus category 4 only where
        /// pxl_flemish_ecological_network is true. When enkel_in_wettelijk_toepassingsbereik is
        /// set, it is ANDed into the queries of the evenness, invasive-species and percentage
        /// checks.
        /// </summary>
        private const string mCondition_wettelijk_toepassingsbereik = @"(pxl_owner_category_id IN (0, 1, 2, 3) OR (pxl_owner_category_id = 4 AND pxl_flemish_ecological_network = true))";

        /// <summary>
        /// Runs all checks and writes either CDBWettelijkToegepast and its reason, or
        /// CDBGebiedsdekkendToegepast and its reason, depending on the flag. is_cdb starts true and
        /// only ever turns false; reden collects one "°"-prefixed line per failed check.
        /// </summary>
        public void BepaalCDB(bool enkel_in_wettelijk_toepassingsbereik)
        {
            bool is_cdb = true;
            string methode_niet_cdb = "";
            string select_statement1;
            string select_statement2_old;
            string select_statement2;
            string condition_AND;
            string from = "";
            string group_by = "";

            DataTable select_statement1_DataTable;
            DataTable select_statement2_DataTable;

            string reden = "";

            // At forest level the count is split per management region, so the region id and name
            // are selected and grouped on; otherwise a single total count is returned.
            if (Parameters.Beslissingsniveau == 1)  // bos
            {
                select_statement1 = "SELECT mnr_id, mnr_name_" + Config.Instance.Application_Language + ", COUNT(*) AS \"NumberOfPixels\"";
            }
            else  // beheerregio
            {
                select_statement1 = @"SELECT COUNT(*) AS ""NumberOfPixels""";
            }
            select_statement1 += Util.NL();
            select_statement1 += "FROM output_hard_data";
            select_statement1 += Util.NL();
            select_statement1 += " INNER JOIN pixel ON (output_hard_data.ohd_pixel_id = pixel.pxl_id)";
            select_statement1 += Util.NL();
            select_statement1 += " INNER JOIN species ON (output_hard_data.ohd_species_id = species.spc_id)";
            if (Parameters.Beslissingsniveau == 1)  // bos
            {                
                select_statement1 += Util.NL();
                select_statement1 += " INNER JOIN management_region ON (pixel.pxl_management_region_id = management_region.mnr_id)";
            }
            select_statement1 += Util.NL();
            // select_statement1 ends in this WHERE clause without a line break, so later steps can
            // extend it with " AND ...".
            select_statement1 += "WHERE (spc_id < " + Bebossing.Instance.Bebossing_SpeciesId.ToString() + ")";
            // Used only to get the list of regions (or the single total row) that the evenness
            // check iterates over; it is not filtered on time step.
            select_statement2_old = select_statement1;

            if (enkel_in_wettelijk_toepassingsbereik)
            {
                select_statement2_old += " AND " + mCondition_wettelijk_toepassingsbereik + Util.NL();
            }

            if (Parameters.Beslissingsniveau == 1)  // bos
            {
                group_by = "mnr_id, mnr_name_nl";
                select_statement2_old += "GROUP BY " + group_by;
            }
            // The table name is passed alongside the full SQL text that DataUtil runs.
            select_statement1_DataTable = DataUtil.Instance.ExecuteSimpleQuery("output_hard_data", select_statement2_old);
                    
            // Returns an empty string when no region lost more than 10% on either evenness index;
            // otherwise it returns the region names with their old and new index values.
            methode_niet_cdb = GetNietGeslaagdeRegiosVoorSoortendiversiteitEnLeeftijdsopbouw(select_statement1_DataTable);

            if (methode_niet_cdb != "")
            {
                is_cdb = false;
                if (Parameters.Beslissingsniveau == 1)  // bos
                {
                    reden += "° Volgende beheerregio's verliezen meer dan 10% aan gelijkmatigheid van soortendiversiteit of leeftijdsopbouw (eindtoestand in " + Parameters.SimulatieduurTot.ToString() + "): " + methode_niet_cdb.Trim() + "." + Util.NL();
                }
                else  // beheerregio
                {
                    reden += "° Bos verliest meer dan 10% aan gelijkmatigheid van soortendiversiteit of leeftijdsopbouw (eindtoestand in " + Parameters.SimulatieduurTot.ToString() + "): " + methode_niet_cdb.Trim() + "." + Util.NL();
                }
            }

            // Compares each pixel's final species (species) with its starting species (species2,
            // joined through pxl_species_id). Only pixels whose species changed are considered,
            // and only when both species are below the afforestation species id.
            condition_AND = "(ohd_time_step = " + Parameters.SimulatieLaatsteTijdstapNr.ToString() + ") AND (ohd_species_id <> pxl_species_id) AND (ohd_species_id < " + Bebossing.Instance.Bebossing_SpeciesId.ToString() + ") AND (pxl_species_id < " + Bebossing.Instance.Bebossing_SpeciesId.ToString() + ") AND " + Util.NL();   // pixels die reeds een andere soort hebben dan bebossing
            // Fails on an indigenous broad-leaved starting species that became a non-broad-leaved
            // one, or on an indigenous starting species that became non-indigenous. This check
            // does not add the legal-scope filter, so it always covers the whole area.
            condition_AND += "  ((species2.spc_indigenous = true AND species2.spc_broad_leaved_tree = true AND species.spc_broad_leaved_tree = false) OR" + Util.NL();   // van inheems loofhout naar naaldhout
            condition_AND += "  (species2.spc_indigenous = true AND species.spc_indigenous = false))";   // van inheems naar exoot
            from = @"pixel ON (output_hard_data.ohd_pixel_id = pixel.pxl_id)" + Util.NL();
            from += "  INNER JOIN species ON (output_hard_data.ohd_species_id = species.spc_id)" + Util.NL();
            from += "  INNER JOIN species species2 ON (pixel.pxl_species_id = species2.spc_id)";
            // A single matching row is enough to fail the standstill rule.
            if (DataUtil.Instance.CountNumberOfRows("output_hard_data", condition_AND, from) > 0)
            {
                is_cdb = false;
                reden += "° Standstill-principe (steeds gebiedsdekkend toepasbaar): nergens mag inheems loofhout vervangen worden door naaldhout, nergens mogen inheemse soorten omgezet worden in exoten." + Util.NL();
            }

            // geen invasieve exoten
            DataTable NoExoticTreeSpeciesDataTable = DataSim4Tree.Instance.Species_Invasive_Foreign_Species_DataTable_Full();
            // With no invasive species defined, this check is skipped and cannot fail.
            if (NoExoticTreeSpeciesDataTable.Rows.Count > 0)
            {
                List<int> species_id_list = DataUtil.Instance.GetColumnAllIntValues(NoExoticTreeSpeciesDataTable, "spc_id");
                List<string> species_name_list = DataUtil.Instance.GetColumnAllStringValues(NoExoticTreeSpeciesDataTable, "spc_name_" + Config.Instance.Application_Language);
                // Only rows after step 0 whose age equals one simulation time step are counted.
                condition_AND = "(ohd_time_step > 0) AND (ohd_age = " + Parameters.Model.Simulation_time_step.ToString() + ")";  // enkel de resterende bomen of nieuw verjongd hout in de laatste simulatie tijdstap
                condition_AND += " AND (ohd_species_id IN (" + Util.ListIntToString(species_id_list, ",") + "))";
                // The pixel join is needed only when the legal-scope filter, which reads pixel
                // columns, is added.
                if (enkel_in_wettelijk_toepassingsbereik)
                {
                    condition_AND += Util.NL() + "  AND " + mCondition_wettelijk_toepassingsbereik;
                    from = @"pixel ON (output_hard_data.ohd_pixel_id = pixel.pxl_id)";
                }
                else
                {
                    from = "";
                }
                if (DataUtil.Instance.CountNumberOfRows("output_hard_data", condition_AND, from) > 0)
                {
                    is_cdb = false;
                    // The reason lists every species from the invasive table, not only the ones
                    // found in the output.
                    reden += "° Aanplant van volgende invasieve exoten: " + Util.ListStringToString(species_name_list, ", ").Trim().ToLower() + "." + Util.NL();
                }
            }

            // The remaining checks are ratios at the last time step; this condition restricts both
            // numerator and denominator to it.
            condition_AND = "(ohd_time_step = " + Parameters.SimulatieLaatsteTijdstapNr.ToString() + ")" + Util.NL();
            if (enkel_in_wettelijk_toepassingsbereik)
            {
                condition_AND += "  AND " + mCondition_wettelijk_toepassingsbereik + Util.NL();
            }
            // The denominator query counts all species below the afforestation id at the last
            // step.
            select_statement2_old = select_statement1 + " AND " + condition_AND;
            // The numerator query adds the indigenous test to the same filter, so both counts
            // cover the same pixels. Example: 1000 pixels with 150 indigenous gives 15%, which is
            // below 20 and is reported as "15%".
            select_statement2 = select_statement2_old + "  AND (species.spc_indigenous = true)" + Util.NL();
            if (Parameters.Beslissingsniveau == 1)  // bos
            {
                group_by = "mnr_id, mnr_name_nl";
                select_statement2_old += "GROUP BY " + group_by;
                select_statement2 += "GROUP BY " + group_by;
            }

            select_statement1_DataTable = DataUtil.Instance.ExecuteSimpleQuery("output_hard_data", select_statement2_old);
            select_statement2_DataTable = DataUtil.Instance.ExecuteSimpleQuery("output_hard_data", select_statement2);
            // Threshold 20: regions (or the whole area) whose indigenous share is below 20% are
            // returned as text.
            methode_niet_cdb = GetNietGeslaagdeRegios(select_statement1_DataTable, select_statement2_DataTable, 20);

            if (methode_niet_cdb != "")
            {
                is_cdb = false;
                if (Parameters.Beslissingsniveau == 1)  // bos
                {
                    reden += "° Volgende beheerregio's bevatten niet minstens 20% oppervlakte aan inheemse soorten (eindtoestand in " + Parameters.SimulatieduurTot.ToString() + "): " + methode_niet_cdb.Trim() + "." + Util.NL();
                }
                else  // beheerregio
                {
                    reden += "° Bos bevat niet minstens 20% (maar " + methode_niet_cdb.Trim() + ") oppervlakte aan inheemse soorten (eindtoestand in " + Parameters.SimulatieduurTot.ToString() + ")." + Util.NL();
                }
            }

            condition_AND = "(ohd_time_step = " + Parameters.SimulatieLaatsteTijdstapNr.ToString() + ")" + Util.NL();
            if (enkel_in_wettelijk_toepassingsbereik)
            {
                condition_AND += "  AND " + mCondition_wettelijk_toepassingsbereik + Util.NL();
            }
            // Replaces the species bound in the base query with 1000, widening the set of species
            // counted in both queries of this check.
            select_statement2_old = select_statement1.Replace("< " + Bebossing.Instance.Bebossing_SpeciesId.ToString(), " < 1000")  + " AND " + condition_AND;
            // The numerator counts only the open-place and edge-zone land-use ids; the threshold
            // passed below is 5%.
            select_statement2 = select_statement2_old + "  AND (ohd_species_id IN (" + AnderLandgebruik.Instance.AnderLandgebruik_SpeciesId_OpenPlek.ToString() + ", " + AnderLandgebruik.Instance.AnderLandgebruik_SpeciesId_Randzone.ToString() + "))" + Util.NL();
            if (Parameters.Beslissingsniveau == 1)  // bos
            {
                group_by = "mnr_id, mnr_name_nl";
                select_statement2_old += "GROUP BY " + group_by;
                select_statement2 += "GROUP BY " + group_by;
            }

            select_statement1_DataTable = DataUtil.Instance.ExecuteSimpleQuery("output_hard_data", select_statement2_old);
            select_statement2_DataTable = DataUtil.Instance.ExecuteSimpleQuery("output_hard_data", select_statement2);
            methode_niet_cdb = GetNietGeslaagdeRegios(select_statement1_DataTable, select_statement2_DataTable, 5);

            if (methode_niet_cdb != "")
            {
                is_cdb = false;
                if (Parameters.Beslissingsniveau == 1)  // bos
                {
                    reden += "° Volgende beheerregio's bevatten niet minstens 5% oppervlakte aan natuurontwikkeling (eindtoestand in " + Parameters.SimulatieduurTot.ToString() + "): " + methode_niet_cdb.Trim() + "." + Util.NL();
                }
                else  // beheerregio
                {
                    reden += "° Bos bevat niet minstens 5% (maar " + methode_niet_cdb.Trim() + ") oppervlakte aan natuurontwikkeling (eindtoestand in " + Parameters.SimulatieduurTot.ToString() + ")." + Util.NL();
                }
            }
             
            // The trailing line break of the last reason is stripped before the text is stored; an
            // empty reason means all checks passed.
            if (enkel_in_wettelijk_toepassingsbereik)
            {
                Parameters.CDBWettelijkToegepast = is_cdb;
                reden = Util.StringDeleteLastPart(reden, Util.NL());
                Parameters.CDBNietWettelijkToegepastReden = reden;
            }
            else
            {
                Parameters.CDBGebiedsdekkendToegepast = is_cdb;
                reden = Util.StringDeleteLastPart(reden, Util.NL());
                Parameters.CDBNietGebiedsdekkendToegepastReden = reden;
            }
        }

        /// <summary>
        /// Compares the pixel counts of two queries and returns the regions, or the single overall
        /// percentage, where count2 / count1 * 100 is below percentage_te_checken. At forest level,
        /// each region in table 1 is matched by mnr_id in table 2. Example: 1000 and 40 pixels
        /// gives 4%, so with a threshold of 5 the region is reported as "Name (4%)". The result is
        /// an empty string when every ratio reaches the threshold.
        /// </summary>
        private string GetNietGeslaagdeRegios(DataTable select_statement1_DataTable, DataTable select_statement2_DataTable, double percentage_te_checken)
        {
            string methode_niet_cdb = "";
            int management_region_id, total_pixel_count1, total_pixel_count2;
            double percentage;

            if (Parameters.Beslissingsniveau == 1)  // bos
            {
                foreach (DataRow row1 in select_statement1_DataTable.Rows)
                {
                    management_region_id = Convert.ToInt32(row1["mnr_id"]);
                    total_pixel_count1 = Convert.ToInt32(row1["NumberOfPixels"]);
                    total_pixel_count2 = DataUtil.Instance.GetColumnIntValue(select_statement2_DataTable, "(mnr_id = " + management_region_id.ToString() + ")", "NumberOfPixels");
                    // A region missing from the numerator table yields a negative lookup result,
                    // which is treated as zero pixels and so 0%.
                    if (total_pixel_count2 < 0)
                    {
                        total_pixel_count2 = 0;
                    }
                    percentage = (Convert.ToDouble(total_pixel_count2) / Convert.ToDouble(total_pixel_count1)) * 100.0;
                    if (percentage < percentage_te_checken)
                    {
                        // Region names are joined with ", "; the trailing separator is removed
                        // after the loop.
                        methode_niet_cdb += row1["mnr_name_" + Config.Instance.Application_Language].ToString() + " (" + Math.Round(percentage, 2).ToString() + "%), ";
                    }
                }
                methode_niet_cdb = Util.StringDeleteLastPart(methode_niet_cdb, ", ");
            }
            else  // beheerregio
            {
                // Without grouping, each table has a single count in its first cell. Only the
                // percentage is returned, which BepaalCDB puts into its "maar ...%" reason text.
                total_pixel_count1 = DataUtil.Instance.GetFirstIntValueOfFirstColumn(select_statement1_DataTable);
                total_pixel_count2 = DataUtil.Instance.GetFirstIntValueOfFirstColumn(select_statement2_DataTable);
                if (total_pixel_count2 < 0)
                {
                    total_pixel_count2 = 0;
                }
                percentage = (Convert.ToDouble(total_pixel_count2) / Convert.ToDouble(total_pixel_count1)) * 100.0;
                if (percentage < percentage_te_checken)
                {
                    methode_niet_cdb += Math.Round(percentage, 2).ToString() + "%";
                }
            }
            return methode_niet_cdb;
        }

        /// <summary>
        /// Compares two evenness indices, species diversity and age structure, between step 0 and
        /// the last time step, per region or for the whole area. A check fails when the starting
        /// value is a number and the final value is NaN, or is below 90% of the starting value.
        /// Example: 0.8 falling to 0.7 fails (0.7 &lt; 0.72), while 0.75 passes. If the starting
        /// value is NaN, the check never fails.
        /// </summary>
        private string GetNietGeslaagdeRegiosVoorSoortendiversiteitEnLeeftijdsopbouw(DataTable select_statement1_DataTable)
        {
            string methode_niet_cdb = "";
            int management_region_id;
            double factor_value_old, factor_value_new;
            string extra_where_clause;
            // The age-structure query needs the pixel join (and at forest level the region join)
            // to filter by region; the species-diversity query filters on
            // odd_pixel_management_region_id and is not given this join.
            string from = " INNER JOIN pixel ON (output_hard_data.ohd_pixel_id = pixel.pxl_id)";

            if (Parameters.Beslissingsniveau == 1)  // bos
            {
                from += Util.NL() + " INNER JOIN management_region ON (pixel.pxl_management_region_id = management_region.mnr_id)";
                // The rows from the first query only supply the region ids and names; their counts
                // are not used here.
                foreach (DataRow row1 in select_statement1_DataTable.Rows)
                {
                    management_region_id = Convert.ToInt32(row1["mnr_id"]);

                    extra_where_clause = "odd_pixel_management_region_id = " + management_region_id.ToString();
                    factor_value_old = Gelijkmatigheid.Instance.GetGelijkmatigheidVariabele(Gelijkmatigheid.GelijkmatigheidVariabele_enum.Soortendiversiteit, Parameters.Beslissingsniveau, 0, extra_where_clause);
                    factor_value_new = Gelijkmatigheid.Instance.GetGelijkmatigheidVariabele(Gelijkmatigheid.GelijkmatigheidVariabele_enum.Soortendiversiteit, Parameters.Beslissingsniveau, Parameters.SimulatieLaatsteTijdstapNr, extra_where_clause);
                    if ((!double.IsNaN(factor_value_old) && double.IsNaN(factor_value_new)) || (!double.IsNaN(factor_value_old) && (factor_value_new < factor_value_old * 0.9)))   
                    {
                        methode_niet_cdb += row1["mnr_name_" + Config.Instance.Application_Language].ToString() + " (index soortendiversiteit gedaald van " + Math.Round(factor_value_old, 5).ToString() + " naar " + Math.Round(factor_value_new, 5).ToString() + "), ";
                    }

                    // The age-structure filter uses mnr_id, which is why the management_region
                    // join was added above.
                    extra_where_clause = "mnr_id = " + management_region_id.ToString();
                    factor_value_old = Gelijkmatigheid.Instance.GetGelijkmatigheidVariabele(Gelijkmatigheid.GelijkmatigheidVariabele_enum.Leeftijdsklassen, Parameters.Beslissingsniveau, 0, extra_where_clause, from);
                    factor_value_new = Gelijkmatigheid.Instance.GetGelijkmatigheidVariabele(Gelijkmatigheid.GelijkmatigheidVariabele_enum.Leeftijdsklassen, Parameters.Beslissingsniveau, Parameters.SimulatieLaatsteTijdstapNr, extra_where_clause, from);
                    if ((!double.IsNaN(factor_value_old) && double.IsNaN(factor_value_new)) || (!double.IsNaN(factor_value_old) && (factor_value_new < factor_value_old * 0.9)))
                    {
                        methode_niet_cdb += row1["mnr_name_" + Config.Instance.Application_Language].ToString() + " (index leeftijdsopbouw gedaald van " + Math.Round(factor_value_old, 5).ToString() + " naar " + Math.Round(factor_value_new, 5).ToString() + "), ";
                    }
                }
            }
            else  // beheerregio
            {
                // Without regions, no extra filter is given, and the messages carry no region
                // name.
                factor_value_old = Gelijkmatigheid.Instance.GetGelijkmatigheidVariabele(Gelijkmatigheid.GelijkmatigheidVariabele_enum.Soortendiversiteit, Parameters.Beslissingsniveau, 0);
                factor_value_new = Gelijkmatigheid.Instance.GetGelijkmatigheidVariabele(Gelijkmatigheid.GelijkmatigheidVariabele_enum.Soortendiversiteit, Parameters.Beslissingsniveau, Parameters.SimulatieLaatsteTijdstapNr);
                if ((!double.IsNaN(factor_value_old) && double.IsNaN(factor_value_new)) || (!double.IsNaN(factor_value_old) && (factor_value_new < factor_value_old * 0.9))) 
                {
                    methode_niet_cdb += "index soortendiversiteit gedaald van " + Math.Round(factor_value_old, 5).ToString() + " naar " + Math.Round(factor_value_new, 5).ToString() + ", ";
                }

                factor_value_old = Gelijkmatigheid.Instance.GetGelijkmatigheidVariabele(Gelijkmatigheid.GelijkmatigheidVariabele_enum.Leeftijdsklassen, Parameters.Beslissingsniveau, 0, "", from);
                factor_value_new = Gelijkmatigheid.Instance.GetGelijkmatigheidVariabele(Gelijkmatigheid.GelijkmatigheidVariabele_enum.Leeftijdsklassen, Parameters.Beslissingsniveau, Parameters.SimulatieLaatsteTijdstapNr, "", from);
                if ((!double.IsNaN(factor_value_old) && double.IsNaN(factor_value_new)) || (!double.IsNaN(factor_value_old) && (factor_value_new < factor_value_old * 0.9)))
                {
                    methode_niet_cdb += "index leeftijdsopbouw gedaald van " + Math.Round(factor_value_old, 5).ToString() + " naar " + Math.Round(factor_value_new, 5).ToString() + ", ";
                }
            }
            methode_niet_cdb = Util.StringDeleteLastPart(methode_niet_cdb, ", ");
            return methode_niet_cdb;
        }

        /// <summary>
        /// Fills Parameters.CDBWettelijkToegepast and its reason, checking pixels within the legal
        /// scope only.
        /// </summary>
        public void  BepaalCDBWettelijkToegepast()
        {
            BepaalCDB(true);
        }

        /// <summary>
        /// Fills Parameters.CDBGebiedsdekkendToegepast and its reason, checking the whole area.
        /// </summary>
        public void BepaalCDBGebiedsdekkendToegepast()
        {
            BepaalCDB(false);
        }

        /// <summary>
        /// Returns the ids of selected scenarios whose stored flag fails for the mode chosen in
        /// Parameters.HoeCDB, and passes each of them with a reason to
        /// Parameters.Scenarios.ExcludeScenario.
        /// </summary>
        public List<int> CDBExcludeScenarios()
        {
            List<int> scenarios_to_exclude = new List<int>();

            // With NietToegepast, nothing is excluded and an empty list is returned.
            if (Parameters.HoeCDB == Parameters.CDB_enum.NietToegepast)
            {
                return scenarios_to_exclude;
            }

            foreach (Scenario scenario in Parameters.Scenarios.SelectionList)
            {
                if (Parameters.HoeCDB == Parameters.CDB_enum.WettelijkToegepast && scenario.CDBWettelijkToegepast == false)
                {
                    // Keeps each id at most once in the returned list.
                    if (!scenarios_to_exclude.Contains(scenario.Id))
                    {
                        scenarios_to_exclude.Add(scenario.Id);
                    }
                    Parameters.Scenarios.ExcludeScenario(scenario.Id, "De CDB - toegepast binnen hun wettelijk toepassingsbereik - zijn niet voldaan.");
                }
                if (Parameters.HoeCDB == Parameters.CDB_enum.GebiedsdekkendToegepast && scenario.CDBGebiedsdekkendToegepast == false)
                {
                    if (!scenarios_to_exclude.Contains(scenario.Id))
                    {
                        scenarios_to_exclude.Add(scenario.Id);
                    }
                    Parameters.Scenarios.ExcludeScenario(scenario.Id, "De CDB - gebiedsdekkend toegepast - zijn niet voldaan");
                }
            }

            return scenarios_to_exclude;
        }


    }
}
