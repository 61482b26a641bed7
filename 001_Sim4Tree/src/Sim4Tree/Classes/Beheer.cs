/*
 * Holds the management choice for a stand, either now or at regeneration, as a type plus an
 * optional model management scenario id, and renders it as display text. Serializable lets it be
 * serialized together with the serializable rules that hold it.
 */
using System;

namespace Sim4Tree.Classes
{
    [Serializable()]
    public class Beheer
    {
        public enum BeheerType_enum
        {
            NotSelected,
            Standaard,
            Aangepast
        }

        public enum HuidigOfToekomst_enum
        {
            NotSelected,
            HuidigeOpstand,
            BijVerjonging
        }

        /// <summary>
        /// int.MinValue means no scenario has been chosen, and the rule collection then falls back
        /// to the species' standard scenario.
        /// </summary>
        private int mModelManagementScenarioId = int.MinValue;

        HuidigOfToekomst_enum mHuidigOfToekomst;
        public HuidigOfToekomst_enum HuidigOfToekomst { get { return mHuidigOfToekomst; } set { mHuidigOfToekomst = value; } }

        BeheerType_enum mBeheerType;
        public BeheerType_enum BeheerType { get { return mBeheerType; } set { mBeheerType = value; } }
        public int ModelManagementScenarioId { get { return mModelManagementScenarioId; } set { mModelManagementScenarioId = value; } }

        /// <summary>
        /// NotSelected gives an empty string, Standaard is localized by the application language,
        /// and Aangepast shows the description stored for the scenario id.
        /// </summary>
        public override string ToString()
        {
            string result = "";
            if (mBeheerType != BeheerType_enum.NotSelected)
            {
                if (mBeheerType == BeheerType_enum.Standaard)
                {
                    if (Config.Instance.Application_Language == "nl")
                    {
                        result = "Standaard";
                    }
                    else
                    {
                        result = "Standard";
                    }
                }
                else if (mBeheerType == BeheerType_enum.Aangepast)
                {
                    result = DataSim4Tree.Instance.ModelManagementScenarioDescription(mModelManagementScenarioId);
                }
            }
            return result;
        }
    }
}
