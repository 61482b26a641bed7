/*
 * Switches the database between stored variants of the pixel, scenario pixel, model species and
 * empirical yield tables, then writes ecosystem-service values into output_hard_data. Each Switch
 * method builds one SQL script and runs it through DataUtil.Instance.ExecuteScript. Unknown years
 * or scenario numbers only show a MessageBox and leave the database as it was. Both yield-table
 * switches first call SwitchModelSpecies_ModelSpeciesDerivative, which runs its own script before
 * the caller's script runs. Output_hard_data_Update_Ecoservice fills ecoservice columns either
 * pixel by pixel from flexible yield tables built on scaled thinning intervals, or with one
 * set-based UPDATE from the model's output view.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using Npgsql;
using Util_Library;
using System.Diagnostics;
using System.Windows.Forms;

namespace Sim4Tree.Classes
{
    public partial class DataSim4Tree
    {
        /// <summary>
        /// Swaps which stored pixel table is named pixel, using the single-row table
        /// pixel_table_last_used to record which stored name the current pixel table came from.
        /// SwitchManagementRegion is called for a known year even when no rename follows.
        /// </summary>
        public void SwitchPixelTableNotUsed(int pixel_table_year)
        {
            string vsql_select;
            string vsql_update;

            // Rows[0] needs at least one row in pixel_table_last_used; the name read here decides
            // whether a rename is needed at all.
            vsql_select = "SELECT * FROM pixel_table_last_used;" + Util.NL(1);
            string vlast_used_pixel_table = DataUtil.Instance.ExecuteSimpleQuery("pixel_table_last_used", vsql_select).Rows[0]["name"].ToString();

            vsql_update = "DO $$" + Util.NL(1);
            vsql_update += "BEGIN" + Util.NL(1);
            vsql_update += "EXECUTE format('ALTER TABLE pixel RENAME TO %I ', (SELECT * FROM pixel_table_last_used));" + Util.NL(1);
            vsql_update += "END $$;" + Util.NL(1);

            // Example: the registry holds pixel_2010 and 2020 is requested. The script renames
            // pixel to pixel_2010, renames pixel_2020 to pixel, and sets the registry to
            // pixel_2020. Requesting 2010 again would execute nothing.
            switch (pixel_table_year)
            {
                case 2010:
                    SwitchManagementRegion(2010);
                    // When the requested table is already in place, the built script is dropped
                    // unexecuted, because renaming pixel to its own stored name and back would
                    // only repeat work.
                    if (vlast_used_pixel_table != "pixel_2010")
                    {
                        vsql_update += "ALTER TABLE pixel_2010 RENAME TO pixel;" + Util.NL(1);
                        // The registry update lives in the same script as the renames, so the next
                        // call reads the name of the table now sitting under pixel.
                        vsql_update += "UPDATE pixel_table_last_used SET name = 'pixel_2010';" + Util.NL(1);
                        DataUtil.Instance.ExecuteScript(vsql_update);
                    }
                    break;
                case 2020:
                    SwitchManagementRegion(2020);
                    if (vlast_used_pixel_table != "pixel_2020")
                    {
                        vsql_update += "ALTER TABLE pixel_2020 RENAME TO pixel;" + Util.NL(1);
                        vsql_update += "UPDATE pixel_table_last_used SET name = 'pixel_2020';" + Util.NL(1);
                        DataUtil.Instance.ExecuteScript(vsql_update);
                    }
                    break;
                // For any year other than 2010 or 2020, nothing is executed and
                // SwitchManagementRegion is not called.
                default:
                    MessageBox.Show("Pixel table of year " + pixel_table_year.ToString() + " does not exist." +
                                    Util.NL(2) +
                                    "The previously present pixel table in the database is used.");
                    break;
            }
        }

        /// <summary>
        /// Rebuilds pxl_s as a full copy of one of pxl_s0 to pxl_s5, chosen by scenario_number.
        /// CREATE TABLE AS copies rows and column types but not keys or indexes of the source.
        /// </summary>
        public void SwitchScenarioPixelTable(int scenario_number)
        {
            string vsql_update;

            // The drop is only sent together with a CREATE. For numbers outside 0 to 5 the script
            // is never executed, so the existing pxl_s remains.
            vsql_update = "DROP TABLE IF EXISTS pxl_s;" + Util.NL(1);

            switch (scenario_number)
            {
                case 0:
                    vsql_update = vsql_update + "CREATE TABLE pxl_s AS SELECT * FROM pxl_s0;" + Util.NL(1);
                    DataUtil.Instance.ExecuteScript(vsql_update);
                    break;
                case 1:
                    vsql_update = vsql_update + "CREATE TABLE pxl_s AS SELECT * FROM pxl_s1;" + Util.NL(1);
                    DataUtil.Instance.ExecuteScript(vsql_update);
                    break;
                case 2:
                    vsql_update = vsql_update + "CREATE TABLE pxl_s AS SELECT * FROM pxl_s2;" + Util.NL(1);
                    DataUtil.Instance.ExecuteScript(vsql_update);
                    break;
                case 3:
                    vsql_update = vsql_update + "CREATE TABLE pxl_s AS SELECT * FROM pxl_s3;" + Util.NL(1);
                    DataUtil.Instance.ExecuteScript(vsql_update);
                    break;
                case 4:
                    vsql_update = vsql_update + "CREATE TABLE pxl_s AS SELECT * FROM pxl_s4;" + Util.NL(1);
                    DataUtil.Instance.ExecuteScript(vsql_update);
                    break;
                case 5:
                    vsql_update = vsql_update + "CREATE TABLE pxl_s AS SELECT * FROM pxl_s5;" + Util.NL(1);
                    DataUtil.Instance.ExecuteScript(vsql_update);
                    break;                
                // Example: scenario_number 6 reaches this branch, shows the message and keeps the
                // current pxl_s untouched.
                default:
                    MessageBox.Show("Scenario number " + scenario_number.ToString() + " does not exist." +
                                    Util.NL(2) +
                                    "The previously present scenario in the database is used.");
                    break;
            } 
        }

        /// <summary>
        /// Replaces model_species and model_species_derivative with the copies for 1996 or 2020. It
        /// then restores the primary keys, unique pairs, foreign keys and indexes, because CREATE
        /// TABLE AS carries none of them over.
        /// </summary>
        public void SwitchModelSpecies_ModelSpeciesDerivative(int year_yield_tables)
        {
            string vsql_update;

            // CASCADE also drops objects that depend on these tables, such as views and foreign
            // keys pointing at them. Callers therefore recreate or reload their dependent objects
            // afterwards.
            vsql_update = "DROP TABLE IF EXISTS model_species CASCADE;" + Util.NL(1);
            vsql_update = vsql_update + "DROP TABLE IF EXISTS model_species_derivative CASCADE;" + Util.NL(1);

            // Both year branches build the same statements and differ only in the source table
            // suffix. A new year needs its own model_species_YEAR and
            // model_species_derivative_YEAR tables and a matching case.
            switch (year_yield_tables)
            {
                case 1996:
                    vsql_update = vsql_update + "CREATE TABLE model_species AS SELECT * FROM model_species_1996;" + Util.NL(1);
                    vsql_update = vsql_update + "ALTER TABLE model_species" + Util.NL(1); 
                    // The primary key on msp_id must exist before model_species_derivative is
                    // built, since its foreign key references model_species(msp_id). That is why
                    // model_species is rebuilt first.
                    vsql_update = vsql_update + "ADD CONSTRAINT model_species_pkey PRIMARY KEY (msp_id)," + Util.NL(1); 
                    // The unique constraint allows each (model, species) pair only once. Duplicate
                    // pairs in the source table make the ALTER fail, which stops the script.
                    vsql_update = vsql_update + "ADD CONSTRAINT model_species_unique UNIQUE (msp_model_id, msp_species_id)," + Util.NL(1); 
                    vsql_update = vsql_update + "ADD CONSTRAINT \"model_species_model-fkey\" FOREIGN KEY (msp_model_id) REFERENCES public.model(mod_id) MATCH SIMPLE ON UPDATE NO ACTION ON DELETE NO ACTION," + Util.NL(1);
                    vsql_update = vsql_update + "ADD CONSTRAINT \"model_species-model_management_scenario_fkey\" FOREIGN KEY (msp_standard_model_management_scenario_id) REFERENCES public.model_management_scenario(mms_id) MATCH SIMPLE ON UPDATE NO ACTION ON DELETE NO ACTION," + Util.NL(1);
                    vsql_update = vsql_update + "ADD CONSTRAINT \"model_species-species_fkey\" FOREIGN KEY (msp_species_id) REFERENCES public.species(spc_id) MATCH SIMPLE ON UPDATE NO ACTION ON DELETE NO ACTION;" + Util.NL(1);
                    vsql_update = vsql_update + "CREATE INDEX \"IX_model_species-model_fkey_model_species\" ON public.model_species USING btree (msp_model_id) TABLESPACE pg_default;" + Util.NL(1);
                    vsql_update = vsql_update + "CREATE INDEX \"IX_model_species-species_fkey_model_species\" ON public.model_species USING btree (msp_species_id) TABLESPACE pg_default;" + Util.NL(1);

                    // model_species_derivative is rebuilt only after model_species is complete, so
                    // its reference to msp_id resolves.
                    vsql_update = vsql_update + "CREATE TABLE model_species_derivative AS SELECT * FROM model_species_derivative_1996;" + Util.NL(1);
                    vsql_update = vsql_update + "ALTER TABLE model_species_derivative" + Util.NL(1);
                    vsql_update = vsql_update + "ADD CONSTRAINT model_species_derivative_pkey PRIMARY KEY (msd_id)," + Util.NL(1);
                    // Each model species entry can hold a given derived species only once.
                    vsql_update = vsql_update + "ADD CONSTRAINT model_species_derivative_unique UNIQUE (msd_model_species_id, msd_species_id)," + Util.NL(1);
                    vsql_update = vsql_update + "ADD CONSTRAINT \"model_species_derivative-model_species_fkey\" FOREIGN KEY (msd_model_species_id) REFERENCES public.model_species(msp_id) MATCH SIMPLE ON UPDATE NO ACTION ON DELETE NO ACTION," + Util.NL(1);
                    vsql_update = vsql_update + "ADD CONSTRAINT \"model_species_derivative-species_fkey\" FOREIGN KEY (msd_species_id) REFERENCES public.species(spc_id) MATCH SIMPLE ON UPDATE NO ACTION ON DELETE NO ACTION;" + Util.NL(1);
                    vsql_update = vsql_update + "CREATE INDEX \"IX_model_species_derivative-model_species_fkey_model_species_de\" ON public.model_species_derivative USING btree (msd_model_species_id) TABLESPACE pg_default;" + Util.NL(1);
                    vsql_update = vsql_update + "CREATE INDEX \"IX_model_species_derivative-species_fkey_model_species_derivati\" ON public.model_species_derivative USING btree (msd_species_id) TABLESPACE pg_default;" + Util.NL(1);

                    DataUtil.Instance.ExecuteScript(vsql_update);
                    break;
                case 2020:
                    vsql_update = vsql_update + "CREATE TABLE model_species AS SELECT * FROM model_species_2020;" + Util.NL(1);
                    vsql_update = vsql_update + "ALTER TABLE model_species" + Util.NL(1);
                    vsql_update = vsql_update + "ADD CONSTRAINT model_species_pkey PRIMARY KEY (msp_id)," + Util.NL(1);
                    vsql_update = vsql_update + "ADD CONSTRAINT model_species_unique UNIQUE (msp_model_id, msp_species_id)," + Util.NL(1);
                    vsql_update = vsql_update + "ADD CONSTRAINT \"model_species_model-fkey\" FOREIGN KEY (msp_model_id) REFERENCES public.model(mod_id) MATCH SIMPLE ON UPDATE NO ACTION ON DELETE NO ACTION," + Util.NL(1);
                    vsql_update = vsql_update + "ADD CONSTRAINT \"model_species-model_management_scenario_fkey\" FOREIGN KEY (msp_standard_model_management_scenario_id) REFERENCES public.model_management_scenario(mms_id) MATCH SIMPLE ON UPDATE NO ACTION ON DELETE NO ACTION," + Util.NL(1);
                    vsql_update = vsql_update + "ADD CONSTRAINT \"model_species-species_fkey\" FOREIGN KEY (msp_species_id) REFERENCES public.species(spc_id) MATCH SIMPLE ON UPDATE NO ACTION ON DELETE NO ACTION;" + Util.NL(1);
                    vsql_update = vsql_update + "CREATE INDEX \"IX_model_species-model_fkey_model_species\" ON public.model_species USING btree (msp_model_id) TABLESPACE pg_default;" + Util.NL(1);
                    vsql_update = vsql_update + "CREATE INDEX \"IX_model_species-species_fkey_model_species\" ON public.model_species USING btree (msp_species_id) TABLESPACE pg_default;" + Util.NL(1);

                    vsql_update = vsql_update + "CREATE TABLE model_species_derivative AS SELECT * FROM model_species_derivative_2020;" + Util.NL(1);
                    vsql_update = vsql_update + "ALTER TABLE model_species_derivative" + Util.NL(1);
                    vsql_update = vsql_update + "ADD CONSTRAINT model_species_derivative_pkey PRIMARY KEY (msd_id)," + Util.NL(1);
                    vsql_update = vsql_update + "ADD CONSTRAINT model_species_derivative_unique UNIQUE (msd_model_species_id, msd_species_id)," + Util.NL(1);
                    vsql_update = vsql_update + "ADD CONSTRAINT \"model_species_derivative-model_species_fkey\" FOREIGN KEY (msd_model_species_id) REFERENCES public.model_species(msp_id) MATCH SIMPLE ON UPDATE NO ACTION ON DELETE NO ACTION," + Util.NL(1);
                    vsql_update = vsql_update + "ADD CONSTRAINT \"model_species_derivative-species_fkey\" FOREIGN KEY (msd_species_id) REFERENCES public.species(spc_id) MATCH SIMPLE ON UPDATE NO ACTION ON DELETE NO ACTION;" + Util.NL(1);
                    vsql_update = vsql_update + "CREATE INDEX \"IX_model_species_derivative-model_species_fkey_model_species_de\" ON public.model_species_derivative USING btree (msd_model_species_id) TABLESPACE pg_default;" + Util.NL(1);
                    vsql_update = vsql_update + "CREATE INDEX \"IX_model_species_derivative-species_fkey_model_species_derivati\" ON public.model_species_derivative USING btree (msd_species_id) TABLESPACE pg_default;" + Util.NL(1);

                    DataUtil.Instance.ExecuteScript(vsql_update);
                    break;
                // For other years nothing runs, and both tables keep their previous contents.
                default:
                    MessageBox.Show("model_species & model_species_derivative of year " + year_yield_tables.ToString() + " does not exist." +
                                    Util.NL(2) + "The previously present yield table in the database is used.");
                    break;
            }
        }

        /// <summary>
        /// Recreates the empirical_model views as views over year-suffixed objects, after first
        /// switching model_species and model_species_derivative to the same year.
        /// </summary>
        public void SwitchYieldTableOfSpecificYearNotUsed(int year_yield_tables)
        {
            string vsql_update;

            // destroying views dependent on model_species or model_species_derivative
            vsql_update = "DROP VIEW IF EXISTS empirical_model_output;" + Util.NL(1);
            // The drops go from output to scenario to species location, the reverse of the
            // creation order below. If the cascade in the species switch has already removed these
            // views, IF EXISTS keeps the drops from failing.
            vsql_update = vsql_update + "DROP VIEW IF EXISTS empirical_model_scenario;" + Util.NL(1);
            vsql_update = vsql_update + "DROP VIEW IF EXISTS empirical_model_species_location;" + Util.NL(1);
            
            // The species switch executes its own script before this method's script runs. So the
            // views are recreated only after the new model_species tables exist.
            switch (year_yield_tables)
            {
                case 1996:
                    SwitchModelSpecies_ModelSpeciesDerivative(1996);
                    
                    // Views are created in the order species location, scenario, output, the
                    // reverse of the drops.
                    vsql_update = vsql_update + "CREATE VIEW empirical_model_species_location AS SELECT * FROM empirical_model_species_location_1996;" + Util.NL(1); 
                    vsql_update = vsql_update + "CREATE VIEW empirical_model_scenario AS SELECT * FROM empirical_model_scenario_1996;" + Util.NL(1);
                    vsql_update = vsql_update + "CREATE VIEW empirical_model_output AS SELECT * FROM empirical_model_output_1996;" + Util.NL(1);
                    
                    DataUtil.Instance.ExecuteScript(vsql_update);
                    break;
                case 2020:
                    SwitchModelSpecies_ModelSpeciesDerivative(2020);

                    vsql_update = vsql_update + "CREATE VIEW empirical_model_species_location AS SELECT * FROM empirical_model_species_location_2020;" + Util.NL(1);
                    vsql_update = vsql_update + "CREATE VIEW empirical_model_scenario AS SELECT * FROM empirical_model_scenario_2020;" + Util.NL(1);
                    vsql_update = vsql_update + "CREATE VIEW empirical_model_output AS SELECT * FROM empirical_model_output_2020;" + Util.NL(1);

                    DataUtil.Instance.ExecuteScript(vsql_update);
                    break;
                // An unknown year runs neither the species switch nor the view script.
                default:
                    MessageBox.Show("Yield table of year " + year_yield_tables.ToString() + " does not exist." +
                                    Util.NL(2) +
                                    "The previously present yield table in the database is used.");
                    break;
            }
        }

        /// <summary>
        /// Reloads the three empirical_model tables from year-specific CSV files in the
        /// application's Resources\YieldTables folder, after switching the model species tables to
        /// the same year.
        /// </summary>
        public void SwitchYieldTableOfSpecificYear(int year_yield_tables)
        {
            string empirical_model_folder;
            // Backslashes are replaced with the platform separator, so the same relative path
            // works where the separator is '/'.
            empirical_model_folder = (Util.ApplicationDirectory() + @"Resources\YieldTables\").Replace('\\', System.IO.Path.DirectorySeparatorChar);
            
            // emptying all empirical_model tables to create new relations between the tables

            string vsql_update_1;

            // TRUNCATE with CASCADE also empties tables holding foreign keys to these tables. The
            // truncates run in the same script as the loads, so the tables are never loaded on top
            // of old rows.
            vsql_update_1 = "TRUNCATE TABLE empirical_model_output CASCADE;" + Util.NL(1);
            vsql_update_1 = vsql_update_1 + "TRUNCATE TABLE empirical_model_scenario CASCADE;" + Util.NL(1);
            vsql_update_1 = vsql_update_1 + "TRUNCATE TABLE empirical_model_species_location CASCADE;" + Util.NL(1);

            // For an unknown year, neither the truncates nor the species switch run.
            switch (year_yield_tables)
            {
                case 1996:
                    // This switch runs immediately as its own script, so model_species is replaced
                    // before the truncates and COPY statements below are executed.
                    SwitchModelSpecies_ModelSpeciesDerivative(1996);

                    // COPY ... FROM a file path is read by the PostgreSQL server, so the folder
                    // must be reachable from the server process. Loading goes species location,
                    // then scenario, then output, following the id columns each table refers to.
                    vsql_update_1 = vsql_update_1 + "COPY empirical_model_species_location(emsl_id,emsl_model_id,emsl_species_id,emsl_climate_region_id,emsl_climate_zone_id,emsl_author,emsl_year)" + Util.NL(1);
                    vsql_update_1 = vsql_update_1 + "FROM '" + empirical_model_folder + @"empirical_model_species_location_1996.csv'" + Util.NL(1);
                    // Files are semicolon separated with a header line, and the text NA is loaded
                    // as NULL.
                    vsql_update_1 = vsql_update_1 + "WITH(format csv, delimiter ';', NULL 'NA', header);" + Util.NL(1);

                    vsql_update_1 = vsql_update_1 + "COPY empirical_model_scenario(ems_id,ems_empirical_model_species_location_id,ems_soil_suitability_id,ems_model_management_scenario_id)" + Util.NL(1);
                    vsql_update_1 = vsql_update_1 + "FROM '" + empirical_model_folder + @"empirical_model_scenario_1996.csv'" + Util.NL(1);
                    vsql_update_1 = vsql_update_1 + "WITH(format csv, delimiter ';', NULL 'NA', header);" + Util.NL(1);

                    vsql_update_1 = vsql_update_1 + "COPY empirical_model_output(emo_id,emo_empirical_model_scenario_id,emo_model_age_class_id,emo_ecoservice_1,emo_ecoservice_2,emo_ecoservice_3,emo_ecoservice_4,emo_ecoservice_5,emo_ecoservice_6,emo_ecoservice_7,emo_ecoservice_8,emo_ecoservice_9,emo_ecoservice_10,emo_ecoservice_11,emo_ecoservice_12)" + Util.NL(1);
                    vsql_update_1 = vsql_update_1 + "FROM '" + empirical_model_folder + @"empirical_model_output_1996.csv'" + Util.NL(1);
                    vsql_update_1 = vsql_update_1 + "WITH(format csv, delimiter ';', NULL 'NA', header);" + Util.NL(1);

                    DataUtil.Instance.ExecuteScript(vsql_update_1);
                    break;
                case 2020:
                    SwitchModelSpecies_ModelSpeciesDerivative(2020);

                    vsql_update_1 = vsql_update_1 + "COPY empirical_model_species_location(emsl_id,emsl_model_id,emsl_species_id,emsl_climate_region_id,emsl_climate_zone_id,emsl_author,emsl_year)" + Util.NL(1);
                    vsql_update_1 = vsql_update_1 + "FROM '" + empirical_model_folder + @"empirical_model_species_location_2020.csv'" + Util.NL(1);
                    vsql_update_1 = vsql_update_1 + "WITH(format csv, delimiter ';', NULL 'NA', header);" + Util.NL(1);

                    vsql_update_1 = vsql_update_1 + "COPY empirical_model_scenario(ems_id,ems_empirical_model_species_location_id,ems_soil_suitability_id,ems_model_management_scenario_id)" + Util.NL(1);
                    // For 2020 the scenario and output files are the _with_ratelpopulier variants,
                    // not plain 2020 files.
                    vsql_update_1 = vsql_update_1 + "FROM '" + empirical_model_folder + @"empirical_model_scenario_2020_with_ratelpopulier.csv'" + Util.NL(1);
                    vsql_update_1 = vsql_update_1 + "WITH(format csv, delimiter ';', NULL 'NA', header);" + Util.NL(1);

                    vsql_update_1 = vsql_update_1 + "COPY empirical_model_output(emo_id,emo_empirical_model_scenario_id,emo_model_age_class_id,emo_ecoservice_1,emo_ecoservice_2,emo_ecoservice_3,emo_ecoservice_4,emo_ecoservice_5,emo_ecoservice_6,emo_ecoservice_7,emo_ecoservice_8,emo_ecoservice_9,emo_ecoservice_10,emo_ecoservice_11,emo_ecoservice_12)" + Util.NL(1);
                    vsql_update_1 = vsql_update_1 + "FROM '" + empirical_model_folder + @"empirical_model_output_2020_with_ratelpopulier.csv'" + Util.NL(1);
                    vsql_update_1 = vsql_update_1 + "WITH(format csv, delimiter ';', NULL 'NA', header);" + Util.NL(1);

                    // In the 2020 data, ecoservice_4 values of 0 become NULL. ecoservice_4 is
                    // deliberately absent from the null-to-zero updates that follow, so those
                    // NULLs stay.
                    vsql_update_1 = vsql_update_1 + "UPDATE empirical_model_output SET emo_ecoservice_4 = NULL WHERE emo_ecoservice_4 = 0;" + Util.NL(1);

                    // Every other ecoservice column turns NULL, including values loaded from NA,
                    // into 0. Example: a row loaded with ecoservice_1 = NA and ecoservice_4 = 0
                    // ends with ecoservice_1 = 0 and ecoservice_4 = NULL.
                    vsql_update_1 = vsql_update_1 + "UPDATE empirical_model_output SET emo_ecoservice_1 = 0 WHERE emo_ecoservice_1 IS null;" + Util.NL(1);
                    vsql_update_1 = vsql_update_1 + "UPDATE empirical_model_output SET emo_ecoservice_2 = 0 WHERE emo_ecoservice_2 IS null;" + Util.NL(1);
                    vsql_update_1 = vsql_update_1 + "UPDATE empirical_model_output SET emo_ecoservice_3 = 0 WHERE emo_ecoservice_3 IS null;" + Util.NL(1);
                    vsql_update_1 = vsql_update_1 + "UPDATE empirical_model_output SET emo_ecoservice_5 = 0 WHERE emo_ecoservice_5 IS null;" + Util.NL(1);
                    vsql_update_1 = vsql_update_1 + "UPDATE empirical_model_output SET emo_ecoservice_6 = 0 WHERE emo_ecoservice_6 IS null;" + Util.NL(1);
                    vsql_update_1 = vsql_update_1 + "UPDATE empirical_model_output SET emo_ecoservice_7 = 0 WHERE emo_ecoservice_7 IS null;" + Util.NL(1);
                    vsql_update_1 = vsql_update_1 + "UPDATE empirical_model_output SET emo_ecoservice_8 = 0 WHERE emo_ecoservice_8 IS null;" + Util.NL(1);
                    vsql_update_1 = vsql_update_1 + "UPDATE empirical_model_output SET emo_ecoservice_9 = 0 WHERE emo_ecoservice_9 IS null;" + Util.NL(1);
                    vsql_update_1 = vsql_update_1 + "UPDATE empirical_model_output SET emo_ecoservice_10 = 0 WHERE emo_ecoservice_10 IS null;" + Util.NL(1);
                    vsql_update_1 = vsql_update_1 + "UPDATE empirical_model_output SET emo_ecoservice_11 = 0 WHERE emo_ecoservice_11 IS null;" + Util.NL(1);
                    vsql_update_1 = vsql_update_1 + "UPDATE empirical_model_output SET emo_ecoservice_12 = 0 WHERE emo_ecoservice_12 IS null;" + Util.NL(1);

                    DataUtil.Instance.ExecuteScript(vsql_update_1);
                    break;
                // Nothing is truncated or loaded for years other than 1996 and 2020.
                default:
                    MessageBox.Show("Yield table of year " + year_yield_tables.ToString() + " does not exist." +
                                    Util.NL(2) +
                                    "The previously present yield table in the database is used.");
                    break;
            }
        }

        /// <summary>
        /// Fills the ohd_ecoservice_n columns of output_hard_data for one time step. With
        /// Parameters.ScalingFactor set, it works per pixel from flexible yield tables; otherwise
        /// it copies the values from the model's output view in one statement.
        /// </summary>
        public void Output_hard_data_Update_Ecoservice(int beslissingsniveau, Model model, int time_step, string land_use_change_scenario)
        {
            bool scaling_factor = Parameters.ScalingFactor;
            bool linear_long_run_scaling = true; // entry point to program specific linear long-run scaling - if true scaling per 5-years
            int scenario_start_year = Parameters.StartYear;
            // This id is passed to Make_Output_hard_data_Extended2, whose results are then read
            // back from output_hard_data_extended2 below.
            string management_scenario_id = "45"; //needed for scaling first time step 2015 - 2025;
            
            string prefix_output_column_name = model.ModelPrefixOutputColumnName;

            if (scaling_factor)
            {
                Stopwatch.StartNew();
                Make_Output_hard_data_Extended2(management_scenario_id, time_step);

                string sql_land_use_change = "";
                string sql_select;

                // With a land-use change table and a time step after 0, pixels deforested in an
                // earlier step are excluded. Example: at time_step 3, pixels with pxl_def 1 or 2
                // are skipped, while pxl_def 0 (no deforestation) or 3 are kept.
                if (!string.IsNullOrEmpty(land_use_change_scenario) && time_step != 0)
                {
                    string sql_deforestation_pixel_id = "SELECT pxl_id" + Util.NL(1) +
                                                   "FROM " + land_use_change_scenario + Util.NL(1) +
                                                   "WHERE pxl_def != 0 AND pxl_def < " + time_step.ToString() + Util.NL(1);
                    sql_land_use_change = " AND ohd_pixel_id NOT IN (" + sql_deforestation_pixel_id + ")";
                }
 
                // Only pixels with a soil suitability id above 0 are processed, one distinct pixel
                // id per loop pass, in ascending order.
                sql_select = "SELECT DISTINCT ohd_pixel_id" + Util.NL(1) +
                                           "FROM output_hard_data" + Util.NL(1) +
                                           "WHERE ohd_soil_suitability_id >0" + sql_land_use_change + Util.NL(1) +
                                           "ORDER BY ohd_pixel_id;";
                foreach (DataRow pixel_id_row in DataUtil.Instance.ExecuteSimpleQuery("output_hard_data", sql_select).Rows)
                {
                    int ohd_pixel_id = int.Parse(pixel_id_row["ohd_pixel_id"].ToString());
                    string sql_select_output_hard_data_extended2 = "SELECT * FROM output_hard_data_extended2" + Util.NL(1) +
                                                               "WHERE ohd_pixel_id = " + ohd_pixel_id.ToString() + Util.NL(1) +
                                                               "ORDER BY ohd_time_step;";
                    
                    DataTable output_hard_data_extended2 = DataUtil.Instance.ExecuteSimpleQuery("output_hard_data_extended2", sql_select_output_hard_data_extended2);
                    // Expects exactly one extended row per pixel at this time step. ohd_time_step
                    // is read as Int16, and SingleOrDefault throws if two rows match.
                    DataRow output_hard_data_extended2_row_time_step = output_hard_data_extended2.AsEnumerable().SingleOrDefault(r => r.Field<Int16>("ohd_time_step") == time_step);

                    int ohd_species_id = int.Parse(output_hard_data_extended2_row_time_step["ohd_species_id"].ToString());
                    int ohd_soil_suitability_id = int.Parse(output_hard_data_extended2_row_time_step["ohd_soil_suitability_id"].ToString());
                    List<int> thinning_interval = new List<int>();
                    DataTable flexible_yield_table;
                    DataTable flexible_yield_table_Clean;
                    // Each entry in thinning_interval is the number of years to the next thinning,
                    // passed to GetFlexibleYieldTable. The loop below derives these intervals from
                    // the cubic coefficients a, b1, b2 and b3.
                    if (linear_long_run_scaling)
                    {
                        decimal ohd_tpa = Convert.ToDecimal(output_hard_data_extended2_row_time_step["a"]);
                        decimal ohd_tgv = Convert.ToDecimal(output_hard_data_extended2_row_time_step["b1"]);
                        decimal ohd_tsg = Convert.ToDecimal(output_hard_data_extended2_row_time_step["b2"]);
                        decimal ohd_tpt = Convert.ToDecimal(output_hard_data_extended2_row_time_step["b3"]);

                        int ohd_age = int.Parse(output_hard_data_extended2_row_time_step["ohd_age"].ToString());
                        // The calendar year reached at this time step, with 5 years per step.
                        // Subtracting the stand age gives the year the stand began.
                        int ohd_until_2085 = scenario_start_year + 5*time_step;
                        int ohd_until_2085_reverse_calc = ohd_until_2085 - ohd_age;

                        int thinning_times;
                        int age_class_scaling_at_2085;

                        List<decimal> differences = new List<decimal>() { decimal.Zero };
                        // Example with StartYear 2015 and time_step 2: the target year is 2025.
                        // Age 5 gives 2020, which is not before 2015, so thinning_times is 1 and
                        // scaling starts at 2020.
                        if (ohd_until_2085_reverse_calc >= scenario_start_year)
                        {
                            thinning_times = ohd_age/5;
                            age_class_scaling_at_2085 = ohd_until_2085_reverse_calc;
                        }
                        else
                        {
                            // Stands older than the scenario get a fixed 5-year interval for each
                            // 5 years before the start year, plus one. Example: age 30 at 2025
                            // started in 1995, giving (2015 - 1995)/5 + 1 = 5 fives.
                            int thinning_time1 = (scenario_start_year - ohd_until_2085_reverse_calc)/5 + 1;
                            thinning_interval.AddRange(Enumerable.Repeat(5, thinning_time1));

                            // In that older case, only the years from the start year onward are
                            // scaled. Example: (2025 - 2015)/5 - 1 = 1, so the loop runs for 2015
                            // and 2020.
                            thinning_times = (ohd_until_2085 - scenario_start_year) / 5 - 1;
                            age_class_scaling_at_2085 = scenario_start_year;
                        }
                        
                        // The loop runs thinning_times + 1 times, with x = start + 5k as the
                        // calendar year. Each pass appends one rounded interval, and
                        // differences[k] carries the rounding residue from the previous pass.
                        for (int k = 0; k < thinning_times + 1; k++)
                        {
                            decimal difference = differences[k];
                            // The interval is 5 times the cubic a + b1·x + b2·x² + b3·x³ evaluated
                            // at year x, computed in decimal.
                            decimal exact_ohd_volume_age = 5*(ohd_tpa + ohd_tgv*(age_class_scaling_at_2085 + 5*k) +
                                                                    ohd_tsg*(age_class_scaling_at_2085 + 5*k)*(age_class_scaling_at_2085 + 5*k) +
                                                                    ohd_tpt*(age_class_scaling_at_2085 + 5*k)*(age_class_scaling_at_2085 + 5*k)*(age_class_scaling_at_2085 + 5*k));
                            decimal exact_ohd_volume_age_with_difference = exact_ohd_volume_age + difference;
                            // Adding the carried residue before rounding keeps the sum of rounded
                            // intervals within half a year of the exact sum. Example: 4.6 rounds
                            // to 5 and carries -0.4, then 4.6 - 0.4 = 4.2 rounds to 4 and carries
                            // 0.2. Math.Round on decimal rounds exact halves to even.
                            int rounded_ohd_volume_age = Convert.ToInt32(Math.Round(exact_ohd_volume_age_with_difference));
                            List<int> ohd_age_thinning = new List<int>() { rounded_ohd_volume_age };
                            List<decimal> differences_next_thinning = new List<decimal>() { exact_ohd_volume_age_with_difference - rounded_ohd_volume_age };
                            
                            thinning_interval.AddRange(ohd_age_thinning);
                            differences.AddRange(differences_next_thinning);
                        }
                        // A zero interval only triggers the message. Processing of the pixel goes
                        // on with the list as built.
                        if (thinning_interval.Contains(0))
                        {
                            MessageBox.Show("Error: Zero years between thinning" + Util.NL(2) + "You cannot use scaling beyond 2085"); 
                        }
                    }
                    else if (!linear_long_run_scaling)
                    {
                        thinning_interval.AddRange(new List<int>() { 5 });
                    }
                    // The flexible yield table is rebuilt for every pixel, from that pixel's
                    // species, soil suitability and interval list.
                    flexible_yield_table = FlexibleYieldTables.General.GetFlexibleYieldTable(ohd_species_id, ohd_soil_suitability_id, thinning_interval);
                    flexible_yield_table_Clean = flexible_yield_table.DefaultView.ToTable(false, new string[] { "mac_id", "mms_id", "iage", "hdom", "fnnd", "gnd", "dnd", "hnd", "vnd", "fnd", "gx", "dd", "vd", "icg", "icv" });
                    // The projected table keeps 15 columns in a fixed order, which the numeric
                    // indexes below rely on. When the first row's hdom is 0, htop takes hdom's
                    // position (index 3), so index positions stay the same.
                    if (flexible_yield_table_Clean.Rows.Count != 0 && Convert.ToDouble(flexible_yield_table_Clean.Rows[0].Field<string>("hdom")) == 0)
                    {
                        flexible_yield_table_Clean = flexible_yield_table.DefaultView.ToTable(false, new string[] { "mac_id", "mms_id", "iage", "htop", "fnnd", "gnd", "dnd", "hnd", "vnd", "fnd", "gx", "dd", "vd", "icg", "icv" });
                    }
                    if (flexible_yield_table_Clean.Rows.Count != 0)//if flexible yield table is not empty, this condition is necessary because every loop flexible yield table regenerated so it is often empty )
                    {
                        // The management scenario id of the first row is used for all rows of this
                        // pixel's UPDATE; the table's values are strings and are parsed here.
                        int ohd_management_scenario_id = int.Parse(flexible_yield_table_Clean.Rows[0].Field<string>("mms_id"));

                        //This iteration get with the same ohs_species_id as in the output_hard_data_extended2.

                        int mac_column_id = output_hard_data_extended2.Columns["ohd_model_age_class_id"].Ordinal;

                        // This is the same time-step row selected earlier, used here to read the
                        // model age class id by column ordinal.
                        DataRow output_hard_data_extended2_row = output_hard_data_extended2.AsEnumerable().SingleOrDefault(r => r.Field<Int16>("ohd_time_step") == time_step);
                        int mac_id = int.Parse(output_hard_data_extended2_row[mac_column_id].ToString());

                        // Only age classes above 21 are updated. Other classes keep the values
                        // already in output_hard_data.
                        if (mac_id > 21)
                        {
                            // Needs at most one yield-table row for the age class. No match gives
                            // null, and the check below then skips the pixel.
                            DataRow flexible_yield_table_row = flexible_yield_table_Clean.AsEnumerable().SingleOrDefault(r => r.Field<Int32>("mac_id") == mac_id);

                            // Index 6 is dnd in the projected column order. Rows where it is zero
                            // are left without an update.
                            if (flexible_yield_table_row != null && Convert.ToDouble(flexible_yield_table_row[6].ToString()) != 0)
                            {
                                // Construct the SET statement.
                                string sql_SET = "";
                                for (int n = 1; n <= model.ModelOutputNumberOfEcoServices; n++)
                                {
                                    // At time step 0, services that
                                    // ModelEcosystemService_Periodical reports as periodical are
                                    // left out. From time step 1 on, every service is written.
                                    if (time_step > 0 || ModelEcosystemService_Periodical(prefix_output_column_name + "ecoservice_" + n.ToString()) == false)
                                    {
                                        // Dot seperator in C#
                                        NumberFormatInfo numberFormatClass = new NumberFormatInfo();
                                        numberFormatClass.NumberDecimalSeparator = ".";
                                        // Service n reads column n + 2, so service 1 is hdom or
                                        // htop and service 12 is icv, the last of the 15 columns.
                                        double ohd_ecoservice = Convert.ToDouble(flexible_yield_table_row[n + 2]);


                                        sql_SET = sql_SET + "ohd_ecoservice_" + n.ToString() + " = " +
                                                  ohd_ecoservice.ToString(numberFormatClass) + ", ";
                                    }
                                    // After every tenth service, a line break and five spaces are
                                    // added, so the SQL text is wrapped.
                                    if (n%10 == 0)
                                    {
                                        sql_SET = sql_SET + Util.NL(1) + Util.Repeat(" ", 5);
                                    }
                                }

                                // StringDeleteLastPart trims the trailing padding and then the
                                // trailing comma-space, so the SET list ends on a value. Example:
                                // with 12 services, the list ends after ohd_ecoservice_12's value.
                                sql_SET = Util.StringDeleteLastPart(sql_SET, Util.NL(1) + Util.Repeat(" ", 5));
                                sql_SET = Util.StringDeleteLastPart(sql_SET, ", ");

                                // Construct the sql-string.
                                string sql_update;
                                sql_update = "UPDATE output_hard_data " + Util.NL(1);
                                sql_update = sql_update + " SET " + sql_SET + Util.NL(1);
                                // The row is matched on pixel, species, age class, soil
                                // suitability, the yield table's management scenario and time
                                // step. Output rows with another management scenario id are not
                                // touched.
                                sql_update = sql_update + " WHERE (ohd_pixel_id = " + ohd_pixel_id.ToString() + ") AND (ohd_species_id = " +
                                             ohd_species_id.ToString() + ") AND (ohd_model_age_class_id = " + mac_id.ToString() + ") AND (ohd_soil_suitability_id = " + ohd_soil_suitability_id.ToString() + ") AND (ohd_model_management_scenario_id = " +
                                             ohd_management_scenario_id.ToString() + ") AND (ohd_time_step = " + time_step.ToString() + ")";

                                DataUtil.Instance.ExecuteSimpleUpdate(sql_update);
                            }
                        }
                    }
                }
            }
            else
            {
                // Without scaling, the SET list copies ecoservice_n from the model's output view
                // into ohd_ecoservice_n. The same periodical rule at time step 0 and the same
                // wrapping apply as in the scaled path.
                String sql_SET = "";
                for (int n = 1; n <= model.ModelOutputNumberOfEcoServices; n++)
                {
                    if (time_step > 0 || ModelEcosystemService_Periodical(prefix_output_column_name + "ecoservice_" + n.ToString()) == false)
                    {
                        sql_SET = sql_SET + "ohd_ecoservice_" + n.ToString() + " = ecoservice_" + n.ToString() + ", ";
                    }
                    if (n % 10 == 0)
                    {
                        sql_SET = sql_SET + Util.NL(1) + Util.Repeat(" ", 5);
                    }
                }
                sql_SET = Util.StringDeleteLastPart(sql_SET, Util.NL(1) + Util.Repeat(" ", 5));
                sql_SET = Util.StringDeleteLastPart(sql_SET, ", ");

                // Construct the sql-string.
                String sql_update;
                sql_update = "UPDATE output_hard_data " + Util.NL(1);
                sql_update = sql_update + " SET " + sql_SET + Util.NL(1);
                // ModelOutputViewName supplies the source relation. Its columns (ecoservice_n,
                // species_id and the id columns below) are referenced without qualification.
                sql_update = sql_update + " FROM " + model.ModelOutputViewName + Util.NL(1);
                // The join uses ohd_species_derivative_id, not ohd_species_id as in the per-pixel
                // path. So every output row of this time step whose derivative species, age class,
                // soil and management scenario match gets updated at once.
                sql_update = sql_update + " WHERE (ohd_species_derivative_id = species_id) " +
                             "AND (ohd_model_age_class_id = model_age_class_id) " +
                             "AND (ohd_soil_suitability_id = soil_suitability_id) " +
                             "AND (ohd_model_management_scenario_id = model_management_scenario_id) " +
                             "AND (ohd_time_step = " + time_step.ToString() + ")";
                DataUtil.Instance.ExecuteSimpleUpdate(sql_update);
            }
        }
    }
}
