-- Sim4Tree database schema, version 4.2 (parameters row 1 holds par_database_version '4.2',
-- so none of the start-up migration scripts runs on a fresh database).
-- Load with create_database.sh (DateStyle 'ISO, DMY', lc_monetary 'C'); seed data: sim4tree_seed.sql.
-- Keys: primary keys, plus the UNIQUE/CHECK keys the code itself re-adds when it rebuilds a table.
-- The year copies (_2010, _2020, _version3point8/9, _1996, _2008) and pxl_s0..5 share the column
-- order of their base table, because the code copies them with CREATE TABLE ... AS SELECT *.

CREATE TABLE parameters (par_id int PRIMARY KEY, par_database_version text NOT NULL);

-- Regions and other reference tables (level 1)
CREATE TABLE province (prv_id int PRIMARY KEY, prv_name_nl text, prv_name_en text);
CREATE TABLE management_region (mnr_id int PRIMARY KEY, mnr_name_en text UNIQUE, mnr_name_nl text UNIQUE, mnr_province_id int);
CREATE TABLE management_region_2010 (LIKE management_region);
CREATE TABLE management_region_2020 (LIKE management_region);
CREATE TABLE forest_grouping (frg_id int PRIMARY KEY, frg_name_en text UNIQUE, frg_name_nl text UNIQUE);
CREATE TABLE forest_grouping_version3point8 (LIKE forest_grouping);
CREATE TABLE forest_grouping_version3point9 (LIKE forest_grouping);
CREATE TABLE ecoregion (ecr_id int PRIMARY KEY, ecr_name_nl text, ecr_name_en text);
CREATE TABLE ihd_area (ihd_id int PRIMARY KEY, ihd_name_nl text, ihd_name_en text);
CREATE TABLE owner_category (own_id int PRIMARY KEY, own_name_nl text, own_name_en text);
CREATE TABLE climate_zone (clz_id int PRIMARY KEY, clz_description_en text UNIQUE, clz_description_nl text UNIQUE);
CREATE TABLE climate_zone_version3point8 (LIKE climate_zone);
CREATE TABLE climate_zone_version3point9 (LIKE climate_zone);
CREATE TABLE area_combination (arc_province_id int, arc_management_region_id int, arc_forest_grouping_id int, arc_ecoregion_id int, arc_ihd_area_id int);
CREATE TABLE soil_series (sse_id int PRIMARY KEY, sse_description text);
CREATE TABLE color (col_id int PRIMARY KEY, col_hex_code text, col_r int, col_g int, col_b int, col_name text);
CREATE TABLE soil_suitability (sls_id int PRIMARY KEY, sls_description_nl text, sls_description_en text, sls_color_id int NOT NULL);
CREATE TABLE diameter_class (dmc_id smallint PRIMARY KEY, dmc_upper_limit smallint NOT NULL, dmc_description_nl text, dmc_description_en text);
CREATE TABLE climate_change_scenario (ccs_id int PRIMARY KEY, ccs_description_nl text, ccs_description_en text, ccs_description_long_nl text, ccs_description_long_en text,
  ccs_threshold_year_for_emp_models1 int, ccs_threshold_year_for_emp_models2 int);
-- rest_percentage_stem/_branch: share of the harvest (stem wood, branch wood) that may be taken
CREATE TABLE restrictions (rest_id smallint PRIMARY KEY, rest_name_nl text NOT NULL, rest_percentage_stem numeric NOT NULL, rest_percentage_branch numeric NOT NULL);

-- Species
CREATE TABLE species (spc_id smallint PRIMARY KEY, spc_name_nl text, spc_name_en text, spc_name_scientific text, spc_abbreviation text,
  spc_synonym1_nl text, spc_synonym1_en text, spc_synonym2_nl text, spc_synonym2_en text,
  spc_indigenous boolean NOT NULL, spc_broad_leaved_tree boolean NOT NULL, spc_invasive_foreign_specie boolean NOT NULL,
  spc_standard_rotation_time int NOT NULL, spc_color_id int, spc_biomass_expansion_factor double precision, spc_wood_density double precision);
-- species_colors and registraties exactly as SpeciesColorsScript / CreateTabelRegistratie (+ AddTweedeRegistratieScript) create them
CREATE SEQUENCE species_colors_id_seq;
CREATE TABLE species_colors (id integer DEFAULT nextval('species_colors_id_seq'::regclass) NOT NULL, speciesnaam character varying(255) NOT NULL,
  speciesname character varying(255) NOT NULL, color character varying(255), CONSTRAINT firstkey PRIMARY KEY (id));
-- sss_soil_suitability_id_climate2_year1/_year2: site class under climate scenario 2 from its threshold years on
CREATE TABLE species_soil_series_suitability (sss_species_id int, sss_soil_series_id int, sss_soil_suitability_id smallint, sss_soil_productivity int,
  sss_soil_suitability_id_climate2_year1 smallint, sss_soil_suitability_id_climate2_year2 smallint, PRIMARY KEY (sss_species_id, sss_soil_series_id));

-- Models
CREATE TABLE model (mod_id int PRIMARY KEY, mod_name_nl text, mod_name_en text, mod_model_type_id int NOT NULL,
  mod_allowed_n1 boolean NOT NULL, mod_allowed_n2 boolean NOT NULL, mod_is_standard_on_n1 boolean NOT NULL, mod_is_standard_on_n2 boolean NOT NULL,
  mod_simulation_max_time_n1 int, mod_simulation_max_time_n2 int, mod_simulation_time_step_n1 int, mod_simulation_time_step_n2 int,
  mod_uses_climate_region boolean NOT NULL, mod_uses_soil_suitability boolean NOT NULL, mod_allow_user_to_specify_historical_management boolean NOT NULL,
  mod_has_extra_flemish_submodels boolean NOT NULL, mod_number_of_eco_services int NOT NULL, mod_calculation_on_chop_down text, mod_column_to_calculate_diameter_class text);
CREATE TABLE management (mng_id int PRIMARY KEY, mng_name_nl text, mng_name_en text);
CREATE TABLE management_value (mmv_id int PRIMARY KEY, mmv_management_id int, mmv_description_nl text, mmv_description_en text);
CREATE TABLE model_management_scenario (mms_id int PRIMARY KEY, mms_model_id int, mms_short_description text, mms_long_description_nl text, mms_long_description_en text, mms_flemish boolean);
CREATE TABLE model_management_scenario_value (mmsv_id int PRIMARY KEY, mmsv_model_management_scenario_id int, mmsv_species_id int, mmsv_management_id int, mmsv_management_value_id int);
-- model_species(_derivative) are dropped and rebuilt from the _1996/_2020 copies on every save of wizard step 1
CREATE TABLE model_species (msp_id int PRIMARY KEY, msp_model_id int, msp_species_id int, msp_max_rotation_time int, msp_max_target_diameter int,
  msp_standard_model_management_scenario_id int, msp_standard_model_management_scenario_id_flemish int, UNIQUE (msp_model_id, msp_species_id));
CREATE TABLE model_species_1996 (LIKE model_species);
CREATE TABLE model_species_2020 (LIKE model_species);
CREATE TABLE model_species_derivative (msd_id int PRIMARY KEY, msd_model_species_id int, msd_species_id int, UNIQUE (msd_model_species_id, msd_species_id));
CREATE TABLE model_species_derivative_1996 (LIKE model_species_derivative);
CREATE TABLE model_species_derivative_2020 (LIKE model_species_derivative);
CREATE TABLE model_age_class (mac_id int PRIMARY KEY, mac_model_id int, mac_mean_value numeric, mac_lower_limit int, mac_upper_limit int);
CREATE TABLE model_age_class_detail (macd_model_id int, macd_age int, macd_model_age_class_id int, PRIMARY KEY (macd_model_id, macd_age));
-- esc_periodical: the service is a flow per time step (harvest, increment), not a stand state
CREATE TABLE ecosystem_service (ecs_id int PRIMARY KEY, esc_periodical boolean NOT NULL);
CREATE TABLE model_ecosystem_service (mes_model_id int, mes_ecosystem_service_id int, mes_calculation_output_column_name text, PRIMARY KEY (mes_model_id, mes_ecosystem_service_id));
-- Yield tables, emptied and reloaded by server-side COPY from Resources/YieldTables/*.csv
CREATE TABLE empirical_model_species_location (emsl_id int PRIMARY KEY, emsl_model_id int, emsl_species_id int, emsl_climate_region_id int, emsl_climate_zone_id int, emsl_author text, emsl_year int);
CREATE TABLE empirical_model_scenario (ems_id int PRIMARY KEY, ems_empirical_model_species_location_id int, ems_soil_suitability_id int, ems_model_management_scenario_id int);
CREATE TABLE empirical_model_output (emo_id int PRIMARY KEY, emo_empirical_model_scenario_id int, emo_model_age_class_id int, emo_ecoservice_1 double precision, emo_ecoservice_2 double precision, emo_ecoservice_3 double precision, emo_ecoservice_4 double precision, emo_ecoservice_5 double precision, emo_ecoservice_6 double precision, emo_ecoservice_7 double precision, emo_ecoservice_8 double precision, emo_ecoservice_9 double precision, emo_ecoservice_10 double precision, emo_ecoservice_11 double precision, emo_ecoservice_12 double precision);
-- Derived (output) variables: definitions, their link to a model, and the SQL sets that fill odd_derived_<dva_id>
CREATE TABLE derived_variable (dva_id int PRIMARY KEY, dva_name_en text, dva_name_nl text, dva_description_en text, dva_description_nl text,
  dva_measurement_unit text NOT NULL, dva_is_cumulative boolean NOT NULL, dva_number_of_decimal_places_to_show smallint NOT NULL,
  dva_sql_aggregate_function text NOT NULL, dva_allowed_n1 boolean NOT NULL, dva_allowed_n2 boolean NOT NULL, dva_derived_variable_sql_id int);
CREATE TABLE model_derived_variable (mdv_model_id int, mdv_derived_variable_id int, mdv_viewing_order int, PRIMARY KEY (mdv_model_id, mdv_derived_variable_id));
CREATE TABLE derived_variable_sql (dvs_id int PRIMARY KEY, dvs_model_id int, dvs_sql_statements text NOT NULL);

-- Level-2 forests
CREATE TABLE forest (for_id int PRIMARY KEY, for_name text, for_shapefile_name text, for_column_name_stands text);
CREATE TABLE zone (zon_id int PRIMARY KEY, zon_name text, zon_forest_id int);
CREATE TABLE stand (sta_id int PRIMARY KEY, sta_name text, sta_forest_id int, sta_zone_id int);

-- Pixels. The first 26 columns are the order of the level-2 export/import; pxl_restriction comes last.
CREATE TABLE pixel (pxl_id int CONSTRAINT pixel_pkey PRIMARY KEY, pxl_x double precision, pxl_y double precision, pxl_management_region_id int, pxl_forest_grouping_id int,
  pxl_ecoregion_id int, pxl_climate_zone_id int, pxl_soil_series_id int, pxl_species_id int, pxl_province_id int, pxl_ihd_area_id int,
  pxl_owner_category_id int, pxl_age_in_reference_year int, pxl_flemish_ecological_network boolean, pxl_initial_standing_volume_in_reference_year double precision,
  pxl_data_level int CONSTRAINT check_pxl_data_level CHECK (pxl_data_level > 0 AND pxl_data_level < 4), pxl_forest_id int, pxl_zone_id int, pxl_stand_id int, pxl_ihd_n2 boolean,
  pxl_raster_id int CONSTRAINT unique_pixel_raster_id UNIQUE, pxl_afforestation boolean, pxl_nph boolean, pxl_management_region_id_old int, pxl_province_id_old int,
  pxl_random double precision, pxl_restriction int);
CREATE TABLE pixel_2010 (LIKE pixel);
CREATE TABLE pixel_2020 (LIKE pixel);
-- Land-use scenarios: pxl_s<slu_id> holds the pixels that change; pxl_aff = afforestation feasibility rank 1..6
-- (0 = none), pxl_def = time step of deforestation (0 = never). pxl_s0 = no land-use change.
CREATE TABLE pxl_s0 (LIKE pixel, pxl_aff int NOT NULL DEFAULT 0, pxl_def int NOT NULL DEFAULT 0);
CREATE TABLE pxl_s1 (LIKE pxl_s0 INCLUDING DEFAULTS);
CREATE TABLE pxl_s2 (LIKE pxl_s0 INCLUDING DEFAULTS);
CREATE TABLE pxl_s3 (LIKE pxl_s0 INCLUDING DEFAULTS);
CREATE TABLE pxl_s4 (LIKE pxl_s0 INCLUDING DEFAULTS);
CREATE TABLE pxl_s5 (LIKE pxl_s0 INCLUDING DEFAULTS);
CREATE TABLE scenario_land_use (slu_id int PRIMARY KEY, slu_source text, slu_name_nl text, slu_name_en text, slu_target_nl text, slu_target_en text,
  slu_assumption_nl text, slu_assumption_en text, slu_conversion_nl text, slu_conversion_en text, slu_simulation_duration int,
  slu_forest_area_2020 numeric, slu_forest_area_2050 numeric, slu_afforestation numeric, slu_deforestation numeric);
-- Only its existence is checked at start-up (ExecuteIxneZaScript02)
CREATE TABLE scenarios_test ();
-- Scaling-factor tables (scientific build only, 2020 yield tables); empty
CREATE TABLE pixel_flanders_to_4cid (pxl_id int, pxl_climate_zone_id int, id4c int);
CREATE TABLE sfunc_rcp45c (gid int, soilid_4c int, climzone int, boniteit int, thinning_mms_id int, speciesid int, species text,
  a numeric, b1 numeric, b2 numeric, b3 numeric, speciesid_4c int, thinningid int);

-- Simulation state per pixel and time step (rebuilt by every simulation)
CREATE TABLE output_hard_data (ohd_pixel_id int NOT NULL,
  ohd_time_step smallint NOT NULL,
  ohd_management_rule_number_present int,
  ohd_management_rule_number_future int,
  ohd_species_id int,
  ohd_species_derivative_id int,
  ohd_age int,
  ohd_model_age_class_id int,
  ohd_max_rotation_time int,
  ohd_soil_suitability_id int,
  ohd_rotation_time int,
  ohd_model_management_scenario_id int,
  ohd_chop_down boolean NOT NULL,
  ohd_regeneration_count int,
  ohd_diameter_class_id int,
  ohd_ecoservice_1 double precision, ohd_ecoservice_2 double precision, ohd_ecoservice_3 double precision, ohd_ecoservice_4 double precision, ohd_ecoservice_5 double precision, ohd_ecoservice_6 double precision, ohd_ecoservice_7 double precision, ohd_ecoservice_8 double precision, ohd_ecoservice_9 double precision, ohd_ecoservice_10 double precision, ohd_ecoservice_11 double precision, ohd_ecoservice_12 double precision, ohd_ecoservice_13 double precision, ohd_ecoservice_14 double precision, ohd_ecoservice_15 double precision, ohd_ecoservice_16 double precision, ohd_ecoservice_17 double precision, ohd_ecoservice_18 double precision, ohd_ecoservice_19 double precision, ohd_ecoservice_20 double precision, ohd_ecoservice_21 double precision, ohd_ecoservice_22 double precision, ohd_ecoservice_23 double precision, ohd_ecoservice_24 double precision, ohd_ecoservice_25 double precision, ohd_ecoservice_26 double precision, ohd_ecoservice_27 double precision, ohd_ecoservice_28 double precision, ohd_ecoservice_29 double precision, ohd_ecoservice_30 double precision, ohd_ecoservice_31 double precision, ohd_ecoservice_32 double precision, ohd_ecoservice_33 double precision, ohd_ecoservice_34 double precision, ohd_ecoservice_35 double precision, ohd_ecoservice_36 double precision, ohd_ecoservice_37 double precision, ohd_ecoservice_38 double precision, ohd_ecoservice_39 double precision, ohd_ecoservice_40 double precision, ohd_ecoservice_41 double precision, ohd_ecoservice_42 double precision, ohd_ecoservice_43 double precision, ohd_ecoservice_44 double precision, ohd_ecoservice_45 double precision, ohd_ecoservice_46 double precision, ohd_ecoservice_47 double precision, ohd_ecoservice_48 double precision, ohd_ecoservice_49 double precision, ohd_ecoservice_50 double precision, ohd_ecoservice_51 double precision, ohd_ecoservice_52 double precision, ohd_ecoservice_53 double precision, ohd_ecoservice_54 double precision, ohd_ecoservice_55 double precision, ohd_ecoservice_56 double precision, ohd_ecoservice_57 double precision, ohd_ecoservice_58 double precision, ohd_ecoservice_59 double precision, ohd_ecoservice_60 double precision,
  ohd_cost_annual_1 money, ohd_cost_annual_2 money, ohd_cost_annual_3 money, ohd_cost_annual_4 money, ohd_cost_annual_5 money, ohd_cost_annual_6 money, ohd_cost_annual_7 money, ohd_cost_annual_8 money, ohd_cost_annual_9 money, ohd_cost_annual_10 money, ohd_cost_annual_total money,
  ohd_cost_technical_1 money, ohd_cost_technical_2 money, ohd_cost_technical_3 money, ohd_cost_technical_4 money, ohd_cost_technical_5 money, ohd_cost_technical_6 money, ohd_cost_technical_7 money, ohd_cost_technical_8 money, ohd_cost_technical_9 money, ohd_cost_technical_10 money, ohd_cost_technical_11 money, ohd_cost_technical_12 money, ohd_cost_technical_13 money, ohd_cost_technical_14 money, ohd_cost_technical_15 money, ohd_cost_technical_16 money, ohd_cost_technical_17 money, ohd_cost_technical_18 money, ohd_cost_technical_19 money, ohd_cost_technical_20 money, ohd_cost_technical_total money,
  ohd_cost_total money, ohd_benefit_trunk_woud money,
  ohd_benefit_subsidies_1 money, ohd_benefit_subsidies_2 money, ohd_benefit_subsidies_3 money, ohd_benefit_subsidies_4 money, ohd_benefit_subsidies_5 money, ohd_benefit_subsidies_6 money, ohd_benefit_subsidies_7 money, ohd_benefit_subsidies_8 money, ohd_benefit_subsidies_9 money, ohd_benefit_subsidies_10 money, ohd_benefit_subsidies_total money,
  ohd_benefit_other_1 money, ohd_benefit_other_2 money, ohd_benefit_other_3 money, ohd_benefit_other_4 money, ohd_benefit_other_5 money, ohd_benefit_other_6 money, ohd_benefit_other_7 money, ohd_benefit_other_8 money, ohd_benefit_other_9 money, ohd_benefit_other_10 money, ohd_benefit_other_total money,
  ohd_benefit_total money, ohd_net_value money, ohd_net_present_value money, ohd_net_value_cumul money, ohd_net_present_value_cumul money,
  ohd_climate_zone_id int, ohd_soil_series_id int, ohd_restriction int, ohd_biomass_branch double precision);
-- Aggregated results per time step, species, region keys and diameter class; column order is positional (save, export, import)
CREATE TABLE output_derived_data_n1 (odd_id serial PRIMARY KEY,
  odd_time_step int, odd_species_id int,
  odd_pixel_management_region_id int, odd_pixel_forest_grouping_id int, odd_pixel_ecoregion_id int, odd_pixel_province_id int, odd_pixel_ihd_area_id int, odd_pixel_owner_category_id int, odd_pixel_flemish_ecological_network boolean,
  odd_diameter_class_id int, odd_pixel_count int,
  odd_derived_1 double precision, odd_derived_2 double precision, odd_derived_3 double precision, odd_derived_4 double precision, odd_derived_5 double precision, odd_derived_6 double precision, odd_derived_7 double precision, odd_derived_8 double precision, odd_derived_9 double precision, odd_derived_10 double precision, odd_derived_11 double precision, odd_derived_12 double precision, odd_derived_13 double precision, odd_derived_14 double precision, odd_derived_15 double precision, odd_derived_16 double precision, odd_derived_17 double precision, odd_derived_18 double precision, odd_derived_19 double precision, odd_derived_20 double precision, odd_derived_21 double precision, odd_derived_22 double precision, odd_derived_23 double precision, odd_derived_24 double precision, odd_derived_25 double precision, odd_derived_26 double precision, odd_derived_27 double precision, odd_derived_28 double precision, odd_derived_29 double precision, odd_derived_30 double precision, odd_derived_31 double precision, odd_derived_32 double precision, odd_derived_33 double precision, odd_derived_34 double precision, odd_derived_35 double precision, odd_derived_36 double precision, odd_derived_37 double precision, odd_derived_38 double precision, odd_derived_39 double precision, odd_derived_40 double precision, odd_derived_41 double precision, odd_derived_42 double precision, odd_derived_43 double precision, odd_derived_44 double precision, odd_derived_45 double precision, odd_derived_46 double precision, odd_derived_47 double precision, odd_derived_48 double precision, odd_derived_49 double precision, odd_derived_50 double precision, odd_derived_51 double precision, odd_derived_55 double precision, odd_derived_56 double precision, odd_derived_57 double precision, odd_derived_58 double precision, odd_derived_59 double precision, odd_derived_60 double precision,
  odd_temp_var1 double precision,
  odd_cost_annual_total money, odd_cost_technical_total money, odd_cost_total money, odd_benefit_trunk_woud money, odd_benefit_subsidies_total money, odd_benefit_other_total money, odd_benefit_total money, odd_net_value money, odd_net_present_value money, odd_net_value_cumul money, odd_net_present_value_cumul money,
  odd_time_step_description text);
CREATE TABLE output_derived_data_n2 (odd_id serial PRIMARY KEY,
  odd_time_step int, odd_species_id int,
  odd_pixel_zone_id int, odd_pixel_stand_id int, odd_pixel_ihd_n2 boolean, odd_pixel_owner_category_id int, odd_pixel_flemish_ecological_network boolean,
  odd_diameter_class_id int, odd_pixel_count int,
  odd_derived_1 double precision, odd_derived_2 double precision, odd_derived_3 double precision, odd_derived_4 double precision, odd_derived_5 double precision, odd_derived_6 double precision, odd_derived_7 double precision, odd_derived_8 double precision, odd_derived_9 double precision, odd_derived_10 double precision, odd_derived_11 double precision, odd_derived_12 double precision, odd_derived_13 double precision, odd_derived_14 double precision, odd_derived_15 double precision, odd_derived_16 double precision, odd_derived_17 double precision, odd_derived_18 double precision, odd_derived_19 double precision, odd_derived_20 double precision, odd_derived_21 double precision, odd_derived_22 double precision, odd_derived_23 double precision, odd_derived_24 double precision, odd_derived_25 double precision, odd_derived_26 double precision, odd_derived_27 double precision, odd_derived_28 double precision, odd_derived_29 double precision, odd_derived_30 double precision, odd_derived_31 double precision, odd_derived_32 double precision, odd_derived_33 double precision, odd_derived_34 double precision, odd_derived_35 double precision, odd_derived_36 double precision, odd_derived_37 double precision, odd_derived_38 double precision, odd_derived_39 double precision, odd_derived_40 double precision, odd_derived_41 double precision, odd_derived_42 double precision, odd_derived_43 double precision, odd_derived_44 double precision, odd_derived_45 double precision, odd_derived_46 double precision, odd_derived_47 double precision, odd_derived_48 double precision, odd_derived_49 double precision, odd_derived_50 double precision, odd_derived_51 double precision, odd_derived_55 double precision, odd_derived_56 double precision, odd_derived_57 double precision, odd_derived_58 double precision, odd_derived_59 double precision, odd_derived_60 double precision,
  odd_temp_var1 double precision,
  odd_cost_annual_total money, odd_cost_technical_total money, odd_cost_total money, odd_benefit_trunk_woud money, odd_benefit_subsidies_total money, odd_benefit_other_total money, odd_benefit_total money, odd_net_value money, odd_net_present_value money, odd_net_value_cumul money, odd_net_present_value_cumul money,
  odd_time_step_description text);
CREATE TABLE output_derived_data_save_n1 (odds_scenario_id int,
  odds_id int,
  odds_time_step int, odds_species_id int,
  odds_pixel_management_region_id int, odds_pixel_forest_grouping_id int, odds_pixel_ecoregion_id int, odds_pixel_province_id int, odds_pixel_ihd_area_id int, odds_pixel_owner_category_id int, odds_pixel_flemish_ecological_network boolean,
  odds_diameter_class_id int, odds_pixel_count int,
  odds_derived_1 double precision, odds_derived_2 double precision, odds_derived_3 double precision, odds_derived_4 double precision, odds_derived_5 double precision, odds_derived_6 double precision, odds_derived_7 double precision, odds_derived_8 double precision, odds_derived_9 double precision, odds_derived_10 double precision, odds_derived_11 double precision, odds_derived_12 double precision, odds_derived_13 double precision, odds_derived_14 double precision, odds_derived_15 double precision, odds_derived_16 double precision, odds_derived_17 double precision, odds_derived_18 double precision, odds_derived_19 double precision, odds_derived_20 double precision, odds_derived_21 double precision, odds_derived_22 double precision, odds_derived_23 double precision, odds_derived_24 double precision, odds_derived_25 double precision, odds_derived_26 double precision, odds_derived_27 double precision, odds_derived_28 double precision, odds_derived_29 double precision, odds_derived_30 double precision, odds_derived_31 double precision, odds_derived_32 double precision, odds_derived_33 double precision, odds_derived_34 double precision, odds_derived_35 double precision, odds_derived_36 double precision, odds_derived_37 double precision, odds_derived_38 double precision, odds_derived_39 double precision, odds_derived_40 double precision, odds_derived_41 double precision, odds_derived_42 double precision, odds_derived_43 double precision, odds_derived_44 double precision, odds_derived_45 double precision, odds_derived_46 double precision, odds_derived_47 double precision, odds_derived_48 double precision, odds_derived_49 double precision, odds_derived_50 double precision, odds_derived_51 double precision, odds_derived_55 double precision, odds_derived_56 double precision, odds_derived_57 double precision, odds_derived_58 double precision, odds_derived_59 double precision, odds_derived_60 double precision,
  odds_temp_var1 double precision,
  odds_cost_annual_total money, odds_cost_technical_total money, odds_cost_total money, odds_benefit_trunk_woud money, odds_benefit_subsidies_total money, odds_benefit_other_total money, odds_benefit_total money, odds_net_value money, odds_net_present_value money, odds_net_value_cumul money, odds_net_present_value_cumul money,
  odds_time_step_description text);
CREATE TABLE output_derived_data_save_n2 (odds_scenario_id int,
  odds_id int,
  odds_time_step int, odds_species_id int,
  odds_pixel_zone_id int, odds_pixel_stand_id int, odds_pixel_ihd_n2 boolean, odds_pixel_owner_category_id int, odds_pixel_flemish_ecological_network boolean,
  odds_diameter_class_id int, odds_pixel_count int,
  odds_derived_1 double precision, odds_derived_2 double precision, odds_derived_3 double precision, odds_derived_4 double precision, odds_derived_5 double precision, odds_derived_6 double precision, odds_derived_7 double precision, odds_derived_8 double precision, odds_derived_9 double precision, odds_derived_10 double precision, odds_derived_11 double precision, odds_derived_12 double precision, odds_derived_13 double precision, odds_derived_14 double precision, odds_derived_15 double precision, odds_derived_16 double precision, odds_derived_17 double precision, odds_derived_18 double precision, odds_derived_19 double precision, odds_derived_20 double precision, odds_derived_21 double precision, odds_derived_22 double precision, odds_derived_23 double precision, odds_derived_24 double precision, odds_derived_25 double precision, odds_derived_26 double precision, odds_derived_27 double precision, odds_derived_28 double precision, odds_derived_29 double precision, odds_derived_30 double precision, odds_derived_31 double precision, odds_derived_32 double precision, odds_derived_33 double precision, odds_derived_34 double precision, odds_derived_35 double precision, odds_derived_36 double precision, odds_derived_37 double precision, odds_derived_38 double precision, odds_derived_39 double precision, odds_derived_40 double precision, odds_derived_41 double precision, odds_derived_42 double precision, odds_derived_43 double precision, odds_derived_44 double precision, odds_derived_45 double precision, odds_derived_46 double precision, odds_derived_47 double precision, odds_derived_48 double precision, odds_derived_49 double precision, odds_derived_50 double precision, odds_derived_51 double precision, odds_derived_55 double precision, odds_derived_56 double precision, odds_derived_57 double precision, odds_derived_58 double precision, odds_derived_59 double precision, odds_derived_60 double precision,
  odds_temp_var1 double precision,
  odds_cost_annual_total money, odds_cost_technical_total money, odds_cost_total money, odds_benefit_trunk_woud money, odds_benefit_subsidies_total money, odds_benefit_other_total money, odds_benefit_total money, odds_net_value money, odds_net_present_value money, odds_net_value_cumul money, odds_net_present_value_cumul money,
  odds_time_step_description text);

-- Saved scenarios
CREATE TABLE scenario (sce_id int PRIMARY KEY, sce_name text, sce_saved_timestamp timestamp, sce_description text, sce_decision_making_level int, sce_question_type text,
  sce_region_xml text, sce_region_description text, sce_statute_xml text, sce_statute_description text, sce_model_id int, sce_use_only_flemish_submodels boolean,
  sce_simulation_duration int, sce_climate_change_scenario_id int, sce_nph_xml text, sce_management_rules_present_xml text, sce_management_rules_future_xml text,
  sce_cdb_applied_legally boolean, sce_cdb_not_applied_legally_reason text, sce_cdb_full_area_applied boolean, sce_cdb_not_full_area_applied_reason text,
  sce_cost_benefit_calculate boolean, sce_cost_benefit_interest_rate double precision, sce_cost_benefit_amounts_overview text, sce_n2_forest_id int,
  sce_max_felled_hectares_per_year double precision, sce_start_year int, sce_yieldtable_region_year text, sce_scenario_landuse_id int, sce_scenario_landuse_name text);
CREATE TABLE scenario_derived_data (sdd_scenario_id int, sdd_output_derived_data_id int, sdd_time_step int, sdd_species_id int, sdd_diameter_class_id int, sdd_pixel_count int,
  sdd_derived_1 double precision, sdd_derived_2 double precision, sdd_derived_3 double precision, sdd_derived_4 double precision, sdd_derived_5 double precision, sdd_derived_6 double precision, sdd_derived_7 double precision, sdd_derived_8 double precision, sdd_derived_9 double precision, sdd_derived_10 double precision, sdd_derived_11 double precision, sdd_derived_12 double precision, sdd_derived_13 double precision, sdd_derived_14 double precision, sdd_derived_15 double precision, sdd_derived_16 double precision, sdd_derived_17 double precision, sdd_derived_18 double precision, sdd_derived_19 double precision, sdd_derived_20 double precision, sdd_derived_21 double precision, sdd_derived_22 double precision, sdd_derived_23 double precision, sdd_derived_24 double precision, sdd_derived_25 double precision, sdd_derived_26 double precision, sdd_derived_27 double precision, sdd_derived_28 double precision, sdd_derived_29 double precision, sdd_derived_30 double precision, sdd_derived_31 double precision, sdd_derived_32 double precision, sdd_derived_33 double precision, sdd_derived_34 double precision, sdd_derived_35 double precision, sdd_derived_36 double precision, sdd_derived_37 double precision, sdd_derived_38 double precision, sdd_derived_39 double precision, sdd_derived_40 double precision, sdd_derived_41 double precision, sdd_derived_42 double precision, sdd_derived_43 double precision, sdd_derived_44 double precision, sdd_derived_45 double precision, sdd_derived_46 double precision, sdd_derived_47 double precision, sdd_derived_48 double precision, sdd_derived_49 double precision, sdd_derived_50 double precision, sdd_derived_51 double precision, sdd_derived_55 double precision, sdd_derived_56 double precision, sdd_derived_57 double precision, sdd_derived_58 double precision, sdd_derived_59 double precision, sdd_derived_60 double precision,
  sdd_derived_100 money, sdd_derived_101 money, sdd_derived_102 money, sdd_derived_103 money);
CREATE TABLE scenario_derived_data_igp (sddi_scenario_id int, sddi_pixel_count int,
  sddi_derived_1 double precision, sddi_derived_2 double precision, sddi_derived_3 double precision, sddi_derived_4 double precision, sddi_derived_5 double precision, sddi_derived_6 double precision, sddi_derived_7 double precision, sddi_derived_8 double precision, sddi_derived_9 double precision, sddi_derived_10 double precision, sddi_derived_11 double precision, sddi_derived_12 double precision, sddi_derived_13 double precision, sddi_derived_14 double precision, sddi_derived_15 double precision, sddi_derived_16 double precision, sddi_derived_17 double precision, sddi_derived_18 double precision, sddi_derived_19 double precision, sddi_derived_20 double precision, sddi_derived_21 double precision, sddi_derived_22 double precision, sddi_derived_23 double precision, sddi_derived_24 double precision, sddi_derived_25 double precision, sddi_derived_26 double precision, sddi_derived_27 double precision, sddi_derived_28 double precision, sddi_derived_29 double precision, sddi_derived_30 double precision, sddi_derived_31 double precision, sddi_derived_32 double precision, sddi_derived_33 double precision, sddi_derived_34 double precision, sddi_derived_35 double precision, sddi_derived_36 double precision, sddi_derived_37 double precision, sddi_derived_38 double precision, sddi_derived_39 double precision, sddi_derived_40 double precision, sddi_derived_41 double precision, sddi_derived_42 double precision, sddi_derived_43 double precision, sddi_derived_44 double precision, sddi_derived_45 double precision, sddi_derived_46 double precision, sddi_derived_47 double precision, sddi_derived_48 double precision, sddi_derived_49 double precision, sddi_derived_50 double precision, sddi_derived_51 double precision, sddi_derived_55 double precision, sddi_derived_56 double precision, sddi_derived_57 double precision, sddi_derived_58 double precision, sddi_derived_59 double precision, sddi_derived_60 double precision,
  sddi_derived_100 money, sddi_derived_101 money, sddi_derived_102 money, sddi_derived_103 money);

-- Cost-benefit amounts (global, edited in wizard step 5). Ids of cost_technical (1..20) and benefit_subsidies (1..10)
-- are the column numbers of ohd_cost_technical_<id> and ohd_benefit_subsidies_<id>.
CREATE TABLE cost_benefit_moment (cbm_id int PRIMARY KEY, cbm_description_nl text, cbm_description_en text, cbm_implementation_code text,
  cbm_calculate_with_ecosystem_service1 int, cbm_calculate_with_ecosystem_service2 int);
CREATE TABLE cost_annual (cog_id int PRIMARY KEY, cog_viewing_order int, cog_description_nl text, cog_description_en text, cog_enable boolean NOT NULL,
  cog_user_defined boolean NOT NULL, cog_user_changed boolean NOT NULL, cog_cost_amount money);
CREATE TABLE cost_technical (cot_id int PRIMARY KEY, cot_viewing_order int, cot_description_nl text, cot_description_en text);
CREATE TABLE cost_technical_species (cts_id int PRIMARY KEY, cts_cost_technical_id int, cts_cost_benefit_moment_id int, cts_species_id int,
  cts_model_management_scenario_id int, cts_enable boolean NOT NULL, cts_user_changed boolean NOT NULL, cts_cost_amount money, cts_moment_parameter numeric);
CREATE TABLE cost_benefit_species_derivative (cbsd_species_id_with_records int, cbsd_species_id_without_records int);
CREATE TABLE benefit_subsidies (bes_id int PRIMARY KEY, bes_cost_benefit_moment_id int, bes_viewing_order int, bes_description_nl text, bes_description_en text,
  bes_info_url_nl text, bes_benefit_amount_description text, bes_enable boolean NOT NULL, bes_cdb_condition boolean NOT NULL,
  bes_use_benefit_subsidies_species_table boolean NOT NULL, bes_benefit_amount1 money, bes_benefit_amount2 money, bes_benefit_amount3 money,
  bes_sql_condition1 text, bes_sql_condition2 text, bes_sql_condition3 text, bes_moment_parameter numeric, bes_user_changed boolean NOT NULL);
CREATE TABLE benefit_subsidies_species (bess_benefit_subsidies_id int, bess_species_id int, bess_benefit_amount money, PRIMARY KEY (bess_benefit_subsidies_id, bess_species_id));
-- benefit_other and benefit_trunk_woud_species are rebuilt from their _2008/_2020 copies when a saved scenario is loaded
CREATE TABLE benefit_other (beg_id int CONSTRAINT benefit_other_pkey PRIMARY KEY, beg_cost_benefit_moment_id int, beg_viewing_order int CONSTRAINT benefit_other_beg_viewing_order_key UNIQUE,
  beg_description_en text, beg_description_nl text, beg_enable boolean NOT NULL, beg_benefit_amount money,
  beg_benefit_amount_measurement_unit_en text, beg_benefit_amount_measurement_unit_nl text, beg_moment_parameter numeric,
  beg_user_defined boolean NOT NULL, beg_user_changed boolean NOT NULL, beg_percentage_usable boolean NOT NULL, beg_percentage_max numeric, beg_percentage int,
  beg_remark text, beg_implementation_code text);
CREATE TABLE benefit_other_2008 (LIKE benefit_other);
CREATE TABLE benefit_other_2020 (LIKE benefit_other);
CREATE TABLE benefit_trunk_woud_species (btws_id int CONSTRAINT benefit_trunk_woud_species_pkey PRIMARY KEY, btws_species_id int, btws_diameter_class_id int,
  btws_benefit_amount money, btws_user_changed boolean NOT NULL, CONSTRAINT benefit_trunk_woud_species_unique UNIQUE (btws_diameter_class_id, btws_species_id));
CREATE TABLE benefit_trunk_woud_species_2008 (LIKE benefit_trunk_woud_species);
CREATE TABLE benefit_trunk_woud_species_2020 (LIKE benefit_trunk_woud_species);

-- Named cost-benefit configurations, exactly as CreateKostenBatenConfiguratie creates them
create sequence KostenBatenConfiguratieSequence;
create table KostenBatenConfiguratie (Id int primary key not null default nextval('KostenBatenConfiguratieSequence'), Naam character varying not null, Datum date not null);
alter sequence KostenBatenConfiguratieSequence owned by KostenBatenConfiguratie.Id;
create sequence TechnischeKostenPerBoomsoortSequence;
create table TechnischeKostenPerBoomsoort (Id int primary key not null default nextval('TechnischeKostenPerBoomsoortSequence'), BoomsoortId int not null references species (spc_id),
  Actief boolean not null, Omschrijving character varying not null, Beheer character varying, Bedrag money, Tijdstip character varying, TijdstipParameter int,
  KostenBatenConfiguratieId int references KostenBatenConfiguratie(Id));
alter sequence TechnischeKostenPerBoomsoortSequence owned by TechnischeKostenPerBoomsoort.Id;
create sequence JaarlijkseKostenSequence;
create table JaarlijkseKosten (Id int primary key not null default nextval ('JaarlijkseKostenSequence'), Actief boolean not null, Omschrijving character varying not null,
  Bedrag money, KostenBatenConfiguratieId int references KostenBatenConfiguratie(Id));
alter sequence JaarlijkseKostenSequence owned by JaarlijkseKosten.Id;
create sequence StamhoutPerBoomsoortSequence;
create table StamhoutPerBoomsoort (Id int primary key not null default nextval('StamhoutPerBoomsoortSequence'), BoomsoortId int references species(spc_id),
  Diameter character varying not null, Bedrag money, KostenBatenConfiguratieId int references KostenBatenConfiguratie(Id));
alter sequence StamhoutPerBoomsoortSequence owned by StamhoutPerBoomsoort.Id;
create sequence AndereOpbrengstenSequence;
create table AndereOpbrengsten (Id int primary key not null default nextval('AndereOpbrengstenSequence'), Actief boolean not null, Omschrijving text not null,
  Bedrag money not null, Eenheid character varying, Tijdstip character varying not null, Tijdstipparameters character varying, Opmerkingen character varying,
  Percentage int, KostenBatenConfiguratieId int references KostenBatenConfiguratie(Id));
alter sequence AndereOpbrengstenSequence owned by AndereOpbrengsten.Id;

-- User registration (no row: a new user is asked to register)
create sequence registraties_id_seq;
CREATE TABLE registraties (id integer DEFAULT nextval('registraties_id_seq'::regclass) NOT NULL, naam character varying(255) NOT NULL,
  voornaam character varying(255) NOT NULL, email character varying(255) not null, opmerking character varying(255) not null, eerstekeer boolean not null,
  voorwaarden boolean not null, geregistreerd boolean not null, tweederegistratie boolean not null default false, CONSTRAINT registraties_firstkey PRIMARY KEY (id));

-- Views. None of those below references pixel, management_region, forest_grouping, climate_zone, benefit_other,
-- benefit_trunk_woud_species, model_species or model_species_derivative, which the code drops with CASCADE.
CREATE VIEW vi_derived_variable AS
 SELECT d.dva_id, d.dva_name_en, d.dva_name_nl, d.dva_description_en, d.dva_description_nl, d.dva_measurement_unit, d.dva_is_cumulative,
  d.dva_number_of_decimal_places_to_show, d.dva_sql_aggregate_function, d.dva_allowed_n1, d.dva_allowed_n2, d.dva_derived_variable_sql_id,
  m.mdv_model_id, m.mdv_viewing_order
 FROM derived_variable d JOIN model_derived_variable m ON m.mdv_derived_variable_id = d.dva_id;
CREATE VIEW vi_derived_variable_sql AS
 SELECT DISTINCT s.dvs_model_id, m.mdv_model_id, d.dva_derived_variable_sql_id, s.dvs_sql_statements AS dvg_sql_statements
 FROM derived_variable d JOIN model_derived_variable m ON m.mdv_derived_variable_id = d.dva_id JOIN derived_variable_sql s ON s.dvs_id = d.dva_derived_variable_sql_id;
CREATE VIEW vi_empirical_model_number2 AS
 SELECT l.emsl_species_id AS species_id, o.emo_model_age_class_id AS model_age_class_id, s.ems_soil_suitability_id AS soil_suitability_id,
  s.ems_model_management_scenario_id AS model_management_scenario_id, o.emo_ecoservice_1 AS ecoservice_1, o.emo_ecoservice_2 AS ecoservice_2, o.emo_ecoservice_3 AS ecoservice_3, o.emo_ecoservice_4 AS ecoservice_4, o.emo_ecoservice_5 AS ecoservice_5, o.emo_ecoservice_6 AS ecoservice_6, o.emo_ecoservice_7 AS ecoservice_7, o.emo_ecoservice_8 AS ecoservice_8, o.emo_ecoservice_9 AS ecoservice_9, o.emo_ecoservice_10 AS ecoservice_10, o.emo_ecoservice_11 AS ecoservice_11, o.emo_ecoservice_12 AS ecoservice_12
 FROM empirical_model_output o JOIN empirical_model_scenario s ON o.emo_empirical_model_scenario_id = s.ems_id
 JOIN empirical_model_species_location l ON s.ems_empirical_model_species_location_id = l.emsl_id WHERE l.emsl_model_id = 2;
-- tree_age: first age of the age class; tree_diameter: dbh (ecoservice 4) of the yield table
CREATE VIEW vi_tree_diameter_empirical_model AS
 SELECT l.emsl_species_id AS species_id, s.ems_model_management_scenario_id AS model_management_scenario_id, s.ems_soil_suitability_id AS soil_suitability_id,
  a.mac_lower_limit AS tree_age, o.emo_ecoservice_4 AS tree_diameter
 FROM empirical_model_output o JOIN empirical_model_scenario s ON o.emo_empirical_model_scenario_id = s.ems_id
 JOIN empirical_model_species_location l ON s.ems_empirical_model_species_location_id = l.emsl_id JOIN model_age_class a ON a.mac_id = o.emo_model_age_class_id
 WHERE l.emsl_model_id = 2 AND o.emo_ecoservice_4 IS NOT NULL;
CREATE VIEW vi_forest_zone_stand_combination AS
 SELECT forest.for_id, zone.zon_id, zone.zon_name, stand.sta_id, stand.sta_name
 FROM forest JOIN zone ON zone.zon_forest_id = forest.for_id JOIN stand ON stand.sta_zone_id = zone.zon_id;
CREATE VIEW vi_scenario AS
 SELECT scenario.*, model.mod_name_nl, model.mod_name_en, climate_change_scenario.ccs_description_nl, climate_change_scenario.ccs_description_en, forest.for_name
 FROM scenario JOIN model ON scenario.sce_model_id = model.mod_id JOIN climate_change_scenario ON scenario.sce_climate_change_scenario_id = climate_change_scenario.ccs_id
 LEFT JOIN forest ON scenario.sce_n2_forest_id = forest.for_id;
-- Harvest that a restriction allows (only rows that carry a restriction)
CREATE VIEW vi_update_output_hard_data_with_restrictions AS
 SELECT o.ohd_pixel_id AS pixel_id, o.ohd_time_step AS time_step, o.ohd_restriction AS restriction, r.rest_percentage_stem AS percentage_stem,
  r.rest_percentage_branch AS percentage_branch, o.ohd_ecoservice_7 AS ecoservice7_bomen, o.ohd_ecoservice_8 AS ecoservice8_grondvlak,
  o.ohd_ecoservice_9 AS ecoservice9_diameter, o.ohd_ecoservice_10 AS ecoservice10_volume
 FROM output_hard_data o JOIN restrictions r ON o.ohd_restriction = r.rest_id;
-- The six views below are the text that DataSim4Tree.SwitchPixelTable.cs runs to recreate them.
CREATE OR REPLACE VIEW public.vi_map_output_hard_data AS
 SELECT output_hard_data.ohd_pixel_id, output_hard_data.ohd_time_step,
output_hard_data.ohd_species_id, output_hard_data.ohd_age,
output_hard_data.ohd_soil_suitability_id,
output_hard_data.ohd_diameter_class_id, pixel.pxl_management_region_id,
pixel.pxl_forest_grouping_id, pixel.pxl_ecoregion_id, pixel.pxl_province_id,
pixel.pxl_ihd_area_id, pixel.pxl_owner_category_id,
pixel.pxl_flemish_ecological_network, pixel.pxl_data_level,
pixel.pxl_forest_id, pixel.pxl_zone_id, pixel.pxl_stand_id,
pixel.pxl_ihd_n2, pixel.pxl_raster_id, species.spc_name_en,
species.spc_name_nl, species.spc_name_scientific, species.spc_indigenous,
species.spc_broad_leaved_tree, diameter_class.dmc_description_en,
diameter_class.dmc_description_nl, soil_suitability.sls_description_en,
soil_suitability.sls_description_nl, color.col_hex_code
 FROM output_hard_data
 JOIN pixel ON output_hard_data.ohd_pixel_id = pixel.pxl_id
 JOIN species ON output_hard_data.ohd_species_id = species.spc_id
 JOIN diameter_class ON output_hard_data.ohd_diameter_class_id = diameter_class.dmc_id
 LEFT JOIN soil_suitability ON output_hard_data.ohd_soil_suitability_id = soil_suitability.sls_id
 LEFT JOIN color ON species.spc_color_id = color.col_id;
CREATE OR REPLACE VIEW public.vi_forest_full AS
 SELECT forest.for_id, forest.for_name, zone.zon_id, zone.zon_name,
stand.sta_id, stand.sta_name, pixel.pxl_id, pixel.pxl_soil_series_id,
pixel.pxl_species_id, pixel.pxl_owner_category_id,
pixel.pxl_age_in_reference_year, pixel.pxl_flemish_ecological_network,
pixel.pxl_data_level, pixel.pxl_ihd_n2, species.spc_name_en,
species.spc_name_nl, soil_series.sse_description,
owner_category.own_name_en, owner_category.own_name_nl
 FROM zone
 JOIN forest ON zone.zon_forest_id = forest.for_id
 JOIN stand ON stand.sta_forest_id = forest.for_id
 JOIN pixel ON forest.for_id = pixel.pxl_forest_id AND pixel.pxl_stand_id = stand.sta_id AND pixel.pxl_zone_id = zone.zon_id
 JOIN species ON pixel.pxl_species_id = species.spc_id
 JOIN soil_series ON pixel.pxl_soil_series_id = soil_series.sse_id
 LEFT JOIN owner_category ON pixel.pxl_owner_category_id = owner_category.own_id;
CREATE OR REPLACE VIEW public.vi_empirical_model_number2_output_hard_data_full_n2_nl AS
 SELECT output_hard_data.ohd_pixel_id AS pixel_id,
output_hard_data.ohd_time_step AS tijdstap,
output_hard_data.ohd_management_rule_number_present AS beheerregel_nr_huidige_opstand,
output_hard_data.ohd_management_rule_number_future AS beheerregel_nr_toekomstige_generatie,
output_hard_data.ohd_species_id AS soort_id,
species.spc_name_nl AS soort_naam, output_hard_data.ohd_age AS leeftijd,
output_hard_data.ohd_model_age_class_id AS leeftijdsklasse,
pixel.pxl_age_in_reference_year AS leeftijd_in_referentiejaar,
output_hard_data.ohd_max_rotation_time AS max_bedrijfstijd,
output_hard_data.ohd_soil_suitability_id AS bodemgeschiktheid,
output_hard_data.ohd_rotation_time AS bedrijfstijd,
output_hard_data.ohd_chop_down AS kappen,
output_hard_data.ohd_regeneration_count AS verjongingsteller,
output_hard_data.ohd_diameter_class_id AS diameterklasse_id,
diameter_class.dmc_description_nl AS diameterklasse_beschrijving,
output_hard_data.ohd_ecoservice_1 AS ecoservice1_dominante_hoogte_opstand,
output_hard_data.ohd_ecoservice_2 AS ecoservice2_stamtal,
output_hard_data.ohd_ecoservice_3 AS ecoservice3_grondvlak_opstand,
output_hard_data.ohd_ecoservice_4 AS ecoservice4_dbh,
output_hard_data.ohd_ecoservice_5 AS ecoservice5_gemiddelde_hoogte_opstand,
output_hard_data.ohd_ecoservice_6 AS ecoservice6_staande_voorraad,
output_hard_data.ohd_ecoservice_7 AS ecoservice7_aantal_geoogste_bomen,
output_hard_data.ohd_ecoservice_8 AS ecoservice8_grondvlak_oogst,
output_hard_data.ohd_ecoservice_9 AS ecoservice9_diameter_geoogste_bomen,
output_hard_data.ohd_ecoservice_10 AS ecoservice10_geoogst_stamvolume,
output_hard_data.ohd_ecoservice_11 AS ecoservice11_lopende_grondvlakbijgroei,
output_hard_data.ohd_ecoservice_12 AS ecoservice12_lopende_volumebijgroei,
output_hard_data.ohd_cost_annual_1 AS kosten_jaarlijks_1,
output_hard_data.ohd_cost_annual_2 AS kosten_jaarlijks_2,
output_hard_data.ohd_cost_annual_3 AS kosten_jaarlijks_3,
output_hard_data.ohd_cost_annual_4 AS kosten_jaarlijks_4,
output_hard_data.ohd_cost_annual_5 AS kosten_jaarlijks_5,
output_hard_data.ohd_cost_annual_6 AS kosten_jaarlijks_6,
output_hard_data.ohd_cost_annual_7 AS kosten_jaarlijks_7,
output_hard_data.ohd_cost_annual_8 AS kosten_jaarlijks_8,
output_hard_data.ohd_cost_annual_9 AS kosten_jaarlijks_9,
output_hard_data.ohd_cost_annual_10 AS kosten_jaarlijks_10,
output_hard_data.ohd_cost_annual_total AS kosten_jaarlijks_totaal,
output_hard_data.ohd_cost_technical_1 AS kosten_technisch_1,
output_hard_data.ohd_cost_technical_2 AS kosten_technisch_2,
output_hard_data.ohd_cost_technical_3 AS kosten_technisch_3,
output_hard_data.ohd_cost_technical_4 AS kosten_technisch_4,
output_hard_data.ohd_cost_technical_5 AS kosten_technisch_5,
output_hard_data.ohd_cost_technical_6 AS kosten_technisch_6,
output_hard_data.ohd_cost_technical_7 AS kosten_technisch_7,
output_hard_data.ohd_cost_technical_8 AS kosten_technisch_8,
output_hard_data.ohd_cost_technical_9 AS kosten_technisch_9,
output_hard_data.ohd_cost_technical_10 AS kosten_technisch_10,
output_hard_data.ohd_cost_technical_11 AS kosten_technisch_11,
output_hard_data.ohd_cost_technical_12 AS kosten_technisch_12,
output_hard_data.ohd_cost_technical_13 AS kosten_technisch_13,
output_hard_data.ohd_cost_technical_14 AS kosten_technisch_14,
output_hard_data.ohd_cost_technical_15 AS kosten_technisch_15,
output_hard_data.ohd_cost_technical_16 AS kosten_technisch_16,
output_hard_data.ohd_cost_technical_17 AS kosten_technisch_17,
output_hard_data.ohd_cost_technical_18 AS kosten_technisch_18,
output_hard_data.ohd_cost_technical_19 AS kosten_technisch_19,
output_hard_data.ohd_cost_technical_20 AS kosten_technisch_20,
output_hard_data.ohd_cost_technical_total AS kosten_technisch_totaal,
output_hard_data.ohd_cost_total AS kosten_totaal,
output_hard_data.ohd_benefit_trunk_woud AS baten_stamhout,
output_hard_data.ohd_benefit_subsidies_1 AS baten_subsidies_1,
output_hard_data.ohd_benefit_subsidies_2 AS baten_subsidies_2,
output_hard_data.ohd_benefit_subsidies_3 AS baten_subsidies_3,
output_hard_data.ohd_benefit_subsidies_4 AS baten_subsidies_4,
output_hard_data.ohd_benefit_subsidies_5 AS baten_subsidies_5,
output_hard_data.ohd_benefit_subsidies_6 AS baten_subsidies_6,
output_hard_data.ohd_benefit_subsidies_7 AS baten_subsidies_7,
output_hard_data.ohd_benefit_subsidies_8 AS baten_subsidies_8,
output_hard_data.ohd_benefit_subsidies_9 AS baten_subsidies_9,
output_hard_data.ohd_benefit_subsidies_10 AS baten_subsidies_10,
output_hard_data.ohd_benefit_subsidies_total AS baten_subsidies_totaal,
output_hard_data.ohd_benefit_other_1 AS baten_andere_1,
output_hard_data.ohd_benefit_other_2 AS baten_andere_2,
output_hard_data.ohd_benefit_other_3 AS baten_andere_3,
output_hard_data.ohd_benefit_other_4 AS baten_andere_4,
output_hard_data.ohd_benefit_other_5 AS baten_andere_5,
output_hard_data.ohd_benefit_other_6 AS baten_andere_6,
output_hard_data.ohd_benefit_other_7 AS baten_andere_7,
output_hard_data.ohd_benefit_other_8 AS baten_andere_8,
output_hard_data.ohd_benefit_other_9 AS baten_andere_9,
output_hard_data.ohd_benefit_other_10 AS baten_andere_10,
output_hard_data.ohd_benefit_other_total AS baten_andere_totaal,
output_hard_data.ohd_benefit_total AS baten_totaal,
output_hard_data.ohd_net_value AS netto_waarde,
output_hard_data.ohd_net_present_value AS netto_tegenwoordige_waarde,
output_hard_data.ohd_net_value_cumul AS netto_waarde_cumul,
output_hard_data.ohd_net_present_value_cumul AS netto_tegenwoordige_waarde_cumul,
forest.for_name AS bos_naam, zone.zon_name AS zone_naam,
stand.sta_name AS bestand_naam, pixel.pxl_ihd_n2 AS sbz,
pixel.pxl_flemish_ecological_network AS ven,
pixel.pxl_owner_category_id AS eigenaarscategorie_id,
owner_category.own_name_nl AS eigenaarscategorie_naam,
pixel.pxl_soil_series_id AS bodemserie_id,
soil_series.sse_description AS bodemserie
 FROM output_hard_data
 JOIN pixel ON output_hard_data.ohd_pixel_id = pixel.pxl_id
 JOIN species ON output_hard_data.ohd_species_id = species.spc_id
 JOIN diameter_class ON output_hard_data.ohd_diameter_class_id = diameter_class.dmc_id
 JOIN forest ON pixel.pxl_forest_id = forest.for_id
 JOIN zone ON pixel.pxl_zone_id = zone.zon_id
 JOIN stand ON pixel.pxl_stand_id = stand.sta_id
 LEFT JOIN owner_category ON pixel.pxl_owner_category_id = owner_category.own_id
 JOIN soil_series ON pixel.pxl_soil_series_id = soil_series.sse_id;
CREATE OR REPLACE VIEW public.vi_empirical_model_number2_output_hard_data_toon_n2 AS
SELECT min(vi_empirical_model_number2_output_hard_data_full_n2_nl.pixel_id) AS pixel_id,
((vi_empirical_model_number2_output_hard_data_full_n2_nl.soort_naam::text || ' ('::text) || vi_empirical_model_number2_output_hard_data_full_n2_nl.leeftijd_in_referentiejaar) || ' jaar in 2010)'::text AS soort_en_leeftijd_in_referentiejaar
FROM vi_empirical_model_number2_output_hard_data_full_n2_nl
GROUP BY vi_empirical_model_number2_output_hard_data_full_n2_nl.soort_naam, vi_empirical_model_number2_output_hard_data_full_n2_nl.leeftijd_in_referentiejaar
ORDER BY vi_empirical_model_number2_output_hard_data_full_n2_nl.soort_naam, vi_empirical_model_number2_output_hard_data_full_n2_nl.leeftijd_in_referentiejaar;
CREATE OR REPLACE VIEW public.vi_empirical_model_number2_output_hard_data_full_n1_nl AS
 SELECT output_hard_data.ohd_pixel_id AS pixel_id, pixel.pxl_x AS x_coordinaat,
pixel.pxl_y AS y_coordinaat, output_hard_data.ohd_time_step AS tijdstap,
output_hard_data.ohd_management_rule_number_present AS beheerregel_nr_huidige_opstand,
output_hard_data.ohd_management_rule_number_future AS beheerregel_nr_toekomstige_generatie,
output_hard_data.ohd_species_id AS soort_id,
species.spc_name_nl AS soort_naam, output_hard_data.ohd_age AS leeftijd,
output_hard_data.ohd_model_age_class_id AS leeftijdsklasse,
pixel.pxl_age_in_reference_year AS leeftijd_in_referentiejaar,
output_hard_data.ohd_max_rotation_time AS max_bedrijfstijd,
output_hard_data.ohd_soil_suitability_id AS bodemgeschiktheid,
output_hard_data.ohd_rotation_time AS bedrijfstijd,
output_hard_data.ohd_chop_down AS kappen,
output_hard_data.ohd_regeneration_count AS verjongingsteller,
output_hard_data.ohd_diameter_class_id AS diameterklasse_id,
diameter_class.dmc_description_nl AS diameterklasse_beschrijving,
output_hard_data.ohd_ecoservice_1 AS ecoservice1_dominante_hoogte_opstand,
output_hard_data.ohd_ecoservice_2 AS ecoservice2_stamtal,
output_hard_data.ohd_ecoservice_3 AS ecoservice3_grondvlak_opstand,
output_hard_data.ohd_ecoservice_4 AS ecoservice4_dbh,
output_hard_data.ohd_ecoservice_5 AS ecoservice5_gemiddelde_hoogte_opstand,
output_hard_data.ohd_ecoservice_6 AS ecoservice6_staande_voorraad,
output_hard_data.ohd_ecoservice_7 AS ecoservice7_aantal_geoogste_bomen,
output_hard_data.ohd_ecoservice_8 AS ecoservice8_grondvlak_oogst,
output_hard_data.ohd_ecoservice_9 AS ecoservice9_diameter_geoogste_bomen,
output_hard_data.ohd_ecoservice_10 AS ecoservice10_geoogst_stamvolume,
output_hard_data.ohd_ecoservice_11 AS ecoservice11_lopende_grondvlakbijgroei,
output_hard_data.ohd_ecoservice_12 AS ecoservice12_lopende_volumebijgroei,
output_hard_data.ohd_cost_annual_1 AS kosten_jaarlijks_1,
output_hard_data.ohd_cost_annual_2 AS kosten_jaarlijks_2,
output_hard_data.ohd_cost_annual_3 AS kosten_jaarlijks_3,
output_hard_data.ohd_cost_annual_4 AS kosten_jaarlijks_4,
output_hard_data.ohd_cost_annual_5 AS kosten_jaarlijks_5,
output_hard_data.ohd_cost_annual_6 AS kosten_jaarlijks_6,
output_hard_data.ohd_cost_annual_7 AS kosten_jaarlijks_7,
output_hard_data.ohd_cost_annual_8 AS kosten_jaarlijks_8,
output_hard_data.ohd_cost_annual_9 AS kosten_jaarlijks_9,
output_hard_data.ohd_cost_annual_10 AS kosten_jaarlijks_10,
output_hard_data.ohd_cost_annual_total AS kosten_jaarlijks_totaal,
output_hard_data.ohd_cost_technical_1 AS kosten_technisch_1,
output_hard_data.ohd_cost_technical_2 AS kosten_technisch_2,
output_hard_data.ohd_cost_technical_3 AS kosten_technisch_3,
output_hard_data.ohd_cost_technical_4 AS kosten_technisch_4,
output_hard_data.ohd_cost_technical_5 AS kosten_technisch_5,
output_hard_data.ohd_cost_technical_6 AS kosten_technisch_6,
output_hard_data.ohd_cost_technical_7 AS kosten_technisch_7,
output_hard_data.ohd_cost_technical_8 AS kosten_technisch_8,
output_hard_data.ohd_cost_technical_9 AS kosten_technisch_9,
output_hard_data.ohd_cost_technical_10 AS kosten_technisch_10,
output_hard_data.ohd_cost_technical_11 AS kosten_technisch_11,
output_hard_data.ohd_cost_technical_12 AS kosten_technisch_12,
output_hard_data.ohd_cost_technical_13 AS kosten_technisch_13,
output_hard_data.ohd_cost_technical_14 AS kosten_technisch_14,
output_hard_data.ohd_cost_technical_15 AS kosten_technisch_15,
output_hard_data.ohd_cost_technical_16 AS kosten_technisch_16,
output_hard_data.ohd_cost_technical_17 AS kosten_technisch_17,
output_hard_data.ohd_cost_technical_18 AS kosten_technisch_18,
output_hard_data.ohd_cost_technical_19 AS kosten_technisch_19,
output_hard_data.ohd_cost_technical_20 AS kosten_technisch_20,
output_hard_data.ohd_cost_technical_total AS kosten_technisch_totaal,
output_hard_data.ohd_cost_total AS kosten_totaal,
output_hard_data.ohd_benefit_trunk_woud AS baten_stamhout,
output_hard_data.ohd_benefit_subsidies_1 AS baten_subsidies_1,
output_hard_data.ohd_benefit_subsidies_2 AS baten_subsidies_2,
output_hard_data.ohd_benefit_subsidies_3 AS baten_subsidies_3,
output_hard_data.ohd_benefit_subsidies_4 AS baten_subsidies_4,
output_hard_data.ohd_benefit_subsidies_5 AS baten_subsidies_5,
output_hard_data.ohd_benefit_subsidies_6 AS baten_subsidies_6,
output_hard_data.ohd_benefit_subsidies_7 AS baten_subsidies_7,
output_hard_data.ohd_benefit_subsidies_8 AS baten_subsidies_8,
output_hard_data.ohd_benefit_subsidies_9 AS baten_subsidies_9,
output_hard_data.ohd_benefit_subsidies_10 AS baten_subsidies_10,
output_hard_data.ohd_benefit_subsidies_total AS baten_subsidies_totaal,
output_hard_data.ohd_benefit_other_1 AS baten_andere_1,
output_hard_data.ohd_benefit_other_2 AS baten_andere_2,
output_hard_data.ohd_benefit_other_3 AS baten_andere_3,
output_hard_data.ohd_benefit_other_4 AS baten_andere_4,
output_hard_data.ohd_benefit_other_5 AS baten_andere_5,
output_hard_data.ohd_benefit_other_6 AS baten_andere_6,
output_hard_data.ohd_benefit_other_7 AS baten_andere_7,
output_hard_data.ohd_benefit_other_8 AS baten_andere_8,
output_hard_data.ohd_benefit_other_9 AS baten_andere_9,
output_hard_data.ohd_benefit_other_10 AS baten_andere_10,
output_hard_data.ohd_benefit_other_total AS baten_andere_totaal,
output_hard_data.ohd_benefit_total AS baten_totaal,
output_hard_data.ohd_net_value AS netto_waarde,
output_hard_data.ohd_net_present_value AS netto_tegenwoordige_waarde,
output_hard_data.ohd_net_value_cumul AS netto_waarde_cumul,
output_hard_data.ohd_net_present_value_cumul AS netto_tegenwoordige_waarde_cumul,
pixel.pxl_management_region_id AS beheerregio_id,
management_region.mnr_name_nl AS beheerregio_naam,
pixel.pxl_forest_grouping_id AS bosgroep_id,
forest_grouping.frg_name_nl AS bosgroep_naam,
pixel.pxl_ecoregion_id AS ecoregio_id,
ecoregion.ecr_name_nl AS ecoregio_naam,
pixel.pxl_province_id AS provincie_id,
province.prv_name_nl AS provincie_naam, pixel.pxl_ihd_area_id AS sbz_id,
ihd_area.ihd_name_nl AS sbz_naam,
pixel.pxl_flemish_ecological_network AS ven,
pixel.pxl_owner_category_id AS eigenaarscategorie_id,
owner_category.own_name_nl AS eigenaarscategorie_naam,
pixel.pxl_soil_series_id AS bodemserie_id,
soil_series.sse_description AS bodemserie
 FROM output_hard_data
 JOIN pixel ON output_hard_data.ohd_pixel_id = pixel.pxl_id
 JOIN species ON output_hard_data.ohd_species_id = species.spc_id
 JOIN diameter_class ON output_hard_data.ohd_diameter_class_id = diameter_class.dmc_id
 JOIN management_region ON pixel.pxl_management_region_id = management_region.mnr_id
 JOIN forest_grouping ON pixel.pxl_forest_grouping_id = forest_grouping.frg_id
 JOIN ecoregion ON pixel.pxl_ecoregion_id = ecoregion.ecr_id
 JOIN province ON pixel.pxl_province_id = province.prv_id
 JOIN ihd_area ON pixel.pxl_ihd_area_id = ihd_area.ihd_id
 JOIN owner_category ON pixel.pxl_owner_category_id = owner_category.own_id
 JOIN soil_series ON pixel.pxl_soil_series_id = soil_series.sse_id;
CREATE OR REPLACE VIEW public.vi_empirical_model_number2_output_hard_data_toon_n1 AS
SELECT min(vi_empirical_model_number2_output_hard_data_full_n1_nl.pixel_id) AS pixel_id,
((vi_empirical_model_number2_output_hard_data_full_n1_nl.soort_naam::text || ' ('::text) || vi_empirical_model_number2_output_hard_data_full_n1_nl.leeftijd_in_referentiejaar) || ' jaar in 2010)'::text AS soort_en_leeftijd_in_referentiejaar
FROM vi_empirical_model_number2_output_hard_data_full_n1_nl
GROUP BY vi_empirical_model_number2_output_hard_data_full_n1_nl.soort_naam, vi_empirical_model_number2_output_hard_data_full_n1_nl.leeftijd_in_referentiejaar
ORDER BY vi_empirical_model_number2_output_hard_data_full_n1_nl.soort_naam, vi_empirical_model_number2_output_hard_data_full_n1_nl.leeftijd_in_referentiejaar;
