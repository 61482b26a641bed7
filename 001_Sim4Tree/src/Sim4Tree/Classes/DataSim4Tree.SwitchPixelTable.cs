/*
 * Replaces the working pixel table with a copy of the 2010 or 2020 year table and moves two
 * basemap file paths to the matching year. SwitchPixelTable first splits the current basemap paths
 * in Config.Instance.Basemaps_List into folder, base name and extension. It then rewrites entries
 * 3 and 4 and calls six sibling Switch methods of DataSim4Tree with year-dependent arguments.
 * Last, it builds one SQL script and hands it to DataUtil.Instance.ExecuteScript. The script drops
 * pixel with CASCADE, copies the year table into pixel, re-adds keys, checks and indexes, and
 * recreates the six views built on pixel. Any other year changes nothing and only shows a message.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Npgsql;
using Util_Library;
using System.Windows.Forms;

namespace Sim4Tree.Classes
{
    public partial class DataSim4Tree
    {
        /// <summary>
        /// Only the literals 2010 and 2020 are handled. For these the order is fixed: take the
        /// basemap parts from the current paths, rewrite both paths, call the six Switch helpers,
        /// then run the single SQL script. For any other value no helper is called, no SQL is sent,
        /// Basemaps_List keeps its current paths, and the user is told the existing pixel table
        /// stays in use.
        /// </summary>
        public void SwitchPixelTable(int pixel_table_year)
        { 
            // CASCADE also drops every view that depends on pixel, including the six views this
            // method defines, and any foreign-key constraint elsewhere that references pixel. That
            // is why the script must recreate all six views after the new table exists. IF EXISTS
            // lets the script run when no pixel table is present yet.
            string sql_script = "DROP TABLE IF EXISTS pixel CASCADE;" + Util.NL();
            // Frees the name pxl_index so that the CREATE INDEX pxl_index at the end of the table
            // block cannot fail on a duplicate name. IF EXISTS keeps this statement harmless when
            // dropping the table has already removed the index.
            sql_script += "DROP INDEX IF EXISTS pxl_index;" + Util.NL();

            // Flat view of every output_hard_data row joined to its pixel and the lookup tables,
            // with columns renamed to Dutch labels. All joins are inner joins, so a row appears
            // only when the pixel and each lookup resolves: species, diameter class, management
            // region, forest grouping, ecoregion, province, ihd_area, owner category and soil
            // series. A null or dangling id removes the row. Unlike the n2 variant, it exposes
            // pixel x/y coordinates and the regional groupings rather than forest, zone and stand
            // names.
            string sql_empirical_model_number2_output_hard_data_full_nl_n1 =
                "CREATE OR REPLACE VIEW public.vi_empirical_model_number2_output_hard_data_full_n1_nl AS" + Util.NL() +
                " SELECT output_hard_data.ohd_pixel_id AS pixel_id, pixel.pxl_x AS x_coordinaat, " + Util.NL() +
                "pixel.pxl_y AS y_coordinaat, output_hard_data.ohd_time_step AS tijdstap, " + Util.NL() +
                "output_hard_data.ohd_management_rule_number_present AS beheerregel_nr_huidige_opstand, " + Util.NL() +
                "output_hard_data.ohd_management_rule_number_future AS beheerregel_nr_toekomstige_generatie, " + Util.NL() +
                "output_hard_data.ohd_species_id AS soort_id, " + Util.NL() +
                "species.spc_name_nl AS soort_naam, output_hard_data.ohd_age AS leeftijd, " + Util.NL() +
                "output_hard_data.ohd_model_age_class_id AS leeftijdsklasse, " + Util.NL() +
                "pixel.pxl_age_in_reference_year AS leeftijd_in_referentiejaar, " + Util.NL() +
                "output_hard_data.ohd_max_rotation_time AS max_bedrijfstijd, " + Util.NL() +
                "output_hard_data.ohd_soil_suitability_id AS bodemgeschiktheid, " + Util.NL() +
                "output_hard_data.ohd_rotation_time AS bedrijfstijd, " + Util.NL() +
                "output_hard_data.ohd_chop_down AS kappen, " + Util.NL() +
                "output_hard_data.ohd_regeneration_count AS verjongingsteller, " + Util.NL() +
                "output_hard_data.ohd_diameter_class_id AS diameterklasse_id, " + Util.NL() +
                "diameter_class.dmc_description_nl AS diameterklasse_beschrijving, " + Util.NL() +
                "output_hard_data.ohd_ecoservice_1 AS ecoservice1_dominante_hoogte_opstand, " + Util.NL() +
                "output_hard_data.ohd_ecoservice_2 AS ecoservice2_stamtal, " + Util.NL() +
                "output_hard_data.ohd_ecoservice_3 AS ecoservice3_grondvlak_opstand, " + Util.NL() +
                "output_hard_data.ohd_ecoservice_4 AS ecoservice4_dbh, " + Util.NL() +
                "output_hard_data.ohd_ecoservice_5 AS ecoservice5_gemiddelde_hoogte_opstand, " + Util.NL() +
                "output_hard_data.ohd_ecoservice_6 AS ecoservice6_staande_voorraad, " + Util.NL() +
                "output_hard_data.ohd_ecoservice_7 AS ecoservice7_aantal_geoogste_bomen, " + Util.NL() +
                "output_hard_data.ohd_ecoservice_8 AS ecoservice8_grondvlak_oogst, " + Util.NL() +
                "output_hard_data.ohd_ecoservice_9 AS ecoservice9_diameter_geoogste_bomen, " + Util.NL() +
                "output_hard_data.ohd_ecoservice_10 AS ecoservice10_geoogst_stamvolume, " + Util.NL() +
                "output_hard_data.ohd_ecoservice_11 AS ecoservice11_lopende_grondvlakbijgroei, " + Util.NL() +
                "output_hard_data.ohd_ecoservice_12 AS ecoservice12_lopende_volumebijgroei, " + Util.NL() +
                "output_hard_data.ohd_cost_annual_1 AS kosten_jaarlijks_1, " + Util.NL() +
                "output_hard_data.ohd_cost_annual_2 AS kosten_jaarlijks_2, " + Util.NL() +
                "output_hard_data.ohd_cost_annual_3 AS kosten_jaarlijks_3, " + Util.NL() +
                "output_hard_data.ohd_cost_annual_4 AS kosten_jaarlijks_4, " + Util.NL() +
                "output_hard_data.ohd_cost_annual_5 AS kosten_jaarlijks_5, " + Util.NL() +
                "output_hard_data.ohd_cost_annual_6 AS kosten_jaarlijks_6, " + Util.NL() +
                "output_hard_data.ohd_cost_annual_7 AS kosten_jaarlijks_7, " + Util.NL() +
                "output_hard_data.ohd_cost_annual_8 AS kosten_jaarlijks_8, " + Util.NL() +
                "output_hard_data.ohd_cost_annual_9 AS kosten_jaarlijks_9, " + Util.NL() +
                "output_hard_data.ohd_cost_annual_10 AS kosten_jaarlijks_10, " + Util.NL() +
                "output_hard_data.ohd_cost_annual_total AS kosten_jaarlijks_totaal, " + Util.NL() +
                "output_hard_data.ohd_cost_technical_1 AS kosten_technisch_1, " + Util.NL() +
                "output_hard_data.ohd_cost_technical_2 AS kosten_technisch_2, " + Util.NL() +
                "output_hard_data.ohd_cost_technical_3 AS kosten_technisch_3, " + Util.NL() +
                "output_hard_data.ohd_cost_technical_4 AS kosten_technisch_4, " + Util.NL() +
                "output_hard_data.ohd_cost_technical_5 AS kosten_technisch_5, " + Util.NL() +
                "output_hard_data.ohd_cost_technical_6 AS kosten_technisch_6, " + Util.NL() +
                "output_hard_data.ohd_cost_technical_7 AS kosten_technisch_7, " + Util.NL() +
                "output_hard_data.ohd_cost_technical_8 AS kosten_technisch_8, " + Util.NL() +
                "output_hard_data.ohd_cost_technical_9 AS kosten_technisch_9, " + Util.NL() +
                "output_hard_data.ohd_cost_technical_10 AS kosten_technisch_10, " + Util.NL() +
                "output_hard_data.ohd_cost_technical_11 AS kosten_technisch_11, " + Util.NL() +
                "output_hard_data.ohd_cost_technical_12 AS kosten_technisch_12, " + Util.NL() +
                "output_hard_data.ohd_cost_technical_13 AS kosten_technisch_13, " + Util.NL() +
                "output_hard_data.ohd_cost_technical_14 AS kosten_technisch_14, " + Util.NL() +
                "output_hard_data.ohd_cost_technical_15 AS kosten_technisch_15, " + Util.NL() +
                "output_hard_data.ohd_cost_technical_16 AS kosten_technisch_16, " + Util.NL() +
                "output_hard_data.ohd_cost_technical_17 AS kosten_technisch_17, " + Util.NL() +
                "output_hard_data.ohd_cost_technical_18 AS kosten_technisch_18, " + Util.NL() +
                "output_hard_data.ohd_cost_technical_19 AS kosten_technisch_19, " + Util.NL() +
                "output_hard_data.ohd_cost_technical_20 AS kosten_technisch_20, " + Util.NL() +
                "output_hard_data.ohd_cost_technical_total AS kosten_technisch_totaal, " + Util.NL() +
                "output_hard_data.ohd_cost_total AS kosten_totaal, " + Util.NL() +
                "output_hard_data.ohd_benefit_trunk_woud AS baten_stamhout, " + Util.NL() +
                "output_hard_data.ohd_benefit_subsidies_1 AS baten_subsidies_1, " + Util.NL() +
                "output_hard_data.ohd_benefit_subsidies_2 AS baten_subsidies_2, " + Util.NL() +
                "output_hard_data.ohd_benefit_subsidies_3 AS baten_subsidies_3, " + Util.NL() +
                "output_hard_data.ohd_benefit_subsidies_4 AS baten_subsidies_4, " + Util.NL() +
                "output_hard_data.ohd_benefit_subsidies_5 AS baten_subsidies_5, " + Util.NL() +
                "output_hard_data.ohd_benefit_subsidies_6 AS baten_subsidies_6, " + Util.NL() +
                "output_hard_data.ohd_benefit_subsidies_7 AS baten_subsidies_7, " + Util.NL() +
                "output_hard_data.ohd_benefit_subsidies_8 AS baten_subsidies_8, " + Util.NL() +
                "output_hard_data.ohd_benefit_subsidies_9 AS baten_subsidies_9, " + Util.NL() +
                "output_hard_data.ohd_benefit_subsidies_10 AS baten_subsidies_10, " + Util.NL() +
                "output_hard_data.ohd_benefit_subsidies_total AS baten_subsidies_totaal, " + Util.NL() +
                "output_hard_data.ohd_benefit_other_1 AS baten_andere_1, " + Util.NL() +
                "output_hard_data.ohd_benefit_other_2 AS baten_andere_2, " + Util.NL() +
                "output_hard_data.ohd_benefit_other_3 AS baten_andere_3, " + Util.NL() +
                "output_hard_data.ohd_benefit_other_4 AS baten_andere_4, " + Util.NL() +
                "output_hard_data.ohd_benefit_other_5 AS baten_andere_5, " + Util.NL() +
                "output_hard_data.ohd_benefit_other_6 AS baten_andere_6, " + Util.NL() +
                "output_hard_data.ohd_benefit_other_7 AS baten_andere_7, " + Util.NL() +
                "output_hard_data.ohd_benefit_other_8 AS baten_andere_8, " + Util.NL() +
                "output_hard_data.ohd_benefit_other_9 AS baten_andere_9, " + Util.NL() +
                "output_hard_data.ohd_benefit_other_10 AS baten_andere_10, " + Util.NL() +
                "output_hard_data.ohd_benefit_other_total AS baten_andere_totaal, " + Util.NL() +
                "output_hard_data.ohd_benefit_total AS baten_totaal, " + Util.NL() +
                "output_hard_data.ohd_net_value AS netto_waarde, " + Util.NL() +
                "output_hard_data.ohd_net_present_value AS netto_tegenwoordige_waarde, " + Util.NL() +
                "output_hard_data.ohd_net_value_cumul AS netto_waarde_cumul, " + Util.NL() +
                "output_hard_data.ohd_net_present_value_cumul AS netto_tegenwoordige_waarde_cumul, " + Util.NL() +
                "pixel.pxl_management_region_id AS beheerregio_id, " + Util.NL() +
                "management_region.mnr_name_nl AS beheerregio_naam, " + Util.NL() +
                "pixel.pxl_forest_grouping_id AS bosgroep_id, " + Util.NL() +
                "forest_grouping.frg_name_nl AS bosgroep_naam, " + Util.NL() +
                "pixel.pxl_ecoregion_id AS ecoregio_id, " + Util.NL() +
                "ecoregion.ecr_name_nl AS ecoregio_naam, " + Util.NL() +
                "pixel.pxl_province_id AS provincie_id, " + Util.NL() +
                "province.prv_name_nl AS provincie_naam, pixel.pxl_ihd_area_id AS sbz_id, " + Util.NL() +
                "ihd_area.ihd_name_nl AS sbz_naam, " + Util.NL() +
                "pixel.pxl_flemish_ecological_network AS ven, " + Util.NL() +
                "pixel.pxl_owner_category_id AS eigenaarscategorie_id, " + Util.NL() +
                "owner_category.own_name_nl AS eigenaarscategorie_naam, " + Util.NL() +
                "pixel.pxl_soil_series_id AS bodemserie_id, " + Util.NL() +
                "soil_series.sse_description AS bodemserie" + Util.NL() +
                " FROM output_hard_data" + Util.NL() +
                " JOIN pixel ON output_hard_data.ohd_pixel_id = pixel.pxl_id" + Util.NL() +
                " JOIN species ON output_hard_data.ohd_species_id = species.spc_id" + Util.NL() +
                " JOIN diameter_class ON output_hard_data.ohd_diameter_class_id = diameter_class.dmc_id" + Util.NL() +
                " JOIN management_region ON pixel.pxl_management_region_id = management_region.mnr_id" + Util.NL() +
                " JOIN forest_grouping ON pixel.pxl_forest_grouping_id = forest_grouping.frg_id" + Util.NL() +
                " JOIN ecoregion ON pixel.pxl_ecoregion_id = ecoregion.ecr_id" + Util.NL() +
                " JOIN province ON pixel.pxl_province_id = province.prv_id" + Util.NL() +
                " JOIN ihd_area ON pixel.pxl_ihd_area_id = ihd_area.ihd_id" + Util.NL() +
                " JOIN owner_category ON pixel.pxl_owner_category_id = owner_category.own_id" + Util.NL() +
                " JOIN soil_series ON pixel.pxl_soil_series_id = soil_series.sse_id;" + Util.NL();

            // Gives one representative pixel per species and reference-year age of the n1 full
            // view. Rows are grouped on soort_naam and leeftijd_in_referentiejaar, min(pixel_id)
            // keeps the lowest pixel id of each group, and a label is concatenated. For example,
            // species name Eik with age 45 gives 'Eik (45 jaar in 2010)'. In PostgreSQL a null
            // operand to || makes the whole label null. The suffix is fixed text and does not vary
            // with pixel_table_year.
            string sql_empirical_model_number2_output_hard_data_toon_n1 =
                "CREATE OR REPLACE VIEW public.vi_empirical_model_number2_output_hard_data_toon_n1 AS" + Util.NL() +
                "SELECT min(vi_empirical_model_number2_output_hard_data_full_n1_nl.pixel_id) AS pixel_id," + Util.NL() +
                "((vi_empirical_model_number2_output_hard_data_full_n1_nl.soort_naam::text || ' ('::text) || vi_empirical_model_number2_output_hard_data_full_n1_nl.leeftijd_in_referentiejaar) || ' jaar in 2010)'::text AS soort_en_leeftijd_in_referentiejaar" + Util.NL() +
                "FROM vi_empirical_model_number2_output_hard_data_full_n1_nl" + Util.NL() +
                "GROUP BY vi_empirical_model_number2_output_hard_data_full_n1_nl.soort_naam, vi_empirical_model_number2_output_hard_data_full_n1_nl.leeftijd_in_referentiejaar" + Util.NL() +
                "ORDER BY vi_empirical_model_number2_output_hard_data_full_n1_nl.soort_naam, vi_empirical_model_number2_output_hard_data_full_n1_nl.leeftijd_in_referentiejaar;" + Util.NL();         

            // Per-time-step output joined to pixel attributes and to the species, diameter class,
            // soil suitability and colour lookups. Pixel, species and diameter class are inner
            // joins, so output rows lacking them are dropped. soil_suitability and color are left
            // joins: a missing suitability id or species colour yields a null description or hex
            // code, and the row is kept.
            string sql_map_output_hard_data = 
                "CREATE OR REPLACE VIEW public.vi_map_output_hard_data AS" + Util.NL() +
                " SELECT output_hard_data.ohd_pixel_id, output_hard_data.ohd_time_step, " + Util.NL() +
                "output_hard_data.ohd_species_id, output_hard_data.ohd_age, " + Util.NL() +
                "output_hard_data.ohd_soil_suitability_id, " + Util.NL() +
                "output_hard_data.ohd_diameter_class_id, pixel.pxl_management_region_id, " + Util.NL() +
                "pixel.pxl_forest_grouping_id, pixel.pxl_ecoregion_id, pixel.pxl_province_id, " + Util.NL() +
                "pixel.pxl_ihd_area_id, pixel.pxl_owner_category_id, " + Util.NL() +
                "pixel.pxl_flemish_ecological_network, pixel.pxl_data_level, " + Util.NL() +
                "pixel.pxl_forest_id, pixel.pxl_zone_id, pixel.pxl_stand_id, " + Util.NL() +
                "pixel.pxl_ihd_n2, pixel.pxl_raster_id, species.spc_name_en, " + Util.NL() +
                "species.spc_name_nl, species.spc_name_scientific, species.spc_indigenous, " + Util.NL() +
                "species.spc_broad_leaved_tree, diameter_class.dmc_description_en, " + Util.NL() +
                "diameter_class.dmc_description_nl, soil_suitability.sls_description_en, " + Util.NL() +
                "soil_suitability.sls_description_nl, color.col_hex_code" + Util.NL() +
                " FROM output_hard_data" + Util.NL() +
                " JOIN pixel ON output_hard_data.ohd_pixel_id = pixel.pxl_id" + Util.NL() +
                " JOIN species ON output_hard_data.ohd_species_id = species.spc_id" + Util.NL() +
                " JOIN diameter_class ON output_hard_data.ohd_diameter_class_id = diameter_class.dmc_id" + Util.NL() +
                " LEFT JOIN soil_suitability ON output_hard_data.ohd_soil_suitability_id = soil_suitability.sls_id" + Util.NL() +
                " LEFT JOIN color ON species.spc_color_id = color.col_id;" + Util.NL();

            // Starts from zone, joins forest through zon_forest_id and stand through
            // sta_forest_id, which pairs every zone of a forest with every stand of that same
            // forest. The pixel join then keeps only those pairs whose forest, stand and zone ids
            // all match the pixel's own three ids. Species and soil series are required; owner
            // category is a left join, so pixels without one keep null owner names.
            string sql_forest_full =
                "CREATE OR REPLACE VIEW public.vi_forest_full AS" + Util.NL() +
                " SELECT forest.for_id, forest.for_name, zone.zon_id, zone.zon_name, " + Util.NL() +
                "stand.sta_id, stand.sta_name, pixel.pxl_id, pixel.pxl_soil_series_id, " + Util.NL() +
                "pixel.pxl_species_id, pixel.pxl_owner_category_id, " + Util.NL() +
                "pixel.pxl_age_in_reference_year, pixel.pxl_flemish_ecological_network, " + Util.NL() +
                "pixel.pxl_data_level, pixel.pxl_ihd_n2, species.spc_name_en, " + Util.NL() +
                "species.spc_name_nl, soil_series.sse_description, " + Util.NL() +
                "owner_category.own_name_en, owner_category.own_name_nl" + Util.NL() +
                " FROM zone" + Util.NL() +
                " JOIN forest ON zone.zon_forest_id = forest.for_id" + Util.NL() +
                " JOIN stand ON stand.sta_forest_id = forest.for_id" + Util.NL() +
                " JOIN pixel ON forest.for_id = pixel.pxl_forest_id AND pixel.pxl_stand_id = stand.sta_id AND pixel.pxl_zone_id = zone.zon_id" + Util.NL() +
                " JOIN species ON pixel.pxl_species_id = species.spc_id" + Util.NL() +
                " JOIN soil_series ON pixel.pxl_soil_series_id = soil_series.sse_id" + Util.NL() +
                " LEFT JOIN owner_category ON pixel.pxl_owner_category_id = owner_category.own_id;" + Util.NL();

            // Carries the same output, cost and benefit columns as the n1 view, but adds forest,
            // zone and stand names and pxl_ihd_n2 instead of coordinates and regional groupings.
            // Forest, zone, stand, species, diameter class and soil series are inner joins, so
            // only pixels with all of these ids resolved appear. Owner category is a left join and
            // may come out null.
            string sql_empirical_model_number2_output_hard_data_full_nl_n2 =
                "CREATE OR REPLACE VIEW public.vi_empirical_model_number2_output_hard_data_full_n2_nl AS" + Util.NL() +
                " SELECT output_hard_data.ohd_pixel_id AS pixel_id, " + Util.NL() +
                "output_hard_data.ohd_time_step AS tijdstap, " + Util.NL() +
                "output_hard_data.ohd_management_rule_number_present AS beheerregel_nr_huidige_opstand, " + Util.NL() +
                "output_hard_data.ohd_management_rule_number_future AS beheerregel_nr_toekomstige_generatie, " + Util.NL() +
                "output_hard_data.ohd_species_id AS soort_id, " + Util.NL() +
                "species.spc_name_nl AS soort_naam, output_hard_data.ohd_age AS leeftijd, " + Util.NL() +
                "output_hard_data.ohd_model_age_class_id AS leeftijdsklasse, " + Util.NL() +
                "pixel.pxl_age_in_reference_year AS leeftijd_in_referentiejaar, " + Util.NL() +
                "output_hard_data.ohd_max_rotation_time AS max_bedrijfstijd, " + Util.NL() +
                "output_hard_data.ohd_soil_suitability_id AS bodemgeschiktheid, " + Util.NL() +
                "output_hard_data.ohd_rotation_time AS bedrijfstijd, " + Util.NL() +
                "output_hard_data.ohd_chop_down AS kappen, " + Util.NL() +
                "output_hard_data.ohd_regeneration_count AS verjongingsteller, " + Util.NL() +
                "output_hard_data.ohd_diameter_class_id AS diameterklasse_id, " + Util.NL() +
                "diameter_class.dmc_description_nl AS diameterklasse_beschrijving, " + Util.NL() +
                "output_hard_data.ohd_ecoservice_1 AS ecoservice1_dominante_hoogte_opstand, " + Util.NL() +
                "output_hard_data.ohd_ecoservice_2 AS ecoservice2_stamtal, " + Util.NL() +
                "output_hard_data.ohd_ecoservice_3 AS ecoservice3_grondvlak_opstand, " + Util.NL() +
                "output_hard_data.ohd_ecoservice_4 AS ecoservice4_dbh, " + Util.NL() +
                "output_hard_data.ohd_ecoservice_5 AS ecoservice5_gemiddelde_hoogte_opstand, " + Util.NL() +
                "output_hard_data.ohd_ecoservice_6 AS ecoservice6_staande_voorraad, " + Util.NL() +
                "output_hard_data.ohd_ecoservice_7 AS ecoservice7_aantal_geoogste_bomen, " + Util.NL() +
                "output_hard_data.ohd_ecoservice_8 AS ecoservice8_grondvlak_oogst, " + Util.NL() +
                "output_hard_data.ohd_ecoservice_9 AS ecoservice9_diameter_geoogste_bomen, " + Util.NL() +
                "output_hard_data.ohd_ecoservice_10 AS ecoservice10_geoogst_stamvolume, " + Util.NL() +
                "output_hard_data.ohd_ecoservice_11 AS ecoservice11_lopende_grondvlakbijgroei, " + Util.NL() +
                "output_hard_data.ohd_ecoservice_12 AS ecoservice12_lopende_volumebijgroei, " + Util.NL() +
                "output_hard_data.ohd_cost_annual_1 AS kosten_jaarlijks_1, " + Util.NL() +
                "output_hard_data.ohd_cost_annual_2 AS kosten_jaarlijks_2, " + Util.NL() +
                "output_hard_data.ohd_cost_annual_3 AS kosten_jaarlijks_3, " + Util.NL() +
                "output_hard_data.ohd_cost_annual_4 AS kosten_jaarlijks_4, " + Util.NL() +
                "output_hard_data.ohd_cost_annual_5 AS kosten_jaarlijks_5, " + Util.NL() +
                "output_hard_data.ohd_cost_annual_6 AS kosten_jaarlijks_6, " + Util.NL() +
                "output_hard_data.ohd_cost_annual_7 AS kosten_jaarlijks_7, " + Util.NL() +
                "output_hard_data.ohd_cost_annual_8 AS kosten_jaarlijks_8, " + Util.NL() +
                "output_hard_data.ohd_cost_annual_9 AS kosten_jaarlijks_9, " + Util.NL() +
                "output_hard_data.ohd_cost_annual_10 AS kosten_jaarlijks_10, " + Util.NL() +
                "output_hard_data.ohd_cost_annual_total AS kosten_jaarlijks_totaal, " + Util.NL() +
                "output_hard_data.ohd_cost_technical_1 AS kosten_technisch_1, " + Util.NL() +
                "output_hard_data.ohd_cost_technical_2 AS kosten_technisch_2, " + Util.NL() +
                "output_hard_data.ohd_cost_technical_3 AS kosten_technisch_3, " + Util.NL() +
                "output_hard_data.ohd_cost_technical_4 AS kosten_technisch_4, " + Util.NL() +
                "output_hard_data.ohd_cost_technical_5 AS kosten_technisch_5, " + Util.NL() +
                "output_hard_data.ohd_cost_technical_6 AS kosten_technisch_6, " + Util.NL() +
                "output_hard_data.ohd_cost_technical_7 AS kosten_technisch_7, " + Util.NL() +
                "output_hard_data.ohd_cost_technical_8 AS kosten_technisch_8, " + Util.NL() +
                "output_hard_data.ohd_cost_technical_9 AS kosten_technisch_9, " + Util.NL() +
                "output_hard_data.ohd_cost_technical_10 AS kosten_technisch_10, " + Util.NL() +
                "output_hard_data.ohd_cost_technical_11 AS kosten_technisch_11, " + Util.NL() +
                "output_hard_data.ohd_cost_technical_12 AS kosten_technisch_12, " + Util.NL() +
                "output_hard_data.ohd_cost_technical_13 AS kosten_technisch_13, " + Util.NL() +
                "output_hard_data.ohd_cost_technical_14 AS kosten_technisch_14, " + Util.NL() +
                "output_hard_data.ohd_cost_technical_15 AS kosten_technisch_15, " + Util.NL() +
                "output_hard_data.ohd_cost_technical_16 AS kosten_technisch_16, " + Util.NL() +
                "output_hard_data.ohd_cost_technical_17 AS kosten_technisch_17, " + Util.NL() +
                "output_hard_data.ohd_cost_technical_18 AS kosten_technisch_18, " + Util.NL() +
                "output_hard_data.ohd_cost_technical_19 AS kosten_technisch_19, " + Util.NL() +
                "output_hard_data.ohd_cost_technical_20 AS kosten_technisch_20, " + Util.NL() +
                "output_hard_data.ohd_cost_technical_total AS kosten_technisch_totaal, " + Util.NL() +
                "output_hard_data.ohd_cost_total AS kosten_totaal, " + Util.NL() +
                "output_hard_data.ohd_benefit_trunk_woud AS baten_stamhout, " + Util.NL() +
                "output_hard_data.ohd_benefit_subsidies_1 AS baten_subsidies_1, " + Util.NL() +
                "output_hard_data.ohd_benefit_subsidies_2 AS baten_subsidies_2, " + Util.NL() +
                "output_hard_data.ohd_benefit_subsidies_3 AS baten_subsidies_3, " + Util.NL() +
                "output_hard_data.ohd_benefit_subsidies_4 AS baten_subsidies_4, " + Util.NL() +
                "output_hard_data.ohd_benefit_subsidies_5 AS baten_subsidies_5, " + Util.NL() +
                "output_hard_data.ohd_benefit_subsidies_6 AS baten_subsidies_6, " + Util.NL() +
                "output_hard_data.ohd_benefit_subsidies_7 AS baten_subsidies_7, " + Util.NL() +
                "output_hard_data.ohd_benefit_subsidies_8 AS baten_subsidies_8, " + Util.NL() +
                "output_hard_data.ohd_benefit_subsidies_9 AS baten_subsidies_9, " + Util.NL() +
                "output_hard_data.ohd_benefit_subsidies_10 AS baten_subsidies_10, " + Util.NL() +
                "output_hard_data.ohd_benefit_subsidies_total AS baten_subsidies_totaal, " + Util.NL() +
                "output_hard_data.ohd_benefit_other_1 AS baten_andere_1, " + Util.NL() +
                "output_hard_data.ohd_benefit_other_2 AS baten_andere_2, " + Util.NL() +
                "output_hard_data.ohd_benefit_other_3 AS baten_andere_3, " + Util.NL() +
                "output_hard_data.ohd_benefit_other_4 AS baten_andere_4, " + Util.NL() +
                "output_hard_data.ohd_benefit_other_5 AS baten_andere_5, " + Util.NL() +
                "output_hard_data.ohd_benefit_other_6 AS baten_andere_6, " + Util.NL() +
                "output_hard_data.ohd_benefit_other_7 AS baten_andere_7, " + Util.NL() +
                "output_hard_data.ohd_benefit_other_8 AS baten_andere_8, " + Util.NL() +
                "output_hard_data.ohd_benefit_other_9 AS baten_andere_9, " + Util.NL() +
                "output_hard_data.ohd_benefit_other_10 AS baten_andere_10, " + Util.NL() +
                "output_hard_data.ohd_benefit_other_total AS baten_andere_totaal, " + Util.NL() +
                "output_hard_data.ohd_benefit_total AS baten_totaal, " + Util.NL() +
                "output_hard_data.ohd_net_value AS netto_waarde, " + Util.NL() +
                "output_hard_data.ohd_net_present_value AS netto_tegenwoordige_waarde, " + Util.NL() +
                "output_hard_data.ohd_net_value_cumul AS netto_waarde_cumul, " + Util.NL() +
                "output_hard_data.ohd_net_present_value_cumul AS netto_tegenwoordige_waarde_cumul, " + Util.NL() +
                "forest.for_name AS bos_naam, zone.zon_name AS zone_naam, " + Util.NL() +
                "stand.sta_name AS bestand_naam, pixel.pxl_ihd_n2 AS sbz, " + Util.NL() +
                "pixel.pxl_flemish_ecological_network AS ven, " + Util.NL() +
                "pixel.pxl_owner_category_id AS eigenaarscategorie_id, " + Util.NL() +
                "owner_category.own_name_nl AS eigenaarscategorie_naam, " + Util.NL() +
                "pixel.pxl_soil_series_id AS bodemserie_id, " + Util.NL() +
                "soil_series.sse_description AS bodemserie" + Util.NL() +
                " FROM output_hard_data" + Util.NL() +
                " JOIN pixel ON output_hard_data.ohd_pixel_id = pixel.pxl_id" + Util.NL() +
                " JOIN species ON output_hard_data.ohd_species_id = species.spc_id" + Util.NL() +
                " JOIN diameter_class ON output_hard_data.ohd_diameter_class_id = diameter_class.dmc_id" + Util.NL() +
                " JOIN forest ON pixel.pxl_forest_id = forest.for_id" + Util.NL() +
                " JOIN zone ON pixel.pxl_zone_id = zone.zon_id" + Util.NL() +
                " JOIN stand ON pixel.pxl_stand_id = stand.sta_id" + Util.NL() +
                " LEFT JOIN owner_category ON pixel.pxl_owner_category_id = owner_category.own_id" + Util.NL() +
                " JOIN soil_series ON pixel.pxl_soil_series_id = soil_series.sse_id;" + Util.NL();

            // Same grouping and label as the n1 list, but over the n2 full view: one row per
            // soort_naam and leeftijd_in_referentiejaar, holding the smallest pixel_id of that
            // group. It selects from vi_empirical_model_number2_output_hard_data_full_n2_nl, so
            // that view must already exist when this statement runs.
            string sql_empirical_model_number2_output_hard_data_toon_n2 =
                "CREATE OR REPLACE VIEW public.vi_empirical_model_number2_output_hard_data_toon_n2 AS" + Util.NL() +
                "SELECT min(vi_empirical_model_number2_output_hard_data_full_n2_nl.pixel_id) AS pixel_id," + Util.NL() +
                "((vi_empirical_model_number2_output_hard_data_full_n2_nl.soort_naam::text || ' ('::text) || vi_empirical_model_number2_output_hard_data_full_n2_nl.leeftijd_in_referentiejaar) || ' jaar in 2010)'::text AS soort_en_leeftijd_in_referentiejaar" + Util.NL() +
                "FROM vi_empirical_model_number2_output_hard_data_full_n2_nl" + Util.NL() +
                "GROUP BY vi_empirical_model_number2_output_hard_data_full_n2_nl.soort_naam, vi_empirical_model_number2_output_hard_data_full_n2_nl.leeftijd_in_referentiejaar" + Util.NL() +
                "ORDER BY vi_empirical_model_number2_output_hard_data_full_n2_nl.soort_naam, vi_empirical_model_number2_output_hard_data_full_n2_nl.leeftijd_in_referentiejaar;" + Util.NL();

            // Entries 3 and 4 are the two basemaps whose file names this method rewrites per year.
            // Indexing fails if the list holds fewer than five entries.
            string basemap_filepath = Config.Instance.Basemaps_List[3].Filepath;
            // The extension is whatever follows the last dot anywhere in the path, so
            // C:\data\map_2020.tif gives tif. A path with no dot at all returns the whole path as
            // the extension.
            string file_extention = basemap_filepath.Split('.').Last();
            // The folder keeps everything up to and including the last backslash, so
            // C:\data\map_2020.tif gives C:\data\. If the path has no backslash, LastIndexOf
            // returns -1 and Remove throws ArgumentOutOfRangeException, so a bare file name is not
            // accepted here.
            string basemap_folder = basemap_filepath.Remove(basemap_filepath.LastIndexOf('\\'))+"\\";
            // The base name is the file name cut at its first dot and then at its first underscore
            // (Take(1).Last() yields the first piece): map_2020.tif becomes map_2020, then map.
            // Cutting at the underscore lets both cases rebuild the path whichever year suffix it
            // carries now. Any other underscore part is lost as well, so forest_map_2020.tif
            // yields forest.
            string basemap_basename = basemap_filepath.Split('\\').Last().Split('.').Take(1).Last().Split('_').Take(1).Last();

            // Same split for the second entry. Both splits run before the switch, so they read the
            // paths as they stood before this call.
            string basemap_filepath2 = Config.Instance.Basemaps_List[4].Filepath;
            // Like the first extension, this is the text after the last dot in the full path,
            // folder included.
            string file_extention2 = basemap_filepath2.Split('.').Last();
            // Needs at least one backslash in the path for the same reason as the first folder.
            string basemap_folder2 = basemap_filepath2.Remove(basemap_filepath2.LastIndexOf('\\')) + "\\";
            // For example, C:\data\soil.tif has no underscore and yields soil, so switching to
            // 2010 while already on 2010 rebuilds the same path.
            string basemap_basename2 = basemap_filepath2.Split('\\').Last().Split('.').Take(1).Last().Split('_').Take(1).Last();

            // The two handled cases differ only in the basemap suffix, the arguments given to the
            // helpers, and the source table copied into pixel. Every SQL statement after the copy
            // is the same text in both.
            switch (pixel_table_year)
            {
                case 2010: // select all pixels from pixel_2010
                    // For 2010 no year suffix is used: C:\data\ plus map plus . plus tif gives
                    // C:\data\map.tif, whatever suffix the path had before.
                    Config.Instance.Basemaps_List[3].Filepath = basemap_folder + basemap_basename + "." + file_extention;
                    // Same rule for entry 4, so both basemaps always switch together.
                    Config.Instance.Basemaps_List[4].Filepath = basemap_folder2 + basemap_basename2 + "." + file_extention2;
                    // These helpers are called in this fixed order before the script below is
                    // executed. SwitchManagementRegion and SwitchStandardRotationTime receive the
                    // year itself.
                    SwitchManagementRegion(pixel_table_year);
                    // For 2010 both benefit helpers are passed 2008 rather than pixel_table_year;
                    // the 2020 case passes 2020.
                    SwitchBenefitOther(2008);
                    SwitchBenefitTrunkWoudSpecies(2008);
                    // SwitchClimateZone and SwitchForestGrouping both get the literal 38 here and
                    // 39 in the 2020 case.
                    SwitchClimateZone(38);
                    // SwitchForestGrouping also receives the SQL text of the n1 full view, the one
                    // that joins forest_grouping, and of its list view. The same two strings are
                    // appended again at the end of this method's own script.
                    SwitchForestGrouping(38, sql_empirical_model_number2_output_hard_data_full_nl_n1, sql_empirical_model_number2_output_hard_data_toon_n1);
                    // Last helper before the table script is assembled; like
                    // SwitchManagementRegion it gets the year unchanged.
                    SwitchStandardRotationTime(pixel_table_year);
                    // In PostgreSQL, CREATE TABLE AS copies only columns and rows. It brings over
                    // no primary key, unique, foreign-key or check constraint and no index, so all
                    // of them are re-added below.
                    sql_script += "CREATE TABLE pixel AS SELECT * FROM pixel_2010;" + Util.NL();
                    // Re-adds all constraints in one ALTER TABLE. In the copied rows pxl_id must
                    // be unique and non-null, pxl_raster_id unique, and each non-null foreign-key
                    // value present in its lookup table, or the statement fails. The species key
                    // cascades deletes to pixels; the others reject deleting a referenced row. The
                    // check accepts data levels above 0 and below 4, and null passes it. B-tree
                    // indexes follow on each key column and pxl_data_level, with pxl_index last.
                    sql_script +=   "ALTER TABLE pixel" + Util.NL() +
                                    "ADD CONSTRAINT pixel_pkey PRIMARY KEY (pxl_id)," + Util.NL() +
                                    "ADD CONSTRAINT unique_pixel_raster_id UNIQUE (pxl_raster_id)," + Util.NL() +
                                    "ADD CONSTRAINT \"pixel-climate_zone_fkey\" FOREIGN KEY (pxl_climate_zone_id) REFERENCES public.climate_zone(clz_id) MATCH SIMPLE ON UPDATE NO ACTION ON DELETE NO ACTION," + Util.NL() +
                                    "ADD CONSTRAINT \"pixel-ecoregion_fkey\" FOREIGN KEY (pxl_ecoregion_id) REFERENCES public.ecoregion(ecr_id) MATCH SIMPLE ON UPDATE NO ACTION ON DELETE NO ACTION," + Util.NL() +
                                    "ADD CONSTRAINT \"pixel-forest_grouping_fkey\" FOREIGN KEY (pxl_forest_grouping_id) REFERENCES public.forest_grouping(frg_id) MATCH SIMPLE ON UPDATE NO ACTION ON DELETE NO ACTION," + Util.NL() +
                                    "ADD CONSTRAINT \"pixel-ihd_area_fkey\" FOREIGN KEY (pxl_ihd_area_id) REFERENCES public.ihd_area(ihd_id) MATCH SIMPLE ON UPDATE NO ACTION ON DELETE NO ACTION," + Util.NL() +
                                    "ADD CONSTRAINT \"pixel-management_region_fkey\" FOREIGN KEY (pxl_management_region_id) REFERENCES public.management_region(mnr_id) MATCH SIMPLE ON UPDATE NO ACTION ON DELETE NO ACTION," + Util.NL() +
                                    "ADD CONSTRAINT \"pixel-owner_category_fkey\" FOREIGN KEY (pxl_owner_category_id) REFERENCES public.owner_category(own_id) MATCH SIMPLE ON UPDATE NO ACTION ON DELETE NO ACTION," + Util.NL() +
                                    "ADD CONSTRAINT \"pixel-province_fkey\" FOREIGN KEY (pxl_province_id) REFERENCES public.province(prv_id) MATCH SIMPLE ON UPDATE NO ACTION ON DELETE NO ACTION," + Util.NL() +
                                    "ADD CONSTRAINT \"pixel-soil_series_fkey\" FOREIGN KEY (pxl_soil_series_id) REFERENCES public.soil_series(sse_id) MATCH SIMPLE ON UPDATE NO ACTION ON DELETE NO ACTION," + Util.NL() +
                                    "ADD CONSTRAINT \"pixel-species_fkey\" FOREIGN KEY (pxl_species_id) REFERENCES public.species(spc_id) MATCH SIMPLE ON UPDATE NO ACTION ON DELETE CASCADE," + Util.NL() +
                                    "ADD CONSTRAINT check_pxl_data_level CHECK (pxl_data_level > 0 AND pxl_data_level < 4);" + Util.NL() +
                                    "CREATE INDEX \"IX_pixel-climate_zone_fkey_pixel\" ON public.pixel USING btree (pxl_climate_zone_id) TABLESPACE pg_default;" + Util.NL() +
                                    "CREATE INDEX \"IX_pixel-ecoregion_fkey_pixel\" ON public.pixel USING btree (pxl_ecoregion_id) TABLESPACE pg_default;" + Util.NL() +
                                    "CREATE INDEX \"IX_pixel-forest_fkey\" ON public.pixel USING btree (pxl_forest_id) TABLESPACE pg_default;" + Util.NL() +
                                    "CREATE INDEX \"IX_pixel-forest_grouping_fkey_pixel\" ON public.pixel USING btree (pxl_forest_grouping_id) TABLESPACE pg_default;" + Util.NL() +
                                    "CREATE INDEX \"IX_pixel-ihd_area_fkey_pixel\" ON public.pixel USING btree (pxl_ihd_area_id) TABLESPACE pg_default;" + Util.NL() +
                                    "CREATE INDEX \"IX_pixel-management_region_fkey_pixel\" ON public.pixel USING btree (pxl_management_region_id) TABLESPACE pg_default;" + Util.NL() +
                                    "CREATE INDEX \"IX_pixel-owner_category_fkey_pixel\" ON public.pixel USING btree (pxl_owner_category_id) TABLESPACE pg_default;" + Util.NL() +
                                    "CREATE INDEX \"IX_pixel-province_fkey_pixel\" ON public.pixel USING btree (pxl_province_id) TABLESPACE pg_default;" + Util.NL() +
                                    "CREATE INDEX \"IX_pixel-soil_series_fkey_pixel\" ON public.pixel USING btree (pxl_soil_series_id) TABLESPACE pg_default;" + Util.NL() +
                                    "CREATE INDEX \"IX_pixel-species_fkey_pixel\" ON public.pixel USING btree (pxl_species_id) TABLESPACE pg_default;" + Util.NL() +
                                    "CREATE INDEX IX_pixel_stand_fkey ON public.pixel USING btree (pxl_stand_id) TABLESPACE pg_default;" + Util.NL() +
                                    "CREATE INDEX IX_pixel_zone_fkey ON public.pixel USING btree (pxl_zone_id) TABLESPACE pg_default;" + Util.NL() +
                                    "CREATE INDEX idx_pixel_pxl_data_level ON public.pixel USING btree (pxl_data_level) TABLESPACE pg_default;" + Util.NL() +
                                    "CREATE INDEX pxl_index ON pixel(pxl_id);" + Util.NL();
                    // Views are appended only after the table, constraints and indexes, because
                    // CASCADE removed them with the old table and CREATE VIEW needs pixel and its
                    // columns to exist.
                    sql_script += sql_map_output_hard_data;
                    // vi_forest_full reads only base tables, so it has no ordering need relative
                    // to the other views.
                    sql_script += sql_forest_full;
                    // Each full view is added before its list view, since the list view selects
                    // from it. Swapping such a pair would make the list view fail to create.
                    sql_script += sql_empirical_model_number2_output_hard_data_full_nl_n2;
                    // The n2 list is created right after the view it reads from.
                    sql_script += sql_empirical_model_number2_output_hard_data_toon_n2;
                    // The n1 pair comes last; the same strings were already handed to
                    // SwitchForestGrouping above.
                    sql_script += sql_empirical_model_number2_output_hard_data_full_nl_n1;
                    // Closes the script; at this point it holds drop, copy, constraints, indexes
                    // and six views in that order.
                    sql_script += sql_empirical_model_number2_output_hard_data_toon_n1;
                    // One call sends the whole script, and its statements run in the order
                    // appended. The basemap paths and helper calls above have already been applied
                    // before this point.
                    DataUtil.Instance.ExecuteScript(sql_script);
                    break;
                case 2020: // select all pixels from pixel_2020
                    // For 2020 the suffix _2020 is put back between base name and extension.
                    // C:\data\map.tif and C:\data\map_2020.tif both become C:\data\map_2020.tif,
                    // so repeated switches never stack suffixes.
                    Config.Instance.Basemaps_List[3].Filepath = basemap_folder + basemap_basename + "_"+pixel_table_year.ToString() + "." + file_extention;
                    // Entry 4 gets the same suffix, keeping both basemaps on one year.
                    Config.Instance.Basemaps_List[4].Filepath = basemap_folder2 + basemap_basename2 + "_"+pixel_table_year.ToString() + "." + file_extention2;
                    // Unlike the 2010 case, each helper here receives pixel_table_year itself,
                    // except SwitchClimateZone and SwitchForestGrouping, which take 39.
                    SwitchManagementRegion(pixel_table_year);
                    // Gets 2020 here, where the 2010 case passes 2008.
                    SwitchBenefitOther(pixel_table_year);
                    SwitchBenefitTrunkWoudSpecies(pixel_table_year);
                    // 39 replaces the 38 used for 2010, for both SwitchClimateZone and
                    // SwitchForestGrouping.
                    SwitchClimateZone(39);
                    // Receives the same n1 view strings as in the 2010 case, since those strings
                    // do not depend on the year.
                    SwitchForestGrouping(39, sql_empirical_model_number2_output_hard_data_full_nl_n1, sql_empirical_model_number2_output_hard_data_toon_n1);
                    SwitchStandardRotationTime(pixel_table_year);
                    // Copies pixel_2020 instead of pixel_2010. The constraint, index and view
                    // statements that follow are identical to the 2010 block, so a change to one
                    // block must also be made in the other.
                    sql_script += "CREATE TABLE pixel AS SELECT * FROM pixel_2020;" + Util.NL();
                    // The rows of pixel_2020 must satisfy the same keys and check, or this ALTER
                    // fails and the statements after it do not build on a constrained table.
                    sql_script +=   "ALTER TABLE pixel" + Util.NL() +
                                    "ADD CONSTRAINT pixel_pkey PRIMARY KEY (pxl_id)," + Util.NL() +
                                    "ADD CONSTRAINT unique_pixel_raster_id UNIQUE (pxl_raster_id)," + Util.NL() +
                                    "ADD CONSTRAINT \"pixel-climate_zone_fkey\" FOREIGN KEY (pxl_climate_zone_id) REFERENCES public.climate_zone(clz_id) MATCH SIMPLE ON UPDATE NO ACTION ON DELETE NO ACTION," + Util.NL() +
                                    "ADD CONSTRAINT \"pixel-ecoregion_fkey\" FOREIGN KEY (pxl_ecoregion_id) REFERENCES public.ecoregion(ecr_id) MATCH SIMPLE ON UPDATE NO ACTION ON DELETE NO ACTION," + Util.NL() +
                                    "ADD CONSTRAINT \"pixel-forest_grouping_fkey\" FOREIGN KEY (pxl_forest_grouping_id) REFERENCES public.forest_grouping(frg_id) MATCH SIMPLE ON UPDATE NO ACTION ON DELETE NO ACTION," + Util.NL() +
                                    "ADD CONSTRAINT \"pixel-ihd_area_fkey\" FOREIGN KEY (pxl_ihd_area_id) REFERENCES public.ihd_area(ihd_id) MATCH SIMPLE ON UPDATE NO ACTION ON DELETE NO ACTION," + Util.NL() +
                                    "ADD CONSTRAINT \"pixel-management_region_fkey\" FOREIGN KEY (pxl_management_region_id) REFERENCES public.management_region(mnr_id) MATCH SIMPLE ON UPDATE NO ACTION ON DELETE NO ACTION," + Util.NL() +
                                    "ADD CONSTRAINT \"pixel-owner_category_fkey\" FOREIGN KEY (pxl_owner_category_id) REFERENCES public.owner_category(own_id) MATCH SIMPLE ON UPDATE NO ACTION ON DELETE NO ACTION," + Util.NL() +
                                    "ADD CONSTRAINT \"pixel-province_fkey\" FOREIGN KEY (pxl_province_id) REFERENCES public.province(prv_id) MATCH SIMPLE ON UPDATE NO ACTION ON DELETE NO ACTION," + Util.NL() +
                                    "ADD CONSTRAINT \"pixel-soil_series_fkey\" FOREIGN KEY (pxl_soil_series_id) REFERENCES public.soil_series(sse_id) MATCH SIMPLE ON UPDATE NO ACTION ON DELETE NO ACTION," + Util.NL() +
                                    "ADD CONSTRAINT \"pixel-species_fkey\" FOREIGN KEY (pxl_species_id) REFERENCES public.species(spc_id) MATCH SIMPLE ON UPDATE NO ACTION ON DELETE CASCADE," + Util.NL() +
                                    "ADD CONSTRAINT check_pxl_data_level CHECK (pxl_data_level > 0 AND pxl_data_level < 4);" + Util.NL() +
                                    "CREATE INDEX \"IX_pixel-climate_zone_fkey_pixel\" ON public.pixel USING btree (pxl_climate_zone_id) TABLESPACE pg_default;" + Util.NL() +
                                    "CREATE INDEX \"IX_pixel-ecoregion_fkey_pixel\" ON public.pixel USING btree (pxl_ecoregion_id) TABLESPACE pg_default;" + Util.NL() +
                                    "CREATE INDEX \"IX_pixel-forest_fkey\" ON public.pixel USING btree (pxl_forest_id) TABLESPACE pg_default;" + Util.NL() +
                                    "CREATE INDEX \"IX_pixel-forest_grouping_fkey_pixel\" ON public.pixel USING btree (pxl_forest_grouping_id) TABLESPACE pg_default;" + Util.NL() +
                                    "CREATE INDEX \"IX_pixel-ihd_area_fkey_pixel\" ON public.pixel USING btree (pxl_ihd_area_id) TABLESPACE pg_default;" + Util.NL() +
                                    "CREATE INDEX \"IX_pixel-management_region_fkey_pixel\" ON public.pixel USING btree (pxl_management_region_id) TABLESPACE pg_default;" + Util.NL() +
                                    "CREATE INDEX \"IX_pixel-owner_category_fkey_pixel\" ON public.pixel USING btree (pxl_owner_category_id) TABLESPACE pg_default;" + Util.NL() +
                                    "CREATE INDEX \"IX_pixel-province_fkey_pixel\" ON public.pixel USING btree (pxl_province_id) TABLESPACE pg_default;" + Util.NL() +
                                    "CREATE INDEX \"IX_pixel-soil_series_fkey_pixel\" ON public.pixel USING btree (pxl_soil_series_id) TABLESPACE pg_default;" + Util.NL() +
                                    "CREATE INDEX \"IX_pixel-species_fkey_pixel\" ON public.pixel USING btree (pxl_species_id) TABLESPACE pg_default;" + Util.NL() +
                                    "CREATE INDEX IX_pixel_stand_fkey ON public.pixel USING btree (pxl_stand_id) TABLESPACE pg_default;" + Util.NL() +
                                    "CREATE INDEX IX_pixel_zone_fkey ON public.pixel USING btree (pxl_zone_id) TABLESPACE pg_default;" + Util.NL() +
                                    "CREATE INDEX idx_pixel_pxl_data_level ON public.pixel USING btree (pxl_data_level) TABLESPACE pg_default;" + Util.NL() +
                                    "CREATE INDEX pxl_index ON pixel(pxl_id);" + Util.NL();
                    // Views are recreated in the same order as for 2010, with each full view
                    // before its list view.
                    sql_script += sql_map_output_hard_data;
                    sql_script += sql_forest_full;
                    sql_script += sql_empirical_model_number2_output_hard_data_full_nl_n2;
                    sql_script += sql_empirical_model_number2_output_hard_data_toon_n2;
                    sql_script += sql_empirical_model_number2_output_hard_data_full_nl_n1;
                    sql_script += sql_empirical_model_number2_output_hard_data_toon_n1;
                    // As in the 2010 case, this is the only point where the pixel table in the
                    // database is replaced.
                    DataUtil.Instance.ExecuteScript(sql_script);
                    break;
                // Any other year, including 0 or a negative value, lands here.
                default:
                    // Nothing is executed in this branch. The drop statements gathered in
                    // sql_script are never sent, no helper runs, and both basemap paths keep their
                    // current value, so the database and settings stay as they were.
                    MessageBox.Show("Pixel table of year " + pixel_table_year.ToString() + " does not exist." + Util.NL(2) +
                                    "The previously present pixel table in the database is used.");
                    break;
            }


        }
    }
}
