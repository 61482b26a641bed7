/*
 * Swaps versioned reference tables in a PostgreSQL database by building one SQL script per call
 * and passing it to DataUtil.Instance.ExecuteScript. Each table method drops the live table,
 * recreates it as a copy of the snapshot table chosen by a year or version number, and then
 * re-adds the keys and indexes that a copy does not carry over. Only the listed case values do any
 * work; any other value shows a message box and sends nothing to the database. The rotation-time
 * method does not rebuild a table but updates species rows in place. The methods share no state.
 */
using System.Windows.Forms;
using Util_Library;

namespace Sim4Tree.Classes
{
    public partial class DataSim4Tree
    {
        /// <summary>
        /// Switch benefit_other
        /// </summary>
        public void SwitchBenefitOther(int prices_year)
        {
            // CASCADE also drops objects that depend on the table, such as views or foreign keys
            // in other tables that point at it; this script does not re-add those.
            string query = "DROP TABLE IF EXISTS benefit_other CASCADE;" + Util.NL(1);

            // Only 2008 and 2020 have snapshot tables here; the two branches differ only in the
            // source table name.
            switch (prices_year)
            {
                case 2008:
                    // CREATE TABLE AS copies columns and rows but no constraints or indexes, which
                    // is why the ALTER TABLE below re-adds the primary key, unique key and foreign
                    // key.
                    query = query + "CREATE TABLE benefit_other AS SELECT * FROM benefit_other_2008;" + Util.NL(1);
                    query = query + "ALTER TABLE benefit_other" + Util.NL(1);
                    // The ADD CONSTRAINT clauses form one ALTER TABLE statement: every clause but
                    // the last ends with a comma and the last ends with a semicolon, so keep that
                    // punctuation when adding or removing a clause.
                    query = query + "ADD CONSTRAINT benefit_other_pkey PRIMARY KEY (beg_id)," + Util.NL(1);
                    query = query + "ADD CONSTRAINT benefit_other_beg_viewing_order_key UNIQUE (beg_viewing_order)," + Util.NL(1);
                    // The ALTER fails if any beg_cost_benefit_moment_id in the snapshot has no
                    // matching cbm_id in cost_benefit_moment, or if beg_id or beg_viewing_order
                    // holds duplicates.
                    query = query + "ADD CONSTRAINT \"benefit_other-cost_benefit_moment_fkey\" FOREIGN KEY (beg_cost_benefit_moment_id)" + Util.NL(1);
                    query = query + "REFERENCES public.cost_benefit_moment(cbm_id) MATCH SIMPLE ON UPDATE NO ACTION ON DELETE NO ACTION;" + Util.NL(1);
                    // The drop and the rebuild go to the database together as one script, and only
                    // after the whole string is built.
                    DataUtil.Instance.ExecuteScript(query);
                    break;

                case 2020:
                    query = query + "CREATE TABLE benefit_other AS SELECT * FROM benefit_other_2020;" + Util.NL(1);
                    query = query + "ALTER TABLE benefit_other" + Util.NL(1);
                    query = query + "ADD CONSTRAINT benefit_other_pkey PRIMARY KEY (beg_id)," + Util.NL(1);
                    query = query + "ADD CONSTRAINT benefit_other_beg_viewing_order_key UNIQUE (beg_viewing_order)," + Util.NL(1);
                    query = query + "ADD CONSTRAINT \"benefit_other-cost_benefit_moment_fkey\" FOREIGN KEY (beg_cost_benefit_moment_id)" + Util.NL(1);
                    query = query + "REFERENCES public.cost_benefit_moment(cbm_id) MATCH SIMPLE ON UPDATE NO ACTION ON DELETE NO ACTION;" + Util.NL(1);
                    DataUtil.Instance.ExecuteScript(query);
                    break;

                default:
                    // The query string holding the DROP is discarded here without being executed,
                    // so the table already in the database is left as it is.
                    MessageBox.Show("Prices year " + prices_year.ToString() + " does not exist." + Util.NL(2) + "The previously present management year in the database is used.");
                    break;
            }
        }

        /// <summary>
        /// Switch benefit_trunk_woud_species
        /// </summary>
        public void SwitchBenefitTrunkWoudSpecies(int prices_year)
        {
            // Same drop-and-rebuild pattern as SwitchBenefitOther, with a composite unique key and
            // two foreign keys instead of one.
            string query = "DROP TABLE IF EXISTS benefit_trunk_woud_species CASCADE;" + Util.NL(1);

            switch (prices_year)
            {
                case 2008:
                    query = query + "CREATE TABLE benefit_trunk_woud_species AS SELECT * FROM benefit_trunk_woud_species_2008;" + Util.NL(1);
                    query = query + "ALTER TABLE benefit_trunk_woud_species" + Util.NL(1);
                    query = query + "ADD CONSTRAINT benefit_trunk_woud_species_pkey PRIMARY KEY (btws_id)," + Util.NL(1);
                    // At most one row per pair of diameter class and species; a snapshot with a
                    // repeated pair makes this ALTER fail.
                    query = query + "ADD CONSTRAINT benefit_trunk_woud_species_unique UNIQUE (btws_diameter_class_id, btws_species_id)," + Util.NL(1);
                    query = query + "ADD CONSTRAINT \"benefit_trunk_woud_species-diameter_class_fkey\" FOREIGN KEY (btws_diameter_class_id)" + Util.NL(1);
                    // NO ACTION means a diameter_class row that is still referenced here cannot be
                    // deleted.
                    query = query + "REFERENCES public.diameter_class(dmc_id) MATCH SIMPLE ON UPDATE NO ACTION ON DELETE NO ACTION," + Util.NL(1);
                    query = query + "ADD CONSTRAINT \"benefit_trunk_woud_species-species_fkey\" FOREIGN KEY (btws_species_id)" + Util.NL(1);
                    // ON DELETE CASCADE means that deleting a species row also deletes its rows in
                    // this table.
                    query = query + "REFERENCES public.species (spc_id) MATCH SIMPLE ON UPDATE NO ACTION ON DELETE CASCADE;" + Util.NL(1);
                    DataUtil.Instance.ExecuteScript(query);
                    break;

                case 2020:
                    // Identical to the 2008 branch apart from reading
                    // benefit_trunk_woud_species_2020.
                    query = query + "CREATE TABLE benefit_trunk_woud_species AS SELECT * FROM benefit_trunk_woud_species_2020;" + Util.NL(1);
                    query = query + "ALTER TABLE benefit_trunk_woud_species" + Util.NL(1);
                    query = query + "ADD CONSTRAINT benefit_trunk_woud_species_pkey PRIMARY KEY (btws_id)," + Util.NL(1);
                    query = query + "ADD CONSTRAINT benefit_trunk_woud_species_unique UNIQUE (btws_diameter_class_id, btws_species_id)," + Util.NL(1);
                    query = query + "ADD CONSTRAINT \"benefit_trunk_woud_species-diameter_class_fkey\" FOREIGN KEY (btws_diameter_class_id)" + Util.NL(1);
                    query = query + "REFERENCES public.diameter_class(dmc_id) MATCH SIMPLE ON UPDATE NO ACTION ON DELETE NO ACTION," + Util.NL(1);
                    query = query + "ADD CONSTRAINT \"benefit_trunk_woud_species-species_fkey\" FOREIGN KEY (btws_species_id)" + Util.NL(1);
                    query = query + "REFERENCES public.species (spc_id) MATCH SIMPLE ON UPDATE NO ACTION ON DELETE CASCADE;" + Util.NL(1);
                    DataUtil.Instance.ExecuteScript(query);
                    break;

                default:
                    // No script is run for other years, so the current table and its constraints
                    // stay.
                    MessageBox.Show("Prices year " + prices_year.ToString() + " does not exist." + Util.NL(2) + "The previously present management year in the database is used.");
                    break;
            }
        }

        /// <summary>
        /// Switch climate zone
        /// </summary>
        public void SwitchClimateZone(int version_nr)
        {
            // The index is dropped by name as well, because PostgreSQL index names share the
            // schema namespace with tables, and CREATE INDEX clz_index below would fail if that
            // name were still taken.
            string query = "DROP TABLE IF EXISTS climate_zone CASCADE;" + Util.NL(1);
            query = query + "DROP INDEX IF EXISTS clz_index;" + Util.NL(1);

            switch (version_nr)
            {
                // The selector is the version written without its dot: 38 picks the version3point8
                // snapshot and 39 the version3point9 one.
                case 38:
                    query = query + "CREATE TABLE climate_zone AS SELECT * FROM climate_zone_version3point8;" + Util.NL(1);
                    query = query + "ALTER TABLE climate_zone" + Util.NL(1);
                    query = query + "ADD CONSTRAINT climate_zone_pkey PRIMARY KEY (clz_id)," + Util.NL(1);
                    query = query + "ADD CONSTRAINT climate_zone_clz_description_en_key UNIQUE (clz_description_en)," + Util.NL(1);
                    // The semicolon here closes the ALTER TABLE, so the CREATE INDEX that follows
                    // is a separate statement.
                    query = query + "ADD CONSTRAINT climate_zone_clz_description_nl_key UNIQUE (clz_description_nl);" + Util.NL(1);
                    // The index is created after the table has been rebuilt, under the name that
                    // was freed at the top of the script.
                    query = query + "CREATE INDEX clz_index ON climate_zone(clz_id);" + Util.NL(1);
                    DataUtil.Instance.ExecuteScript(query);
                    break;

                case 39:
                    query = query + "CREATE TABLE climate_zone AS SELECT * FROM climate_zone_version3point9;" + Util.NL(1);
                    query = query + "ALTER TABLE climate_zone" + Util.NL(1);
                    query = query + "ADD CONSTRAINT climate_zone_pkey PRIMARY KEY (clz_id)," + Util.NL(1);
                    query = query + "ADD CONSTRAINT climate_zone_clz_description_en_key UNIQUE (clz_description_en)," + Util.NL(1);
                    query = query + "ADD CONSTRAINT climate_zone_clz_description_nl_key UNIQUE (clz_description_nl);" + Util.NL(1);
                    query = query + "CREATE INDEX clz_index ON climate_zone(clz_id);" + Util.NL(1);
                    DataUtil.Instance.ExecuteScript(query);
                    break;

                default:
                    // For any version other than 38 or 39, nothing is dropped or created.
                    MessageBox.Show("climate zone of version number " + version_nr.ToString() + " does not exist." + Util.NL(2) + "The previously present management year in the database is used.");
                    break;
            }
        }

        /// <summary>
        /// Switch forest grouping
        /// </summary>
        public void SwitchForestGrouping(int version_nr, string vi_empirical_model_number2_output_hard_data_full_n1_nl, string vi_empirical_model_number2_output_hard_data_toon_n1)
        {
            // Follows the same drop, copy, constrain and index steps as SwitchClimateZone, plus
            // two caller-supplied SQL fragments.
            string query = "DROP TABLE IF EXISTS forest_grouping CASCADE;" + Util.NL(1);
            query = query + "DROP INDEX IF EXISTS frg_index;" + Util.NL(1);

            switch (version_nr)
            {
                case 38:
                    query = query + "CREATE TABLE forest_grouping AS SELECT * FROM forest_grouping_version3point8;" + Util.NL(1);
                    query = query + "ALTER TABLE forest_grouping" + Util.NL(1);
                    query = query + "ADD CONSTRAINT forest_grouping_pkey PRIMARY KEY (frg_id)," + Util.NL(1);
                    query = query + "ADD CONSTRAINT forest_grouping_frg_name_en_key UNIQUE (frg_name_en)," + Util.NL(1);
                    query = query + "ADD CONSTRAINT forest_grouping_frg_name_nl_key UNIQUE (frg_name_nl);" + Util.NL(1);
                    query = query + "CREATE INDEX frg_index ON forest_grouping(frg_id);" + Util.NL(1);
                    // The two string arguments are appended as SQL text, unchanged, after the
                    // index step, so they run in the same script only once forest_grouping exists
                    // again. They need their own statement terminators, since nothing is added
                    // between or after them.
                    query = query + vi_empirical_model_number2_output_hard_data_full_n1_nl;
                    query = query + vi_empirical_model_number2_output_hard_data_toon_n1;
                    DataUtil.Instance.ExecuteScript(query);
                    break;

                case 39:
                    query = query + "CREATE TABLE forest_grouping AS SELECT * FROM forest_grouping_version3point9;" + Util.NL(1);
                    query = query + "ALTER TABLE forest_grouping" + Util.NL(1);
                    query = query + "ADD CONSTRAINT forest_grouping_pkey PRIMARY KEY (frg_id)," + Util.NL(1);
                    query = query + "ADD CONSTRAINT forest_grouping_frg_name_en_key UNIQUE (frg_name_en)," + Util.NL(1);
                    query = query + "ADD CONSTRAINT forest_grouping_frg_name_nl_key UNIQUE (frg_name_nl);" + Util.NL(1);
                    query = query + "CREATE INDEX frg_index ON forest_grouping(frg_id);" + Util.NL(1);
                    query = query + vi_empirical_model_number2_output_hard_data_full_n1_nl;
                    query = query + vi_empirical_model_number2_output_hard_data_toon_n1;
                    DataUtil.Instance.ExecuteScript(query);
                    break;

                default:
                    // The two SQL fragments passed in are not run either when the version is
                    // unknown.
                    MessageBox.Show("forest grouping of version number " + version_nr.ToString() + " does not exist." + Util.NL(2) + "The previously present management year in the database is used.");
                    break;
            }
        }

        /// <summary>
        /// Switch management region
        /// </summary>
        public void SwitchManagementRegion(int management_year)
        {
            // Here the selector is a management year rather than a prices year or version.
            string query = "DROP TABLE IF EXISTS management_region CASCADE;" + Util.NL(1);
            // Freed for the same reason as clz_index, so the CREATE INDEX mnr_index below does not
            // clash.
            query = query + "DROP INDEX IF EXISTS mnr_index;" + Util.NL(1);

            switch (management_year)
            {
                case 2010:
                    query = query + "CREATE TABLE management_region AS SELECT * FROM management_region_2010;" + Util.NL(1);
                    query = query + "ALTER TABLE management_region" + Util.NL(1);
                    query = query + "ADD CONSTRAINT management_region_pkey PRIMARY KEY (mnr_id)," + Util.NL(1);
                    query = query + "ADD CONSTRAINT management_region_mnr_name_en_key UNIQUE (mnr_name_en)," + Util.NL(1);
                    query = query + "ADD CONSTRAINT management_region_mnr_name_nl_key UNIQUE (mnr_name_nl)," + Util.NL(1);
                    query = query + "ADD CONSTRAINT \"management_region-province_fkey\" FOREIGN KEY(mnr_province_id)" + Util.NL(1);
                    // Every mnr_province_id in the snapshot must match a prv_id in
                    // public.province, or the ALTER fails.
                    query = query + "REFERENCES public.province(prv_id) MATCH SIMPLE ON UPDATE NO ACTION ON DELETE NO ACTION;" + Util.NL(1);
                    // A separate btree index on the foreign key column, stored in the default
                    // tablespace; the foreign key itself does not create one.
                    query = query + "CREATE INDEX \"IX_management_region-province_fkey_management_region\" ON management_region USING btree (mnr_province_id) TABLESPACE pg_default;" + Util.NL(1);
                    query = query + "CREATE INDEX mnr_index ON management_region(mnr_id);" + Util.NL(1);
                    DataUtil.Instance.ExecuteScript(query);
                    break;

                case 2020:
                    // Apart from reading management_region_2020, this branch repeats the 2010
                    // steps.
                    query = query + "CREATE TABLE management_region AS SELECT * FROM management_region_2020;" + Util.NL(1);
                    query = query + "ALTER TABLE management_region" + Util.NL(1);
                    query = query + "ADD CONSTRAINT management_region_pkey PRIMARY KEY (mnr_id)," + Util.NL(1);
                    query = query + "ADD CONSTRAINT management_region_mnr_name_en_key UNIQUE (mnr_name_en)," + Util.NL(1);
                    query = query + "ADD CONSTRAINT management_region_mnr_name_nl_key UNIQUE (mnr_name_nl)," + Util.NL(1);
                    query = query + "ADD CONSTRAINT \"management_region-province_fkey\" FOREIGN KEY(mnr_province_id)" + Util.NL(1);
                    query = query + "REFERENCES public.province(prv_id) MATCH SIMPLE ON UPDATE NO ACTION ON DELETE NO ACTION;" + Util.NL(1);
                    query = query + "CREATE INDEX \"IX_management_region-province_fkey_management_region\" ON management_region USING btree (mnr_province_id) TABLESPACE pg_default;" + Util.NL(1);
                    query = query + "CREATE INDEX mnr_index ON management_region(mnr_id);" + Util.NL(1);
                    DataUtil.Instance.ExecuteScript(query);
                    break;

                default:
                    // For any year other than 2010 or 2020, the existing management_region stays
                    // in place.
                    MessageBox.Show("Management year " + management_year.ToString() + " does not exist." + Util.NL(2) + "The previously present management year in the database is used.");
                    break;
            }
        }

        /// <summary>
        /// Switch standard rotation times
        /// </summary>
        public void SwitchStandardRotationTime(int year)
        {
            // Starts empty because this method only updates rows and never drops a table.
            string query = "";

            switch (year)
            {
                case 2010:
                    // Rows are matched on the Dutch species name; if a name is absent, that UPDATE
                    // changes zero rows with no error, and species not listed keep their current
                    // rotation time.
                    query = query + "UPDATE species SET spc_standard_rotation_time = 90 WHERE spc_name_nl = 'Corsicaanse den';" + Util.NL(1);
                    query = query + "UPDATE species SET spc_standard_rotation_time = 90 WHERE spc_name_nl = 'Gewone esdoorn';" + Util.NL(1);
                    query = query + "UPDATE species SET spc_standard_rotation_time = 80 WHERE spc_name_nl = 'Lork';" + Util.NL(1);
                    query = query + "UPDATE species SET spc_standard_rotation_time = 90 WHERE spc_name_nl = 'Ruwe berk';" + Util.NL(1);
                    query = query + "UPDATE species SET spc_standard_rotation_time = 90 WHERE spc_name_nl = 'Zwarte els';" + Util.NL(1);
                    // All five updates are sent in one script.
                    DataUtil.Instance.ExecuteScript(query);
                    break;

                case 2020:
                    // The 2020 values are 10 lower than those for 2010 for four species, and 30
                    // lower for Zwarte els: 90 becomes 60.
                    query = query + "UPDATE species SET spc_standard_rotation_time = 80 WHERE spc_name_nl = 'Corsicaanse den';" + Util.NL(1);
                    query = query + "UPDATE species SET spc_standard_rotation_time = 80 WHERE spc_name_nl = 'Gewone esdoorn';" + Util.NL(1);
                    query = query + "UPDATE species SET spc_standard_rotation_time = 70 WHERE spc_name_nl = 'Lork';" + Util.NL(1);
                    query = query + "UPDATE species SET spc_standard_rotation_time = 80 WHERE spc_name_nl = 'Ruwe berk';" + Util.NL(1);
                    query = query + "UPDATE species SET spc_standard_rotation_time = 60 WHERE spc_name_nl = 'Zwarte els';" + Util.NL(1);
                    DataUtil.Instance.ExecuteScript(query);
                    break;

                default:
                    // With no matching year the empty query is dropped, so the stored rotation
                    // times stay as they are.
                    MessageBox.Show("Year " + year.ToString() + " does not exist." + Util.NL(2) + "The previously year in the database is used.");
                    break;
            }
        }
    }
}
