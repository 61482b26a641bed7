/*
 * Describes the area a simulation runs on as a region type plus a list of region ids, and turns
 * that into either a SQL condition or a readable label. GetQueryCondition reads
 * Parameters.Beslissingsniveau and Parameters.BosId to add a single-forest condition at decision
 * level 2. For every type that names specific regions it also adds an IN list of the ids. ToString
 * looks up each id's name in the matching DataSim4Tree table, in Dutch or in English depending on
 * the language in Config.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using Util_Library;

namespace Sim4Tree.Classes
{
    /// <summary>
    /// Klasse voor de regio waarop de simulatie wordt uitgevoerd.
    /// </summary>
    [Serializable]
    public class Regio
    {
        // velden
        private RegioType_enum mRegioType;
        /// <summary>
        /// Ids of the chosen regions of mRegioType; both methods ignore them for the whole-area
        /// types, and the label lists them in this order.
        /// </summary>
        private List<int> mRegioIdList = new List<int>();


        // eigenschappen
        public RegioType_enum RegioType 
        { 
            get { return mRegioType; } 
            set { mRegioType = value; } 
        }

        public List<int> RegioIdList 
        { 
            get { return mRegioIdList; } 
            set { mRegioIdList = value; } 
        }




        /// <summary>
        /// Functie die een BD-queryvoorwaarde teruggeeft in functie van de regio-instellingen.
        /// </summary>
        public string GetQueryCondition(bool for_subregions = false)
        {
            string where;

            where = "";

            // Indien beslissingsniveau=bestand, dan de instelling voor het bos toepassen
            if (Parameters.Beslissingsniveau == 2)
            {
                // At level 2 the condition starts with the forest id, in for_id when querying
                // subregions and in pxl_forest_id when querying pixels.
                if (for_subregions)
                    where = "(for_id = " + Parameters.BosId.ToString() + ")";
                else
                    where = "(pxl_forest_id = " + Parameters.BosId.ToString() + ")";
            }

            // The four whole-area types add no id list, so for them the result is only the forest
            // condition or an empty string.
            if (mRegioType != Regio.RegioType_enum.Vlaanderen &
                mRegioType != Regio.RegioType_enum.HeelHetBos &
                mRegioType != Regio.RegioType_enum.NotSelected &
                mRegioType != Regio.RegioType_enum.HeelHetGebied)
            {
                string field_name;
                string prefix;
                
                // The prefix picks the column set, arc for subregion queries and pxl for pixel
                // queries; Zone and Bestand use their own column names below.
                if (for_subregions)
                    prefix = "arc"; // subregion
                else
                    prefix = "pxl"; // region

                field_name = "";
                if (mRegioType == Regio.RegioType_enum.IHDgebieden)
                {
                    field_name = prefix + "_ihd_area_id";

                }
                else if (mRegioType == Regio.RegioType_enum.Provincies)
                {
                    field_name = prefix + "_province_id";
                }
                else if (mRegioType == Regio.RegioType_enum.Ecoregios)
                {
                    field_name = prefix + "_ecoregion_id";
                }
                else if (mRegioType == Regio.RegioType_enum.Beheerregios)
                {
                    field_name = prefix + "_management_region_id";
                }
                else if (mRegioType == Regio.RegioType_enum.Bosgroepen)
                {
                    field_name = prefix + "_forest_grouping_id";
                }
                else if (mRegioType == Regio.RegioType_enum.Zone)
                {
                    if (for_subregions)
                        field_name = "zon_id"; // subregion
                    else
                        field_name = "pxl_zone_id"; // region
                }
                else if (mRegioType == Regio.RegioType_enum.Bestand)
                {
                    if (for_subregions)
                        field_name = "sta_id"; // subregion
                    else
                        field_name = "pxl_stand_id"; // region
                }

                // For example, Provincies with ids 4 and 7 in a pixel query gives an IN condition
                // on pxl_province_id over 4 and 7, combined with any forest condition through
                // AddToQueryCondition.
                if (field_name != "")
                    where = DataUtil.Instance.AddToQueryCondition(where, "(" + field_name + " IN (" + Util.ListIntToString(mRegioIdList, ",") + "))");
            }

            return where;
        }


        public override string ToString()
        {
            string txt;
            DataTable dt;
            string field_id, field_name;

            txt = "";
            // NotSelected gives an empty label without any table lookup.
            if (mRegioType == Regio.RegioType_enum.NotSelected)
                return txt;

            dt = null;
            field_id = "";
            field_name = "";


            if (mRegioType == RegioType_enum.Vlaanderen)
            {
                // Any language code other than nl gets the English text.
                if (Config.Instance.Application_Language == "nl")
                    txt = "Regio: Vlaanderen";
                else
                    txt = "Region: Flanders";
            }
            else if (mRegioType == Regio.RegioType_enum.HeelHetGebied)
            {
                if (Config.Instance.Application_Language == "nl")
                    txt = "Regio: heel het gebied";
                else
                    txt = "Region: the complete area";
            }
            else if (mRegioType == Regio.RegioType_enum.HeelHetBos)
            {
                if (Config.Instance.Application_Language == "nl")
                    txt = "Regio: heel het bos " + Parameters.BosNaam;
                else
                    txt = "Region: the complete forest " + Parameters.BosNaam;
            }
            else
            {
                if (mRegioType == Regio.RegioType_enum.IHDgebieden)
                {
                    if (Config.Instance.Application_Language == "nl")
                        txt = "SBZ-gebieden: ";
                    else
                        txt = "SBZ areas: ";
                    dt = DataSim4Tree.Instance.Ihd_area_DataTable;
                    field_id = "ihd_id";
                    // The name column carries the language code as suffix, so the lookup table
                    // needs a name column for the configured language.
                    field_name = "ihd_name_" + Config.Instance.Application_Language;
                }
                else if (mRegioType == Regio.RegioType_enum.Provincies)
                {
                    if (Config.Instance.Application_Language == "nl")
                        txt = "Provincies: ";
                    else
                        txt = "Provinces: ";
                    dt = DataSim4Tree.Instance.Province_DataTable;
                    field_id = "prv_id";
                    field_name = "prv_name_" + Config.Instance.Application_Language;
                }
                else if (mRegioType == Regio.RegioType_enum.Ecoregios)
                {
                    if (Config.Instance.Application_Language == "nl")
                        txt = "Ecoregios: ";
                    else
                        txt = "Ecoregions: ";
                    dt = DataSim4Tree.Instance.Ecoregion_DataTable;
                    field_id = "ecr_id";
                    field_name = "ecr_name_" + Config.Instance.Application_Language;
                }
                else if (mRegioType == Regio.RegioType_enum.Beheerregios)
                {
                    if (Config.Instance.Application_Language == "nl")
                        txt = "Beheerregios: ";
                    else
                        txt = "Management regions: ";
                    dt = DataSim4Tree.Instance.Management_region_DataTable;
                    field_id = "mnr_id";
                    field_name = "mnr_name_" + Config.Instance.Application_Language;
                }
                else if (mRegioType == Regio.RegioType_enum.Bosgroepen)
                {
                    if (Config.Instance.Application_Language == "nl")
                        txt = "Bosgroepen: ";
                    else
                        txt = "Forest groupings: ";
                    dt = DataSim4Tree.Instance.Forest_grouping_DataTable;
                    field_id = "frg_id";
                    field_name = "frg_name_" + Config.Instance.Application_Language;
                }
                else if (mRegioType == Regio.RegioType_enum.Zone)
                {
                    if (Config.Instance.Application_Language == "nl")
                        txt = "Zones: ";
                    else
                        txt = "Zones: ";
                    // Zones and stands come from tables limited to one forest, and their name
                    // column has no language suffix.
                    dt = DataSim4Tree.Instance.Zone_DataTable_1Forest;
                    field_id = "zon_id";
                    field_name = "zon_name";
                }
                else if (mRegioType == Regio.RegioType_enum.Bestand)
                {
                    if (Config.Instance.Application_Language == "nl")
                        txt = "Bestanden: ";
                    else
                        txt = "Stands: ";
                    dt = DataSim4Tree.Instance.Stand_DataTable_1Forest;
                    field_id = "sta_id";
                    field_name = "sta_name";
                }


                // With an empty id list the label is only the heading, such as "Provincies: " with
                // nothing after it.
                if (mRegioIdList.Count > 0)
                {
                    string region_name;
                    region_name = "";
                    foreach (int region_id in mRegioIdList)
                    {
                        // Names are appended in list order, each followed by " & ", and the
                        // trailing separator is removed after the loop, so names A and B give "A &
                        // B".
                        region_name = DataUtil.Instance.GetColumnStringValue(dt, field_id, region_id, field_name, "");
                        txt = txt + region_name + " & ";
                    }
                    txt = Util.StringDeleteLastPart(txt, " & ");
                }
            }

            return txt;
        }

        /// <summary>
        /// Types van regio.
        /// </summary>
        public enum RegioType_enum
        {
            /// <summary>
            /// Explicit numbers fix each member's integer value, independent of declaration order.
            /// </summary>
            NotSelected = 0,
            HeelHetGebied = 1,
            Vlaanderen = 2,

            IHDgebieden = 3,
            Provincies = 4,
            Ecoregios = 5,
            Beheerregios = 6,
            Bosgroepen = 7,

            HeelHetBos = 8,
            Zone = 9,
            Bestand = 10
        }
    }
}
