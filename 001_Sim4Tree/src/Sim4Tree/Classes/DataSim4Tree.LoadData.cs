/*
 * Loads the database lookup tables, region and forest subsets, and model-specific tables that the
 * rest of the application reads, and builds the pixel-count SQL used for area statistics.
 * Reference tables are loaded first by LoadFrequentlyUsedDatatables and the Load_*_Full methods.
 * The subregion and per-forest tables are copied or queried from those cached tables, so those
 * loads must come first. LoadModelSpecifics fills the per-model tables and derives
 * mDerived_variable_Group_by_Columns from the derived-variable rows it has just loaded. The
 * PixelsCount* methods assemble a SELECT over pixel rows, scale COUNT(pxl_id) by the pixel area of
 * the decision level, and return either a grouped table or a single total.
 */
using System;
using System.Windows.Forms.DataVisualization.Charting;
using System.Data;
using System.Windows.Forms;
using Npgsql;
using Util_Library;

namespace Sim4Tree
{
    namespace Classes
    {
        public partial class DataSim4Tree
        {
            private const string mDatabaseExpected_Version = "2.6";

            //Holds Reference DataTables
            private DataTable mProvince_DataTable = null;
            private DataTable mManagement_region_DataTable = null;
            private DataTable mForest_grouping_DataTable = null;
            private DataTable mEcoregion_DataTable = null;
            private DataTable mIhd_area_DataTable = null;
            private DataTable mOwner_category_DataTable = null;
            /// <summary>
            /// Holds the soil_suitability reference rows minus the row whose sls_id equals
            /// mSoil_suitability_Id_Undefined, while mSoil_suitability_DataTable_Full keeps every
            /// row.
            /// </summary>
            private DataTable mSoil_suitability_DataTable_Without_Undefined = null;
            private DataTable mSoil_suitability_DataTable_Full = null;
            /// <summary>
            /// Auto-property used as a backing store; ModelNames and ModelStandardId filter it in
            /// memory, so it must be loaded before either is called.
            /// </summary>
            private DataTable mModel_DataTable_Full { get; set; }
            private DataTable mClimate_change_scenario_DataTable_Full = null;
            private DataTable mSpecies_DataTable_Ref = null;
            private DataTable mSpecies_DataTable_Full = null;
            private DataTable mModel_Species_DataTable = null;
            private DataTable mModel_Species_Derivative_DataTable = null;
            private DataTable mModel_management_scenario_Ref = null;
            private DataTable mDiameter_class_DataTable_Full = null;
            private DataTable mColor_DataTable_Full = null;
            private DataTable mDatabaseParameters = null;
            private DataTable mRestrictions_DataTable = null;
            private DataTable mForest_DataTable_Full = null;
            /// <summary>
            /// Filled by Load_Zone_DataTable_Full and used by LoadForest_N2 as the source for the
            /// single-forest zone subset.
            /// </summary>
            private DataTable mZone_DataTable_Full { get; set; }
            private DataTable mStand_DataTable_Full = null;
            /// <summary>
            /// Stays null until LoadForest_N2 runs with a real forest id; LoadSubregionsN2 copies
            /// it in the whole-forest case.
            /// </summary>
            private DataTable mZone_DataTable_1Forest { get; set; }
            private DataTable mStand_DataTable_1Forest = null;
            private DataTable mProvince_SubRegion_DataTable = null;
            private DataTable mManagement_region_SubRegion_DataTable = null;
            private DataTable mForest_grouping_SubRegion_DataTable = null;
            private DataTable mEcoregion_SubRegion_DataTable = null;
            private DataTable mIhd_area_SubRegion_DataTable = null;
            private DataTable mOwner_category_Sub_DataTable = null;
            private DataTable mZone_SubRegion_DataTable = null;
            private DataTable mStand_SubRegion_DataTable = null;
            private DataTable mSpecies_Available_For_Model_DataTable_Ref = null;
            /// <summary>
            /// Rows of management values joined to the management scenarios of the model last
            /// passed to LoadModelSpecifics.
            /// </summary>
            private DataTable mModel_management_scenario_value_DataTable { get; set; }
            private DataTable mModel_age_class_DataTable = null;
            private DataTable mModel_ecosystem_service_DataTable = null;


            private DataTable mDerived_variable_view_DataTable { get; set; }
            /// <summary>
            /// SELECT-list fragment of aggregate expressions, one per derived variable with a SUM
            /// or AVG aggregate, rebuilt on each LoadModelSpecifics call.
            /// </summary>
            private string mDerived_variable_Group_by_Columns { get; set; }
            private DataTable mDerived_variable_sql_view_DataTable { get; set; }


            private DataTable mKostenJaarlijks_DataTable = null;
            private DataTable mKostenTechnisch_view_DataTable = null;
            private DataTable mKostenBaten_Species_Derivative_DataTable = null;
            private DataTable mBatenSubsidie_view_DataTable = null;
            private DataTable mBatenSubsidie_Species_view_DataTable = null;
            private DataTable mBatenAndere_view_DataTable = null;
            private DataTable mKostenBatenMoment_Ref_DataTable = null;
            private DataTable mKostenBatenMoment_Full_DataTable = null;

            private const int mModelId_Opbrengsttabellen = 2;
            /// <summary>
            /// FROM clause that joins every pixel to its species row, so species name columns can
            /// be selected and grouped; PixelsCountPerSpecies passes it to PixelsCountGroupBy.
            /// </summary>
            private const string mFrom_pixel_inner_join_on_species = "pixel INNER JOIN species ON (pixel.pxl_species_id = species.spc_id)";

            /// <summary>
            /// sls_id value that is excluded when loading
            /// mSoil_suitability_DataTable_Without_Undefined.
            /// </summary>
            private const int mSoil_suitability_Id_Undefined = 9;

            /// <summary>
            /// Fills the cached reference and lookup tables in one pass; the subregion, model-name
            /// and copy methods below read these fields and rely on this call having run first.
            /// </summary>
            public void LoadFrequentlyUsedDatatables()
            {
                //From reference tables
                mProvince_DataTable = DataUtil.Instance.GetReferenceTableContent("province", "prv_id", "prv_name", Config.Instance.Application_Language, "", "");
                // GetReferenceTableContent receives the table, id column, name column, application
                // language and an optional filter, here empty, so all management regions are
                // loaded.
                mManagement_region_DataTable = DataUtil.Instance.GetReferenceTableContent("management_region", "mnr_id", "mnr_name", Config.Instance.Application_Language, "", "");
                mForest_grouping_DataTable = DataUtil.Instance.GetReferenceTableContent("forest_grouping", "frg_id", "frg_name", Config.Instance.Application_Language, "", "");
                mEcoregion_DataTable = DataUtil.Instance.GetReferenceTableContent("ecoregion", "ecr_id", "ecr_name", Config.Instance.Application_Language, "", "");
                mIhd_area_DataTable = DataUtil.Instance.GetReferenceTableContent("ihd_area", "ihd_id", "ihd_name", Config.Instance.Application_Language, "", "");
                mOwner_category_DataTable = DataUtil.Instance.GetReferenceTableContent("owner_category", "own_id", "own_name", Config.Instance.Application_Language, "", "");
                // Passes the filter "sls_id <> 9", built from the constant, so the undefined soil
                // suitability class is left out of this copy only.
                mSoil_suitability_DataTable_Without_Undefined = DataUtil.Instance.GetReferenceTableContent("soil_suitability", "sls_id", "sls_description", Config.Instance.Application_Language, "sls_id <> " + mSoil_suitability_Id_Undefined.ToString(), "");
                mSoil_suitability_DataTable_Full = DataUtil.Instance.GetAllData("soil_suitability", "sls_id");
                mModel_DataTable_Full = DataUtil.Instance.GetAllData("model", "");
                mClimate_change_scenario_DataTable_Full = DataUtil.Instance.GetAllData("climate_change_scenario", "ccs_id");
                mSpecies_DataTable_Ref = DataUtil.Instance.GetReferenceTableContent("species", "spc_id", "spc_name", Config.Instance.Application_Language, "", "");
                mSpecies_DataTable_Full = DataUtil.Instance.GetAllData("species", "");
                mModel_Species_DataTable = DataUtil.Instance.GetAllData("model_species", "");
                // The derivative rows are joined to model_species, so each derivative row also
                // carries the msp_* columns of its parent model_species row, including
                // msp_model_id.
                mModel_Species_Derivative_DataTable = DataUtil.Instance.ExecuteSimpleQuery("model_species_derivative", "SELECT * FROM model_species_derivative INNER JOIN model_species ON (model_species_derivative.msd_model_species_id = model_species.msp_id)");
                mModel_management_scenario_Ref = DataUtil.Instance.GetReferenceTableContent("model_management_scenario", "mms_id", "mms_long_description", Config.Instance.Application_Language, "", "");
                mDiameter_class_DataTable_Full = DataUtil.Instance.GetAllData("diameter_class", "dmc_id");
                mColor_DataTable_Full = DataUtil.Instance.GetAllData("color", "col_id");
                mDatabaseParameters = DataUtil.Instance.GetAllData("parameters", "");
                mRestrictions_DataTable = DataUtil.Instance.GetAllData("restrictions", "");
            }

            /// <summary>
            /// Reloads both model_species tables together. The derivative table embeds joined
            /// model_species columns, so refreshing only one of them would leave the two out of
            /// step.
            /// </summary>
            public void LoadModel_Species_And_Model_Species_Derivative()
            {
                mModel_Species_DataTable = DataUtil.Instance.GetAllData("model_species", "");
                mModel_Species_Derivative_DataTable = DataUtil.Instance.ExecuteSimpleQuery("model_species_derivative", "SELECT * FROM model_species_derivative INNER JOIN model_species ON (model_species_derivative.msd_model_species_id = model_species.msp_id)");
            }

            /// <summary>
            /// Reloads only the management region reference table, using the same arguments as in
            /// LoadFrequentlyUsedDatatables.
            /// </summary>
            public void Load_ManagementRegion_DataTable_Full()
            {
                mManagement_region_DataTable = DataUtil.Instance.GetReferenceTableContent("management_region", "mnr_id", "mnr_name", Config.Instance.Application_Language, "", "");
            }

            public void Load_ForestGrouping_DataTable_Full()
            {
                mForest_grouping_DataTable = DataUtil.Instance.GetReferenceTableContent("forest_grouping", "frg_id", "frg_name", Config.Instance.Application_Language, "", "");
            }

            /// <summary>
            /// Loads every forest row sorted by for_name.
            /// </summary>
            public void Load_Forest_DataTable_Full()
            {
                mForest_DataTable_Full = DataUtil.Instance.GetAllData("forest", "for_name");
            }

            public void Load_Zone_DataTable_Full()
            {
                // Sorting by forest id and then zone name keeps each forest's zones grouped and
                // alphabetical.
                mZone_DataTable_Full = DataUtil.Instance.GetAllData("zone", "zon_forest_id, zon_name");
            }

            public void Load_Stand_DataTable_Full()
            {
                mStand_DataTable_Full = DataUtil.Instance.GetAllData("stand", "sta_forest_id, sta_name");
            }

            /// <summary>
            /// int.MinValue marks "no forest chosen"; in that case the previous single-forest
            /// tables are left unchanged. The method reads mZone_DataTable_Full and
            /// mStand_DataTable_Full, so Load_Zone_DataTable_Full and Load_Stand_DataTable_Full
            /// must have run first.
            /// </summary>
            public void LoadForest_N2(int forestId)
            {
                if (forestId != int.MinValue)
                {
                    // CopyDataTable is given a row filter and a sort column; for forest 12 the
                    // filter is "zon_forest_id = 12" and rows come back ordered by zon_name.
                    mZone_DataTable_1Forest = DataUtil.Instance.CopyDataTable(mZone_DataTable_Full, "zon_forest_id = " + forestId.ToString(), "zon_name");
                    mStand_DataTable_1Forest = DataUtil.Instance.CopyDataTable(mStand_DataTable_Full, "sta_forest_id = " + forestId.ToString(), "sta_name");
                }
            }

            public DataTable Province_DataTable
            {
                get { return mProvince_DataTable; }
            }

            public DataTable Management_region_DataTable
            {
                get { return mManagement_region_DataTable; }
            }

            public DataTable Forest_grouping_DataTable
            {
                get { return mForest_grouping_DataTable; }
            }

            public DataTable Ecoregion_DataTable
            {
                get { return mEcoregion_DataTable; }
            }

            public DataTable Ihd_area_DataTable
            {
                get { return mIhd_area_DataTable; }
            }

            public DataTable Owner_category_DataTable
            {
                get { return mOwner_category_DataTable; }
            }

            public DataTable Soil_suitability_DataTable_Without_Undefined
            {
                get { return mSoil_suitability_DataTable_Without_Undefined; }
            }

            public DataTable Soil_suitability_DataTable_Full
            {
                get { return mSoil_suitability_DataTable_Full; }
            }

            public DataTable Model_DataTable_Full
            {
                get { return mModel_DataTable_Full; }
            }

            public DataTable Climate_change_scenario_DataTable_Full
            {
                get { return mClimate_change_scenario_DataTable_Full; }
            }

            public DataTable Species_DataTable_Ref
            {
                get { return mSpecies_DataTable_Ref; }
            }

            public DataTable Species_DataTable_Full
            {
                get { return mSpecies_DataTable_Full; }
            }

            public DataTable Model_Species_DataTable
            {
                get { return mModel_Species_DataTable; }
            }

            public DataTable Model_Species_Derivative_DataTable
            {
                get { return mModel_Species_Derivative_DataTable; }
            }

            /// <summary>
            /// Null until LoadModelSpecifics has run; afterwards it holds only the species linked
            /// to that model, directly or through derivatives.
            /// </summary>
            public DataTable Species_Available_For_Model_DataTable_Ref
            {
                get { return mSpecies_Available_For_Model_DataTable_Ref; }
            }

            public DataTable Model_management_scenario_Ref
            {
                get { return mModel_management_scenario_Ref; }
            }

            public DataTable Diameter_class_DataTable_Full
            {
                get { return mDiameter_class_DataTable_Full; }
            }

            public DataTable Color_DataTable_Full
            {
                get { return mColor_DataTable_Full; }
            }

            public DataTable DatabaseParameters
            {
                get { return mDatabaseParameters; }
            }

            public DataTable Restrictions_DataTable
            {
                get { return mRestrictions_DataTable; }
            }

            public DataTable Forest_DataTable_Full
            {
                get { return mForest_DataTable_Full; }
            }

            public DataTable Zone_DataTable_Full
            {
                get { return mZone_DataTable_Full; }
            }

            public DataTable Stand_DataTable_Full
            {
                get { return mStand_DataTable_Full; }
            }

            public DataTable Zone_DataTable_1Forest
            {
                get { return mZone_DataTable_1Forest; }
            }

            public DataTable Stand_DataTable_1Forest
            {
                get { return mStand_DataTable_1Forest; }
            }

            /// <summary>
            /// Null until LoadSubregions has run at decision level 1.
            /// </summary>
            public DataTable Province_SubRegion_DataTable
            {
                get { return mProvince_SubRegion_DataTable; }
            }

            public DataTable Management_region_SubRegion_DataTable
            {
                get { return mManagement_region_SubRegion_DataTable; }
            }

            public DataTable Forest_grouping_SubRegion_DataTable
            {
                get { return mForest_grouping_SubRegion_DataTable; }
            }

            public DataTable Ecoregion_SubRegion_DataTable
            {
                get { return mEcoregion_SubRegion_DataTable; }
            }

            public DataTable Ihd_area_SubRegion_DataTable
            {
                get { return mIhd_area_SubRegion_DataTable; }
            }

            public DataTable Owner_category_Sub_DataTable
            {
                get { return mOwner_category_Sub_DataTable; }
            }

            /// <summary>
            /// Null until LoadSubregionsN2 has run.
            /// </summary>
            public DataTable Zone_SubRegion_DataTable
            {
                get { return mZone_SubRegion_DataTable; }
            }

            public DataTable Stand_SubRegion_DataTable
            {
                get { return mStand_SubRegion_DataTable; }
            }

            public DataTable Model_management_scenario_value_DataTable
            {
                get { return mModel_management_scenario_value_DataTable; }
            }

            public DataTable Model_age_class_DataTable
            {
                get { return mModel_age_class_DataTable; }
            }

            public DataTable Model_ecosystem_service_DataTable
            {
                get { return mModel_ecosystem_service_DataTable; }
            }

            public DataTable Derived_variable_view_DataTable
            {
                get { return mDerived_variable_view_DataTable; }
            }

            public DataTable Derived_variable_sql_view_DataTable
            {
                get { return mDerived_variable_sql_view_DataTable; }
            }


            /// <summary>
            /// Builds a query that lists the distinct ids and localized names of one region type,
            /// joined to area_combination and filtered by the selected region. For prefix "prv",
            /// table "province" and language "nl" it yields "SELECT prv_id, prv_name_nl FROM
            /// province INNER JOIN area_combination ON (prv_id = arc_province_id) WHERE ... GROUP
            /// BY prv_id, prv_name_nl ORDER BY prv_name_nl".
            /// </summary>
            private string CreateSubregionsQueryN1(string columnNamePrefix, string table_name, string innerJoin, string condition)
            {
                string query = "SELECT " + columnNamePrefix + "_id, " + columnNamePrefix + "_name_" + Config.Instance.Application_Language + Util.NL();
                query = query + " FROM " + table_name + Util.NL();
                query = query + " INNER JOIN " + innerJoin + Util.NL();
                // An empty condition drops the WHERE line, so the query returns every region of
                // that type that occurs in area_combination.
                if (condition != "")
                {
                    query = query + " WHERE " + condition + Util.NL();
                }
                // GROUP BY on id and name collapses the many area_combination rows per region into
                // one row per region.
                query = query + " GROUP BY " + columnNamePrefix + "_id, " + columnNamePrefix + "_name_" + Config.Instance.Application_Language + Util.NL();
                query = query + " ORDER BY " + columnNamePrefix + "_name_" + Config.Instance.Application_Language;
                return query;
            }

            /// <summary>
            /// Same pattern as CreateSubregionsQueryN1, but it reads the
            /// vi_forest_zone_stand_combination view and uses unlocalized name columns. For prefix
            /// "zon" it selects zon_id and zon_name, grouped and sorted by zon_name.
            /// </summary>
            private string CreateSubregionsQueryN2(string columnNamePrefix, string condition)
            {
                string query = "SELECT " + columnNamePrefix + "_id, " + columnNamePrefix + "_name" + Util.NL();
                query = query + " FROM vi_forest_zone_stand_combination" + Util.NL();
                if (condition != "")
                {
                    query = query + " WHERE " + condition + Util.NL();
                }
                query = query + " GROUP BY " + columnNamePrefix + "_id, " + columnNamePrefix + "_name" + Util.NL();
                query = query + " ORDER BY " + columnNamePrefix + "_name";
                return query;
            }

            /// <summary>
            /// Refreshes the lists of provinces, management regions, forest groupings, ecoregions
            /// and ihd areas that fall inside the selected region, and the owner categories allowed
            /// by the selected statuut. The region lists change only at decision level 1; at other
            /// levels they keep their previous content.
            /// </summary>
            public void LoadSubregions(Regio regio, Statuut statuut)
            {
                if (Parameters.Beslissingsniveau == 1)
                {
                    // For the whole territory, or when no region is chosen, no filtering is
                    // needed, so the full reference tables are copied. Copy() requires
                    // LoadFrequentlyUsedDatatables to have run, otherwise the null source tables
                    // throw.
                    if (regio.RegioType == Regio.RegioType_enum.Vlaanderen || regio.RegioType == Regio.RegioType_enum.NotSelected)
                    {
                        mProvince_SubRegion_DataTable = mProvince_DataTable.Copy();
                        mManagement_region_SubRegion_DataTable = mManagement_region_DataTable.Copy();
                        mForest_grouping_SubRegion_DataTable = mForest_grouping_DataTable.Copy();
                        mEcoregion_SubRegion_DataTable = mEcoregion_DataTable.Copy();
                        mIhd_area_SubRegion_DataTable = mIhd_area_DataTable.Copy();
                    }
                    else
                    {
                        // GetQueryCondition(true) supplies the WHERE text that restricts
                        // area_combination to the chosen region; each sub-list is then rebuilt
                        // from the database with that same condition.
                        string condition = regio.GetQueryCondition(true);
                        string innerJoin = "area_combination ON ";
                        mProvince_SubRegion_DataTable = DataUtil.Instance.ExecuteSimpleQuery("province", CreateSubregionsQueryN1("prv", "province", innerJoin + "(prv_id = arc_province_id)", condition));
                        mManagement_region_SubRegion_DataTable = DataUtil.Instance.ExecuteSimpleQuery("management_region", CreateSubregionsQueryN1("mnr", "management_region", innerJoin + "(mnr_id = arc_management_region_id)", condition));
                        mForest_grouping_SubRegion_DataTable = DataUtil.Instance.ExecuteSimpleQuery("forest_grouping", CreateSubregionsQueryN1("frg", "forest_grouping", innerJoin + "(frg_id = arc_forest_grouping_id)", condition));
                        mEcoregion_SubRegion_DataTable = DataUtil.Instance.ExecuteSimpleQuery("ecoregion", CreateSubregionsQueryN1("ecr", "ecoregion", innerJoin + "(ecr_id = arc_ecoregion_id)", condition));
                        mIhd_area_SubRegion_DataTable = DataUtil.Instance.ExecuteSimpleQuery("ihd_area", CreateSubregionsQueryN1("ihd", "ihd_area", innerJoin + "(ihd_id = arc_ihd_area_id)", condition));
                    }
                }

                // Runs at every decision level: the owner category list is filtered in memory by
                // the statuut condition and sorted by its localized name column, for example
                // own_name_nl.
                mOwner_category_Sub_DataTable = DataUtil.Instance.CopyDataTable(mOwner_category_DataTable, statuut.GetEigenaarscategorieQueryCondition(true), "own_name_" + Config.Instance.Application_Language);
            }


            /// <summary>
            /// Fills the zone and stand lists for the chosen region within one forest. In the
            /// whole-forest or not-selected case it copies the single-forest tables, so
            /// LoadForest_N2 must have loaded them; otherwise Copy() on null throws.
            /// </summary>
            public void LoadSubregionsN2(Regio regio)
            {
                if (regio.RegioType == Regio.RegioType_enum.HeelHetBos || regio.RegioType == Regio.RegioType_enum.NotSelected)
                {
                    mZone_SubRegion_DataTable = mZone_DataTable_1Forest.Copy();
                    mStand_SubRegion_DataTable = mStand_DataTable_1Forest.Copy();
                }
                else
                {
                    // The same region condition filters both the zone and the stand query over
                    // vi_forest_zone_stand_combination.
                    string condition = regio.GetQueryCondition(true);
                    mZone_SubRegion_DataTable = DataUtil.Instance.ExecuteSimpleQuery("vi_forest_zone_stand_combination", CreateSubregionsQueryN2("zon", condition));
                    mStand_SubRegion_DataTable = DataUtil.Instance.ExecuteSimpleQuery("vi_forest_zone_stand_combination", CreateSubregionsQueryN2("sta", condition));
                }
            }


            /// <summary>
            /// Loads everything that depends on the chosen model: the species it can use, its
            /// management scenario values, age classes, ecosystem services and derived variables.
            /// It then builds mDerived_variable_Group_by_Columns from the derived-variable rows
            /// loaded here, so that last step must stay after the derived-variable query.
            /// </summary>
            public void LoadModelSpecifics(int decision_making_level, int modelId)
            {
                //Species for model (2)
                string query = "SELECT spc_id, spc_name_" + Config.Instance.Application_Language + ", spc_indigenous, spc_broad_leaved_tree" + Util.NL();
                query = query + " FROM species" + Util.NL();
                query = query + " WHERE" + Util.NL();
                // {0} appears in both subqueries, and the single string.Format below fills both
                // with modelId. A species is included if it is a model species or a derivative
                // species of one.
                query = query + "  species.spc_id IN (SELECT model_species.msp_species_id FROM model_species WHERE model_species.msp_model_id = {0}) OR" + Util.NL();
                query = query + "  species.spc_id IN (SELECT model_species_derivative.msd_species_id FROM model_species_derivative INNER JOIN model_species ON (model_species_derivative.msd_model_species_id = model_species.msp_id) WHERE model_species.msp_model_id = {0})" + Util.NL();
                query = query + " ORDER BY species.spc_name_" + Config.Instance.Application_Language;
                // string.Format replaces every {0} with the model id, so a call with modelId 3
                // produces "msp_model_id = 3" twice.
                query = string.Format(query, modelId);
                mSpecies_Available_For_Model_DataTable_Ref = DataUtil.Instance.ExecuteSimpleQuery("species", query);


                //Management sceanrio values.
                query = "SELECT *" + Util.NL() +
                        " FROM management_value" + Util.NL() +
                        " INNER JOIN management ON (management_value.mmv_management_id = management.mng_id)" + Util.NL() +
                        " INNER JOIN model_management_scenario_value ON (management.mng_id = model_management_scenario_value.mmsv_management_id)" + Util.NL() +
                        " AND (model_management_scenario_value.mmsv_management_value_id = management_value.mmv_id)" + Util.NL() +
                        " INNER JOIN model_management_scenario ON (model_management_scenario_value.mmsv_model_management_scenario_id = model_management_scenario.mms_id)" + Util.NL() +
                        " WHERE (model_management_scenario.mms_model_id = {0})";
                // The management query has one {0}, which restricts scenario values to scenarios
                // of this model.
                query = string.Format(query, modelId);
                mModel_management_scenario_value_DataTable = DataUtil.Instance.ExecuteSimpleQuery("model_management_scenario_value", query);


                //Age classes for modeling
                query = "SELECT * FROM model_age_class" + Util.NL() +
                        " WHERE (mac_model_id = {0})" + Util.NL() +
                        " ORDER BY mac_mean_value";
                // Age classes come back ordered by their mean value, so consumers can read them in
                // ascending age order.
                query = string.Format(query, modelId);
                mModel_age_class_DataTable = DataUtil.Instance.ExecuteSimpleQuery("model_age_class", query);


                //Ecosystem services
                query = "SELECT * FROM ecosystem_service" + Util.NL() +
                        " INNER JOIN model_ecosystem_service ON (model_ecosystem_service.mes_ecosystem_service_id = ecosystem_service.ecs_id)" + Util.NL() +
                        " WHERE (mes_model_id = {0})" + Util.NL() +
                        " ORDER BY ecs_id";
                // Ecosystem services are joined to their per-model link rows and sorted by service
                // id.
                query = string.Format(query, modelId);
                mModel_ecosystem_service_DataTable = DataUtil.Instance.ExecuteSimpleQuery("model_ecosystem_service", query);


                //Derived variables.
                string derived_variables_query = "SELECT * FROM vi_derived_variable"+ Util.NL() +
                        " WHERE (dva_allowed_n" + decision_making_level.ToString() + " = TRUE) AND (mdv_model_id = " + modelId.ToString() + ") AND (dva_derived_variable_sql_id IS NOT NULL OR dva_id = 1)" + Util.NL() +
                        " ORDER BY mdv_viewing_order";
                // The allowed column name is built from the decision level, for example level 2
                // tests dva_allowed_n2. A derived variable is kept only if it has an SQL
                // definition or its dva_id is 1. Rows are sorted by mdv_viewing_order, which also
                // sets the column order of the group-by fragment built below.
                mDerived_variable_view_DataTable = DataUtil.Instance.ExecuteSimpleQuery("vi_derived_variable", derived_variables_query);


                //Derived variables SQL.
                string derived_sqal_query = "SELECT * FROM vi_derived_variable_sql" + Util.NL() +
                        " WHERE (dvs_model_id = " + modelId.ToString() + ") AND (mdv_model_id = " + modelId.ToString() + ")" + Util.NL() +
                        " ORDER BY dva_derived_variable_sql_id";
                // Loads the SQL definitions of the model's derived variables, filtered on the
                // model id in both the dvs and mdv columns and ordered by
                // dva_derived_variable_sql_id.
                mDerived_variable_sql_view_DataTable = DataUtil.Instance.ExecuteSimpleQuery("vi_derived_variable_sql", derived_sqal_query);


                // Cleared first so that a second call for another model does not append to the
                // previous model's columns.
                mDerived_variable_Group_by_Columns = "";
                string dva_id, odd_name, dvd_aggregate_function;
                foreach (DataRow dr in mDerived_variable_view_DataTable.Rows)
                {
                    dva_id = dr["dva_id"].ToString();
                    // The localized display name is turned into a column alias; if that gives an
                    // empty string, the alias falls back to odd_derived_<id>, for example
                    // odd_derived_7.
                    odd_name = Util.StringToColumnName(dr["dva_name_" + Config.Instance.Application_Language].ToString());
                    if (odd_name == "") odd_name = "odd_derived_" + dva_id;
                    // The aggregate name is upper-cased and trimmed so values such as " sum" still
                    // match. Any value other than SUM or AVG adds no column.
                    dvd_aggregate_function = dr["dva_sql_aggregate_function"].ToString().ToUpper().Trim();
                    if (dvd_aggregate_function == "SUM")
                    {
                        // SUM sums the derived column over all grouped rows, for example
                        // "SUM(odd_derived_4) AS volume, ".
                        mDerived_variable_Group_by_Columns = mDerived_variable_Group_by_Columns + "SUM(odd_derived_" + dva_id + ") AS " + odd_name + ", ";
                    }
                    if (dvd_aggregate_function == "AVG")
                    {
                        // AVG is weighted by odd_pixel_count instead of a plain average of rows.
                        // For counts 10 and 30 with values 2 and 4 the result is (10*2 + 30*4) /
                        // 40 = 3.5, whereas a plain AVG would give 3.
                        mDerived_variable_Group_by_Columns = mDerived_variable_Group_by_Columns + "SUM(odd_pixel_count*odd_derived_" + dva_id + ")/SUM(odd_pixel_count) AS " + odd_name + ", ";
                    }
                }
                // Each fragment ends with ", ", and this call is given that separator so the
                // finished list can end without it.
                mDerived_variable_Group_by_Columns = Util.StringDeleteLastPart(mDerived_variable_Group_by_Columns, ", ");
            }


            /// <summary>
            /// Binds an age-count table to both the chart and the grid. The table is expected to
            /// carry pxl_age_in_reference_year and NumberOfPixels as its first two columns, as
            /// PixelsCountPerAge returns. The chart needs a title at index 0 and a series named
            /// "Series1", and the grid needs at least two columns.
            /// </summary>
            public void SetAgeDistributionChartAndTable(Chart uxLeeftijdsverdelingChart, DataGridView uxOppervlaktePerLeeftijdDataGridView, DataTable pixelsCountPerAge_DataTable, string speciesName = "")
            {
                string chartDescription;
                // An empty species name gives the fixed "all species" text; otherwise the given
                // name goes into the title.
                if (speciesName == "")
                {
                    chartDescription = "(alle soorten samen)";
                }
                else
                {
                    chartDescription = speciesName;
                }
                uxLeeftijdsverdelingChart.Titles[0].Text = "Leeftijdsverdeling " + chartDescription + " in " + Parameters.StartYear.ToString() + ":";
                uxLeeftijdsverdelingChart.DataSource = pixelsCountPerAge_DataTable;
                uxLeeftijdsverdelingChart.Series["Series1"].XValueMember = "pxl_age_in_reference_year";
                uxLeeftijdsverdelingChart.Series["Series1"].YValueMembers = "NumberOfPixels";
                DataUtil.Instance.LoadDataGridView(uxOppervlaktePerLeeftijdDataGridView, pixelsCountPerAge_DataTable);
                uxOppervlaktePerLeeftijdDataGridView.Columns[0].Width = 70;
                uxOppervlaktePerLeeftijdDataGridView.Columns[0].HeaderText = "Leeftijd";
                uxOppervlaktePerLeeftijdDataGridView.Columns[1].Width = 100;
                uxOppervlaktePerLeeftijdDataGridView.Columns[1].HeaderText = "Opp. (ha)";
                uxOppervlaktePerLeeftijdDataGridView.Columns[1].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                // The number of decimals comes from the decision-level setting, so a value of 2
                // formats the area column as "N2", with group separators and two decimals.
                uxOppervlaktePerLeeftijdDataGridView.Columns[1].DefaultCellStyle.Format = "N" + Parameters.BeslissingsniveauPixelOppervlakteAantalDecimalen.ToString();
            }


            /// <summary>
            /// Returns an in-memory copy of the models allowed at the given decision level, sorted
            /// by localized name. Level 0 uses an empty filter, so every model is returned.
            /// </summary>
            public DataTable ModelNames(int decisionMakingLevel)
            {
                string condition = "";
                if (decisionMakingLevel != 0)
                {
                    // For level 2 the filter is "mod_allowed_n2 = true".
                    condition = "mod_allowed_n" + decisionMakingLevel.ToString() + " = true";
                }
                return DataUtil.Instance.CopyDataTable(mModel_DataTable_Full, condition, "mod_name_" + Config.Instance.Application_Language);
            }

            /// <summary>
            /// Finds the model marked as standard for the decision level among the models allowed
            /// there. Level 0 skips the lookup and returns -99.
            /// </summary>
            public int ModelStandardId(int decisionMakingLevel)
            {
                int modelId = -99;
                if (decisionMakingLevel != 0)
                {
                    // For level 3 the filter is "mod_allowed_n3 = true AND mod_is_standard_on_n3 =
                    // true"; DataTable.Select returns the matching rows, and the id is read from
                    // the first column of the first row.
                    string condition = "mod_allowed_n" + decisionMakingLevel.ToString() + " = true AND mod_is_standard_on_n" + decisionMakingLevel.ToString() + " = true";
                    modelId = DataUtil.Instance.GetFirstIntValueOfFirstColumn(mModel_DataTable_Full.Select(condition));
                }
                return modelId;
            }

            /// <summary>
            /// Builds and runs "SELECT &lt;group column&gt;, &lt;area&gt; FROM ... WHERE ... GROUP
            /// BY ... ORDER BY ...". The area is the pixel count times the pixel area of the
            /// decision level. The region, statuut, subregion, boniteit and species filters are all
            /// turned into one condition by PixelsGetFullCondition.
            /// </summary>
            private DataTable PixelsCountGroupBy(int beslissingsniveau, Regio regio, Statuut statuut, bool filter_NPH_weg, string group_by_column_name, string from_tables_with_inner_join = "", Regio subregio = null, Statuut substatuut = null, Boniteit boniteit = null, int speciesId = int.MinValue, string restrictie = "")
            {
                double pixel_oppervlakte = Config.Instance.Database_PixelArea(beslissingsniveau);
                string query = "SELECT " + group_by_column_name;
                // With a pixel area of 1 the raw count is the area, so no multiplication is
                // emitted.
                if (pixel_oppervlakte == 1)
                {
                    query += ", COUNT(pxl_id) AS \"NumberOfPixels\"";
                }
                else
                {
                    // InvariantCulture makes sure the number is written with a dot. A 0.25 area
                    // yields "COUNT(pxl_id) * 0.25", whereas a culture that uses a comma would
                    // produce invalid SQL.
                    query += ", COUNT(pxl_id) * " + pixel_oppervlakte.ToString(System.Globalization.CultureInfo.InvariantCulture) + " AS \"NumberOfPixels\"";
                }
                query += Util.NL();
                // An empty join string means only the pixel table is queried; callers pass a join
                // when the grouped or filtered columns come from another table.
                if (from_tables_with_inner_join == "")
                {
                    query = query + " FROM pixel" + Util.NL();
                }
                else
                {
                    query = query + " FROM " + from_tables_with_inner_join + Util.NL();
                }

                string query_condition = PixelsGetFullCondition(beslissingsniveau, regio, statuut, filter_NPH_weg, subregio, substatuut, boniteit, speciesId);
                if (query_condition != "")
                {
                    query = query + " WHERE " + query_condition + Util.NL();
                }

                // A restriction name is looked up as its id through Get_restriction_id and
                // appended as an extra AND term on pxl_restriction after the condition.
                if (!String.IsNullOrEmpty(restrictie))
                {
                    int restriction_id = Get_restriction_id(restrictie);
                    query = query + " AND (pxl_restriction = " + restriction_id.ToString() + ")";
                }

                // Grouping and ordering use the same column list, so rows come back sorted by the
                // grouped values.
                query = query + " GROUP BY " + group_by_column_name + Util.NL();
                query = query + " ORDER BY " + group_by_column_name + Util.NL();
                return DataUtil.Instance.ExecuteSimpleQuery("pixel", query);
            }

            /// <summary>
            /// Counts area per species. The join to species supplies the name column, and grouping
            /// on "spc_name_&lt;lang&gt;, spc_id" keeps species that share a name apart. The name
            /// is the first column.
            /// </summary>
            public DataTable PixelsCountPerSpecies(int beslissingsniveau, Regio regio, Statuut statuut, bool filter_NPH_weg, string restrictie = "")
            {
                string group_by_column_name = "spc_name_" + Config.Instance.Application_Language;
                return PixelsCountGroupBy(beslissingsniveau, regio, statuut, filter_NPH_weg, group_by_column_name + ", spc_id", mFrom_pixel_inner_join_on_species, null, null, null, int.MinValue, restrictie);
            }

            /// <summary>
            /// Counts area per age in the reference year, optionally narrowed by subregion,
            /// substatuut, boniteit and species. The rows come out in the column order that
            /// SetAgeDistributionChartAndTable reads.
            /// </summary>
            public DataTable PixelsCountPerAge(int beslissingsniveau, Regio regio, Statuut statuut, bool filter_NPH_weg, Regio subregio = null, Statuut substatuut = null, Boniteit boniteit = null, int speciesId = int.MinValue)
            {
                string from_tables = "";
                // The soil suitability join is added only when boniteit yields a non-empty
                // condition, because only then does the WHERE clause refer to those columns.
                // Otherwise the empty string makes PixelsCountGroupBy read from pixel alone.
                if (boniteit != null)
                {
                    if (boniteit.GetQueryCondition() != "")
                    {
                        from_tables = mFrom_pixel_to_soil_suitability;
                    }
                }
                return PixelsCountGroupBy(beslissingsniveau, regio, statuut, filter_NPH_weg, "pxl_age_in_reference_year", from_tables, subregio, substatuut, boniteit, speciesId);
            }

            /// <summary>
            /// Returns a single total area for the same filters as PixelsCountPerAge, with no
            /// grouping. The FROM clause includes the soil suitability join only when boniteit has
            /// a condition.
            /// </summary>
            public double PixelsCount(int beslissingsniveau, Regio regio, Statuut statuut, bool filter_NPH_weg, Regio subregio = null, Statuut substatuut = null, Boniteit boniteit = null, int speciesId = int.MinValue, bool enkel_echte_boomsoorten = false)
            {
                double pixel_oppervlakte = Config.Instance.Database_PixelArea(beslissingsniveau);
                double totalNumberOfPixels = 0;
                string query = "SELECT ";
                if (pixel_oppervlakte == 1)
                {
                    query += " COUNT(pxl_id) AS \"NumberOfPixels\"";
                }
                else
                {
                    query += " COUNT(pxl_id) * " + pixel_oppervlakte.ToString(System.Globalization.CultureInfo.InvariantCulture) + " AS \"NumberOfPixels\"";
                }
                query += Util.NL();
                if (boniteit != null)
                {
                    if (boniteit.GetQueryCondition() != "")
                    {
                        query = query + " FROM " + mFrom_pixel_to_soil_suitability + Util.NL();
                    }
                    else
                    {
                        query = query + " FROM pixel" + Util.NL();
                    }
                }
                else
                {
                    query = query + " FROM pixel" + Util.NL();
                }
                string query_condition = PixelsGetFullCondition(beslissingsniveau, regio, statuut, filter_NPH_weg, subregio, substatuut, boniteit, speciesId);

                // Limits the count to species ids above 0 and below the open-place species id of
                // AnderLandgebruik. Ids at or above that value, and 0 or below, are left out.
                if (enkel_echte_boomsoorten)
                {
                    query_condition = query_condition + " AND (pxl_species_id > 0 AND pxl_species_id < " + AnderLandgebruik.Instance.AnderLandgebruik_SpeciesId_OpenPlek.ToString() + ")";
                }
                query = query + " WHERE " + query_condition + Util.NL();
                DataTable inDT = DataUtil.Instance.ExecuteSimpleQuery("pixel", query);
                // The first column of the first row is read as a double, which is already scaled
                // to area when the pixel area is not 1.
                totalNumberOfPixels = DataUtil.Instance.GetFirstDoubleValueOfFirstColumn(inDT);

                // A value of -99 is mapped to 0, so callers always receive a non-negative total in
                // that case.
                if (totalNumberOfPixels == -99)
                {
                    totalNumberOfPixels = 0;
                }

                // Each computed total is written to the log file.
                LogFile.Instance.Write("--NumberOfPixels: " + totalNumberOfPixels.ToString(), true, true);

                return totalNumberOfPixels;
            }

            /// <summary>
            /// Static accessor to the shared instance of the class, which holds all of the cached
            /// tables above.
            /// </summary>
            public static DataSim4Tree Instance
            {
                get
                {
                    return instance;
                }
            }

            /// <summary>
            /// Exposes the pixel-to-soil-suitability FROM clause so code outside this class can
            /// build queries with the same join that PixelsCountPerAge and PixelsCount use.
            /// </summary>
            public string From_pixel_to_soil_suitability
            {
                get
                {
                    return mFrom_pixel_to_soil_suitability;
                }
            }

        }


    }
}
