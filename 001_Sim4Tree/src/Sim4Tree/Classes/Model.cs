/*
 * Loads one model's properties from the shared model table once, at construction, keyed on mod_id.
 * Some columns are chosen per decision level by appending "_n" and the level to the column name.
 * The rest are read-only properties over those values, plus a few derived ones that build view
 * names and a column prefix from the model type. Those derived values return an empty string when
 * the type is neither of the two known ones.
 */
using Util_Library;

namespace Sim4Tree.Classes
{
    /// <summary>
    /// Informatie over een model.
    /// </summary>
    public class Model
    {
        // model types
        private const int mModelType_Empirical = 1;
        /// <summary>
        /// Values compared against mType, which comes from mod_model_type_id. Any other type id
        /// makes ModelOutputViewName, ModelOutputHardDataViewName and ModelPrefixOutputColumnName
        /// return an empty string and Is_Empirical false.
        /// </summary>
        private const int mModelType_Mechanistic = 2;
        // eigenschappen van het model
        private int mId;
        private string mName = "";
        /// <summary>
        /// Raw type id from the model table. It is kept private and only exposed through the
        /// derived properties and Is_Empirical.
        /// </summary>
        private int mType;
        private bool mAllowed;
        private int mSimulation_max_time;
        /// <summary>
        /// A private auto-property that works as a plain field. It is only set in the constructor
        /// and read by Simulation_time_step.
        /// </summary>
        private int mSimulation_time_step { get; set; }
        // andere eigenschappen
        private bool mUses_climate_region;
        private bool mUses_soil_suitability;
        /// <summary>
        /// These initial values are always overwritten by the constructor, which assigns every
        /// field from the model table.
        /// </summary>
        private bool mAllow_user_to_specify_historical_management = true;
        private int mNumber_of_eco_services = 20;
        private string mCalculation_on_chop_down = "";
        private string mColumn_to_calculate_diameter_class = "";
        private bool mHas_extra_flemish_submodels;

        /// <summary>
        /// Every value is read from the same cached table by matching mod_id to modelId. The
        /// decision level is fixed at construction: it selects which per-level columns are read, so
        /// a Model built for one level does not follow later changes of level.
        /// </summary>
        public Model(int modelId, int decisionMakingLevel)
        {
            mId = modelId;
            // The name lookup passes the application language as its last argument, while the
            // other string lookups pass an empty string.
            mName = DataUtil.Instance.GetColumnStringValue(Sim4Tree.Classes.DataSim4Tree.Instance.Model_DataTable_Full,
                                                           "mod_id", mId,
                                                           "mod_name",
                                                           Sim4Tree.Classes.Config.Instance.Application_Language);
            mType = DataUtil.Instance.GetColumnIntValue(Sim4Tree.Classes.DataSim4Tree.Instance.Model_DataTable_Full,
                                                        "mod_id", mId,
                                                        "mod_model_type_id");
            // Example: decisionMakingLevel 2 reads the column "mod_allowed_n2". The maximum-time
            // and time-step lookups below use the same suffix.
            mAllowed = DataUtil.Instance.GetColumnBoolValue(Sim4Tree.Classes.DataSim4Tree.Instance.Model_DataTable_Full,
                                                            "mod_id", mId,
                                                            "mod_allowed_n" + decisionMakingLevel.ToString());
            mSimulation_max_time = DataUtil.Instance.GetColumnIntValue(Sim4Tree.Classes.DataSim4Tree.Instance.Model_DataTable_Full,
                                                                       "mod_id", mId,
                                                                       "mod_simulation_max_time_n" + decisionMakingLevel.ToString());
            mSimulation_time_step = DataUtil.Instance.GetColumnIntValue(Sim4Tree.Classes.DataSim4Tree.Instance.Model_DataTable_Full,
                                                                       "mod_id", mId,
                                                                       "mod_simulation_time_step_n" + decisionMakingLevel.ToString());
            mUses_climate_region = DataUtil.Instance.GetColumnBoolValue(Sim4Tree.Classes.DataSim4Tree.Instance.Model_DataTable_Full,
                                                                        "mod_id", mId,
                                                                        "mod_uses_climate_region");
            mUses_soil_suitability = DataUtil.Instance.GetColumnBoolValue(Sim4Tree.Classes.DataSim4Tree.Instance.Model_DataTable_Full,
                                                                        "mod_id", mId,
                                                                        "mod_uses_soil_suitability");
            // Read from a single column, with no decision-level suffix, like the climate, soil,
            // eco-service, chop-down and diameter-class values.
            mAllow_user_to_specify_historical_management = DataUtil.Instance.GetColumnBoolValue(Sim4Tree.Classes.DataSim4Tree.Instance.Model_DataTable_Full,
                                                                                                "mod_id", mId,
                                                                                                "mod_allow_user_to_specify_historical_management");
            mNumber_of_eco_services = DataUtil.Instance.GetColumnIntValue(Sim4Tree.Classes.DataSim4Tree.Instance.Model_DataTable_Full,
                                                                          "mod_id", mId,
                                                                          "mod_number_of_eco_services");
            mCalculation_on_chop_down = DataUtil.Instance.GetColumnStringValue(Sim4Tree.Classes.DataSim4Tree.Instance.Model_DataTable_Full,
                                                                               "mod_id", mId,
                                                                               "mod_calculation_on_chop_down",
                                                                               "");
            mColumn_to_calculate_diameter_class = DataUtil.Instance.GetColumnStringValue(Sim4Tree.Classes.DataSim4Tree.Instance.Model_DataTable_Full,
                                                                               "mod_id", mId,
                                                                               "mod_column_to_calculate_diameter_class",
                                                                               "");
            mHas_extra_flemish_submodels = DataUtil.Instance.GetColumnBoolValue(Sim4Tree.Classes.DataSim4Tree.Instance.Model_DataTable_Full,
                                                                                "mod_id", mId,
                                                                                "mod_has_extra_flemish_submodels");
        }
        /// <summary>
        /// Het id voor het model.
        /// </summary>
        public int Id
        {
            get
            {
                return mId;
            }
        }
        /// <summary>
        /// De naam van het model.
        /// </summary>
        public string Name
        {
            get
            {
                return mName;
            }
        }
        /// <summary>
        /// Is het gebruik van het model toegelaten voor deze context?
        /// </summary>
        public bool Allowed
        {
            get
            {
                return mAllowed;
            }
        }
        public int Simulation_max_time
        {
            get
            {
                return mSimulation_max_time;
            }
        }
        public int Simulation_time_step
        {
            get
            {
                return mSimulation_time_step;
            }
        }
        public bool Uses_climate_region
        {
            get
            {
                return mUses_climate_region;
            }
        }
        public bool Uses_soil_suitability
        {
            get
            {
                return mUses_soil_suitability;
            }
        }
        public bool Allow_user_to_specify_historical_management
        {
            get
            {
                return mAllow_user_to_specify_historical_management;
            }
        }
        /// <summary>
        /// Wat is de naam van de view met de simulatie resultaten, afhankelijk van het gekozen model.
        /// </summary>
        public string ModelOutputViewName
        {
            get
            {
                // Example: an empirical model with id 3 gives "vi_empirical_model_number3".
                if (mType == mModelType_Empirical)
                {
                    return "vi_empirical_model_number" + mId.ToString();
                }
                else if (mType == mModelType_Mechanistic)
                {
                    return "vi_mechanistic_model_number" + mId.ToString();
                }
                return "";
            }
        }
        public string ModelOutputHardDataViewName
        {
            get
            {
                if (mType == mModelType_Empirical)
                {
                    // Unlike the constructor, this uses the current global
                    // Parameters.Beslissingsniveau and configured language at every call, so the
                    // name can change after construction. Example: empirical model 3 at level 2
                    // gives "vi_empirical_model_number3_output_hard_data_full_n2_" followed by the
                    // language.
                    return "vi_empirical_model_number" + mId.ToString() + "_output_hard_data_full_n" + Parameters.Beslissingsniveau.ToString() + "_" +
                           Config.Instance.Application_Language;
                }
                else if (mType == mModelType_Mechanistic)
                {
                    return "vi_mechanistic_model_number" + mId.ToString() + "_output_hard_data_full_n" + Parameters.Beslissingsniveau.ToString() + "_" +
                           Config.Instance.Application_Language;
                }
                return "";
            }
        }

        /// <summary>
        /// Welke prefix heeft de standaard output kolommen van het model?
        /// </summary>
        public string ModelPrefixOutputColumnName
        {
            // Column prefix that goes with the view chosen by the same model type: "emo_" for
            // empirical, "mmo_" for mechanistic.
            get
            {
                if (mType == mModelType_Empirical)
                {
                    return "emo_";
                }
                else if (mType == mModelType_Mechanistic)
                {
                    return "mmo_";
                }
                return "";
            }
        }
        public int ModelOutputNumberOfEcoServices
        {
            get
            {
                return mNumber_of_eco_services;
            }
        }
        /// <summary>
        /// Wat moet er in de output worden aangegeven wanneer een pixel gekapt wordt?
        /// </summary>
        public string Calculation_on_chop_down
        {
            get
            {
                return mCalculation_on_chop_down;
            }
        }
        public string Column_to_calculate_diameter_class
        {
            get
            {
                return mColumn_to_calculate_diameter_class;
            }
        }
        /// <summary>
        /// Heeft het model ook nog de mogelijkheid om met extra Vlaamse submodellen te werken?
        /// </summary>
        public bool Has_extra_flemish_submodels
        {
            get
            {
                return mHas_extra_flemish_submodels;
            }
        }
        /// <summary>
        /// Is het model een empirisch model? 
        /// </summary>
        public bool Is_Empirical
        {
            get
            {
                return mType == mModelType_Empirical;
            }
        }
    }
}
