/*
 * Stores a set of simulation settings as a named scenario and restores it. The static Parameters
 * members hold the live settings. ParametersToScenario copies them into the scenario's fields,
 * turning Regio, Statuut, NPH and the rule collections into XML strings. ScenarioToParameters
 * reverses that, fills defaults for unset values, reloads dependent data sets and clears earlier
 * results. ScenarioNaarCSV writes one tab-delimited row and VeldenNaarScenario reads one back by
 * position, so the two must keep the same field order. int.MinValue serves as the "not set" value
 * for several fields; Boniteit is the soil-class selection nested inside the harvest rules.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace Sim4Tree.Classes
{
    /// <summary>
    /// Selected soil-suitability ids plus the total number of ids available, which lets
    /// GetQueryCondition and ToString tell "all selected" apart from a partial selection. The
    /// parameterless constructor leaves the list null and the maximum at 0, so both must be set
    /// before GetQueryCondition or ToString reads the list's Count.
    /// </summary>
    [Serializable]
    public class Boniteit
    {
        public Boniteit()
            : this(false)
        { }

        /// <summary>
        /// With the flag set, the list gets every sls_id of the soil-suitability table without the
        /// undefined class, and the maximum gets that count. The new object therefore means "all
        /// classes selected", and GetQueryCondition returns an empty string for it.
        /// </summary>
        public Boniteit(bool create_default_BoniteitIdList)
        {
            if (create_default_BoniteitIdList)
            {
                mBoniteitIdList = Util_Library.DataUtil.Instance.GetColumnAllIntValues(DataSim4Tree.Instance.Soil_suitability_DataTable_Without_Undefined, "sls_id");
                mMaxAantalBoniteiten = mBoniteitIdList.Count;
            }
        }

        private List<int> mBoniteitIdList;
        public List<int> BoniteitIdList
        {
            get { return mBoniteitIdList; }
            set { mBoniteitIdList = value; }
        }

        /// <summary>
        /// Compared with BoniteitIdList.Count to detect a full selection; only the defaulting
        /// constructor or the setter change it.
        /// </summary>
        private int mMaxAantalBoniteiten;
        public int MaxAantalBoniteiten
        {
            get { return mMaxAantalBoniteiten; }
            set { mMaxAantalBoniteiten = value; }
        }

        /// <summary>
        /// Fills the box from the same table the default id list comes from, so its item values
        /// match the ids in BoniteitIdList.
        /// </summary>
        public void LoadBoniteitCheckedListBox(CheckedListBox Boniteit_CheckedListBox)
        {
            Util_Library.DataUtil.Instance.LoadCheckedListBox(Boniteit_CheckedListBox, DataSim4Tree.Instance.Soil_suitability_DataTable_Without_Undefined);
        }

        /// <summary>
        /// Replaces the list with the values of the checked items; the maximum stays as it was, so
        /// checking every item again yields the "all selected" state.
        /// </summary>
        public void SetBoniteitStatuten(CheckedListBox Boniteit_CheckedListBox)
        {
            mBoniteitIdList = Util_Library.Util.CheckedListBoxValuesToIntList(Boniteit_CheckedListBox);
        }

        /// <summary>
        /// Reverse of SetBoniteitStatuten: checks the items whose values are in the current list.
        /// </summary>
        public void SetCheckStateOfBoniteitCheckedListBox(CheckedListBox Boniteit_CheckedListBox)
        {
            Util_Library.Util.CheckedListBoxSetCheckStateUsingIntListValues(Boniteit_CheckedListBox, mBoniteitIdList);
        }

        // Build the query condition part in SQL
        public string GetQueryCondition()
        {
            // The full-selection test comes first, so a list equal in size to the maximum gives no
            // filter even when both are 0. An empty list gives "(sls_id = null)", which under
            // standard SQL null comparison matches no row. Otherwise the ids are listed: with ids
            // 1 and 3 out of 5 the result is "(sls_id IN (1,3))".
            if (mBoniteitIdList.Count == mMaxAantalBoniteiten)
            {
                return "";
            }
            else if (mBoniteitIdList.Count == 0)
            {
                return "(sls_id = null)";
            }
            else
            {
                return "(sls_id IN (" + Util_Library.Util.ListIntToString(mBoniteitIdList, ",") + "))";
            }
        }

        /// <summary>
        /// Empty for a full or empty selection. Otherwise each id's description is read in the
        /// configured application language and joined with " &amp; ". From the second id on, only
        /// the last two characters of the description, trimmed, are added. For descriptions "Soil
        /// a1" and "Soil b2" the result is "Soil a1 &amp; b2".
        /// </summary>
        public override string ToString()
        {
            string s = "";

            if (mBoniteitIdList.Count != mMaxAantalBoniteiten && mBoniteitIdList.Count > 0)
            {
                string desc = "";
                foreach (int id in mBoniteitIdList)
                {
                    desc = Util_Library.DataUtil.Instance.GetColumnStringValue(DataSim4Tree.Instance.Soil_suitability_DataTable_Without_Undefined, "sls_id", id, "sls_description_" + Config.Instance.Application_Language);
                    if (s != "")
                    {
                        s += " & ";
                        desc = desc.Substring(desc.Length - 2).Trim();
                    }
                    s += desc;
                }
            }
            return s;
        }
    }
    
    // A scenario is a set of simulation parameters that we'd like to reuse
    public class Scenario
    {
        /// <summary>
        /// Copies values out of Parameters, so later edits there don't alter the scenario. Regio
        /// and Statuut are stored both as XML and as their ToString text, so exports can show them
        /// without deserializing.
        /// </summary>
        public void ParametersToScenario()
        {
            // Store simulation data from object Parameters into scenario object
            
            mBeslissingsniveau = Parameters.Beslissingsniveau;
            mVraagType = Parameters.VraagType;

            mBosId = Parameters.BosId;

            mRegioXML = Util_Library.Util.SerializeToXML(Parameters.Regio);
            mRegioBeschrijving = Parameters.Regio.ToString();
            mStatuutXML = Util_Library.Util.SerializeToXML(Parameters.Statuut);
            mStatuutBeschrijving = Parameters.Statuut.ToString();
            mModelId = Parameters.Model.Id;
            mEnkelVlaams = Parameters.EnkelVlaams;

            mNPHxml = Util_Library.Util.SerializeToXML(Parameters.NPH);

            mSimulatieduurTot = Parameters.SimulatieduurTot;
            mKlimaatscenarioId = Parameters.KlimaatscenarioId;
            mStartYear = Parameters.StartYear;
            mYieldTableRegionYear = Parameters.YieldTableRegionYear;

            mScenarioLandUseId = Parameters.ScenarioLandUseId;
            mScenarioLandUseName = Parameters.ScenarioLandUseName;

            // No separate flag is stored for the area limit: an unlimited setting is written as
            // int.MinValue, and ScenarioToParameters derives MaxGekapteOppervlakteBegrensd from
            // that value.
            if (Parameters.MaxGekapteOppervlakteBegrensd)
                mMaxGekapteOppervlakteHaPerJaar = Parameters.MaxGekapteOppervlakteHaPerJaar;
            else
                mMaxGekapteOppervlakteHaPerJaar = int.MinValue;

            mKapregimeVerjongingRegelsXML = Util_Library.Util.SerializeToXML(Parameters.KapregimeVerjongingRegels);
            mBeheerToekomstRegelsXML = Util_Library.Util.SerializeToXML(Parameters.BeheerToekomstRegels);

            mCDBWettelijkToegepast = Parameters.CDBWettelijkToegepast;
            mCDBNietWettelijkToegepastReden = Parameters.CDBNietWettelijkToegepastReden;
            mCDBGebiedsdekkendToegepast = Parameters.CDBGebiedsdekkendToegepast;
            mCDBNietGebiedsdekkendToegepastReden = Parameters.CDBNietGebiedsdekkendToegepastReden;

            mKostenBatenBereken = Parameters.KostenBatenBereken;
            mDisconteringsvoet = Parameters.Disconteringsvoet;
            mKostenBatenBedragen = Parameters.KostenBatenBedragen;            
        }

        /// <summary>
        /// Order matters. Beslissingsniveau is set before the Model is built and before model data
        /// is loaded, and Regio and Statuut are deserialized before the subregion loads that use
        /// them. The rules are deserialized before the final loop walks them.
        /// </summary>
        public void ScenarioToParameters()
        {
            // Store simulation data from scenario object into object Parameters

            Parameters.Beslissingsniveau = mBeslissingsniveau;
            Parameters.VraagType = mVraagType;

            Parameters.BosId = mBosId;
            // int.MinValue means no forest and gives an empty name; any other id looks up for_name
            // in the full forest table.
            if (Parameters.BosId != int.MinValue)
                Parameters.BosNaam = Util_Library.DataUtil.Instance.GetColumnStringValue(DataSim4Tree.Instance.Forest_DataTable_Full, "for_id", Parameters.BosId, "for_name");
            else
                Parameters.BosNaam = "";

            Parameters.Regio = Util_Library.Util.DeserializeFromXml<Regio>(mRegioXML);
            Parameters.Statuut = Util_Library.Util.DeserializeFromXml<Statuut>(mStatuutXML);
            // Built from the stored id and the decision level restored just above.
            Parameters.Model = new Model(mModelId, Parameters.Beslissingsniveau);
            Parameters.EnkelVlaams = mEnkelVlaams;
            
            Parameters.SimulatieduurTot = mSimulatieduurTot;
            Parameters.KlimaatscenarioId = mKlimaatscenarioId;

            Parameters.Regio_Statuut_Model_Gewijzigd = false;
            Parameters.StartYear = mStartYear;
            // int.MinValue or an empty string falls back to 2010 and "NL & VL 1996", the same
            // defaults VeldenNaarScenario uses for rows lacking these fields.
            if (Parameters.StartYear == int.MinValue)
                Parameters.StartYear = 2010;
            Parameters.YieldTableRegionYear = mYieldTableRegionYear;
            if (Parameters.YieldTableRegionYear == "")
                Parameters.YieldTableRegionYear = "NL & VL 1996";
            // To avoid conversion errors, do not use NullReplaceValue in next 3 statements
            Parameters.ScenarioLandUseId = mScenarioLandUseId;
            if (Parameters.ScenarioLandUseId == int.MinValue)
                Parameters.ScenarioLandUseId = 0;
            Parameters.ScenarioLandUseName = mScenarioLandUseName;
            if (Parameters.ScenarioLandUseName == "")
                Parameters.ScenarioLandUseName = "geen scenario voor landgebruik geselecteerd";
            
            // Load some related data sets
            DataSim4Tree.Instance.LoadSubregions(Parameters.Regio, Parameters.Statuut);
            // Loads the model-specific data for the restored level and model id.
            DataSim4Tree.Instance.LoadModelSpecifics(Parameters.Beslissingsniveau, Parameters.Model.Id);

            // Level 2 also loads forest-specific data keyed by BosId and level-2 subregions for
            // the restored region.
            if (Parameters.Beslissingsniveau == 2)
            {
                DataSim4Tree.Instance.LoadForest_N2(Parameters.BosId);
                DataSim4Tree.Instance.LoadSubregionsN2(Parameters.Regio);
            }

            // Reset previous simulation results
            Parameters.SimulatieUitgevoerd = false;

            // When deserialization yields null, a fresh NPH is used, so later code always gets an
            // object.
            Parameters.NPH_Gewijzigd = false;
            Parameters.NPH = Util_Library.Util.DeserializeFromXml<NPH>(mNPHxml);
            if (Parameters.NPH == null)
                Parameters.NPH = new NPH();

            // The int.MinValue sentinel written by ParametersToScenario turns the limit flag off;
            // any other value turns it on.
            Parameters.MaxGekapteOppervlakteHaPerJaar = mMaxGekapteOppervlakteHaPerJaar;
            if (Parameters.MaxGekapteOppervlakteHaPerJaar == int.MinValue)
                Parameters.MaxGekapteOppervlakteBegrensd = false;
            else
                Parameters.MaxGekapteOppervlakteBegrensd = true;

            Parameters.KapregimeVerjongingRegels = null;
            Parameters.BeheerToekomstRegels = null;
            Parameters.KapregimeVerjongingRegels = Util_Library.Util.DeserializeFromXml<KapregimeVerjongingRegels>(mKapregimeVerjongingRegelsXML);
            Parameters.BeheerToekomstRegels = Util_Library.Util.DeserializeFromXml<BeheerToekomstRegels>(mBeheerToekomstRegelsXML);

            Parameters.CDBWettelijkToegepast = mCDBWettelijkToegepast;
            Parameters.CDBNietWettelijkToegepastReden = mCDBNietWettelijkToegepastReden;
            Parameters.CDBGebiedsdekkendToegepast = mCDBGebiedsdekkendToegepast;
            Parameters.CDBNietGebiedsdekkendToegepastReden = mCDBNietGebiedsdekkendToegepastReden;
            Parameters.KostenBatenBereken = mKostenBatenBereken;
            Parameters.Disconteringsvoet = mDisconteringsvoet;
            Parameters.KostenBatenBedragen = mKostenBatenBedragen;
            
            // Rebuilds values that aren't taken from the XML. IsNulBeheer is true only when the
            // management scenario's description equals exactly "Nulbeheer". A rule without a soil
            // selection gets a default all-classes Boniteit, which puts no soil filter on its
            // query.
            foreach (KapregimeVerjongingRegel KapregimeVerjongingRegel in Parameters.KapregimeVerjongingRegels.List)
            {
                KapregimeVerjongingRegel.IsNulBeheer = (DataSim4Tree.Instance.ModelManagementScenarioDescription(KapregimeVerjongingRegel.Beheer.ModelManagementScenarioId) == "Nulbeheer");
                // set BoniteitIdList with all soil classes
                if (KapregimeVerjongingRegel.Boniteit == null)
                    KapregimeVerjongingRegel.Boniteit = new Boniteit(true);
            }
        }

        #region scenario properties

        /// <summary>
        /// Defaults to int.MinValue, the same "not set" value used for BosId and ModelId.
        /// </summary>
        private int mId = int.MinValue;
        public int Id
        {
            get { return mId; }
            set { mId = value; }
        }

        /// <summary>
        /// The setter trims its value, so assigning null throws a NullReferenceException; the same
        /// holds for Beschrijving.
        /// </summary>
        private string mNaam = "";
        public string Naam
        {
            get { return mNaam; }
            set { mNaam = value.Trim(); }
        }

        private DateTime mBewaarTijdstip;
        public DateTime BewaarTijdstip
        {
            get { return mBewaarTijdstip; }
            set { mBewaarTijdstip = value; }
        }

        private string mBeschrijving = "";
        public string Beschrijving
        {
            get { return mBeschrijving; }
            set { mBeschrijving = value.Trim(); }
        }

        private bool mUitgesloten = false;
        public bool Uitgesloten
        {
            get { return mUitgesloten; }
            set { mUitgesloten = value; }
        }

        private string mUitgeslotenOorzaak = "";
        public string UitgeslotenOorzaak
        {
            get { return mUitgeslotenOorzaak; }
            set { mUitgeslotenOorzaak = value; }
        }

        private int mBeslissingsniveau;
        public int Beslissingsniveau
        {
            get { return mBeslissingsniveau; }
            set { mBeslissingsniveau = value; }
        }

        private Parameters.VraagType_enum mVraagType;
        public Parameters.VraagType_enum VraagType
        {
            get { return mVraagType; }
            set { mVraagType = value; }
        }

        /// <summary>
        /// int.MinValue means no forest; ScenarioToParameters and ScenarioNaarCSV test for it.
        /// </summary>
        private int mBosId = int.MinValue;
        public int BosId
        {
            get { return mBosId; }
            set { mBosId = value; }
        }

        /// <summary>
        /// XML text that ScenarioToParameters deserializes into a Regio; RegioBeschrijving keeps
        /// the readable text beside it.
        /// </summary>
        private string mRegioXML;
        public string RegioXML
        {
            get { return mRegioXML; }
            set { mRegioXML = value; }
        }
        private string mRegioBeschrijving;
        public string RegioBeschrijving
        {
            get { return mRegioBeschrijving; }
            set { mRegioBeschrijving = value; }
        }

        /// <summary>
        /// XML text deserialized into a Statuut on restore, with StatuutBeschrijving as its
        /// readable form.
        /// </summary>
        private string mStatuutXML;
        public string StatuutXML
        {
            get { return mStatuutXML; }
            set { mStatuutXML = value; }
        }
        private string mStatuutBeschrijving;
        public string StatuutBeschrijving
        {
            get { return mStatuutBeschrijving; }
            set { mStatuutBeschrijving = value; }
        }

        private int mModelId = int.MinValue;
        public int ModelId
        {
            get { return mModelId; }
            set { mModelId = value; }
        }

        private bool mEnkelVlaams;
        public bool EnkelVlaams
        {
            get { return mEnkelVlaams; }
            set { mEnkelVlaams = value; }
        }

        private int mSimulatieduurTot;
        public int SimulatieduurTot
        {
            get { return mSimulatieduurTot; }
            set { mSimulatieduurTot = value; }
        }

        private int mKlimaatscenarioId;
        public int KlimaatscenarioId
        {
            get { return mKlimaatscenarioId; }
            set { mKlimaatscenarioId = value; }
        }

        private int mStartYear;
        public int StartYear
        {
            get { return mStartYear; }
            set { mStartYear = value; }
        }

        private string mYieldTableRegionYear = "";
        public string YieldTableRegionYear
        {
            get { return mYieldTableRegionYear; }
            set { mYieldTableRegionYear = value; }
        }

        private int mScenarioLandUseId;
        public int ScenarioLandUseId
        {
            get { return mScenarioLandUseId; }
            set { mScenarioLandUseId = value; }
        }

        private string mScenarioLandUseName = "";
        public string ScenarioLandUseName
        {
            get { return mScenarioLandUseName; }
            set { mScenarioLandUseName = value; }
        }

        private string mNPHxml = "";
        public string NPHxml
        {
            get { return mNPHxml; }
            set { mNPHxml = value; }
        }

        /// <summary>
        /// A double that holds int.MinValue as its "no limit" value; the comparisons against
        /// int.MinValue work because that int converts to double exactly.
        /// </summary>
        private double mMaxGekapteOppervlakteHaPerJaar = int.MinValue;
        public double MaxGekapteOppervlakteHaPerJaar
        {
            get { return mMaxGekapteOppervlakteHaPerJaar; }
            set { mMaxGekapteOppervlakteHaPerJaar = value; }
        }

        /// <summary>
        /// XML of the harvest and regeneration rules; the restore loop in ScenarioToParameters
        /// expects it to deserialize to an object with a List.
        /// </summary>
        private string mKapregimeVerjongingRegelsXML;
        public string KapregimeVerjongingRegelsXML
        {
            get { return mKapregimeVerjongingRegelsXML; }
            set { mKapregimeVerjongingRegelsXML = value; }
        }

        private string mBeheerToekomstRegelsXML;
        public string BeheerToekomstRegelsXML
        {
            get { return mBeheerToekomstRegelsXML; }
            set { mBeheerToekomstRegelsXML = value; }
        }

        private bool mCDBWettelijkToegepast = true;
        public bool CDBWettelijkToegepast
        {
            get { return mCDBWettelijkToegepast; }
            set { mCDBWettelijkToegepast = value; }
        }

        private string mCDBNietWettelijkToegepastReden = "";
        public string CDBNietWettelijkToegepastReden
        {
            get { return mCDBNietWettelijkToegepastReden; }
            set { mCDBNietWettelijkToegepastReden = value; }
        }

        private bool mCDBGebiedsdekkendToegepast = true;
        public bool CDBGebiedsdekkendToegepast
        {
            get { return mCDBGebiedsdekkendToegepast; }
            set { mCDBGebiedsdekkendToegepast = value; }
        }

        private string mCDBNietGebiedsdekkendToegepastReden = "";
        public string CDBNietGebiedsdekkendToegepastReden
        {
            get { return mCDBNietGebiedsdekkendToegepastReden; }
            set { mCDBNietGebiedsdekkendToegepastReden = value; }
        }

        private Boolean mKostenBatenBereken;
        public Boolean KostenBatenBereken
        {
            get { return mKostenBatenBereken; }
            set { mKostenBatenBereken = value; }
        }

        /// <summary>
        /// Starts at the configured cost-benefit interest rate, read when the scenario is
        /// constructed.
        /// </summary>
        private Double mDisconteringsvoet = Config.Instance.CostBenefit_InterestRate;
        public Double Disconteringsvoet
        {
            get { return mDisconteringsvoet; }
            set { mDisconteringsvoet = value; }
        }

        private string mKostenBatenBedragen = "";
        public string KostenBatenBedragen
        {
            get { return mKostenBatenBedragen; }
            set { mKostenBatenBedragen = value; }
        }

        /*** properties that exist only to restore previous simulation parameter configurations **********/
        // Derived from given simulates duration and model: get simulation last time step number
        public int SimulatieLaatsteTijdstapNr
        {
            // The time step comes from a Model table column whose name ends in the level, e.g.
            // "mod_simulation_time_step_n2" at level 2. The subtraction uses Parameters.StartYear,
            // not this scenario's StartYear. Integer division runs before the cast, so Math.Round
            // sees a whole number: (2050 - 2010) / 15 gives 2, not 3. A time step of 0 throws
            // DivideByZeroException.
            get
            {
                Int32 time_step = Util_Library.DataUtil.Instance.GetColumnIntValue(DataSim4Tree.Instance.Model_DataTable_Full, "mod_id", mModelId, "mod_simulation_time_step_n" + mBeslissingsniveau.ToString());
                return Convert.ToInt32(Math.Round((double)((mSimulatieduurTot - Parameters.StartYear) / time_step), 0));
            }
        }

        #endregion

        /// <summary>
        /// Writes the fields in the order VeldenNaarScenario reads them, each followed by a tab,
        /// including the last one. Only KostenBatenBedragen has its tabs encoded, as "__t__". The
        /// two reason fields have single quotes doubled.
        /// </summary>
        public StringBuilder ScenarioNaarCSV()
        {
            string delim = "\t";
            StringBuilder sb = new StringBuilder();
            sb.Append(Naam + delim);
            sb.Append(BewaarTijdstip.ToString("dd-MM-yyyy hh:mm:ss") + delim);
            sb.Append(Beschrijving + delim);
            sb.Append(Beslissingsniveau.ToString() + delim);
            sb.Append(VraagType.ToString() + delim);
            sb.Append(RegioXML + delim);
            sb.Append(RegioBeschrijving + delim);
            sb.Append(StatuutXML + delim);
            sb.Append(StatuutBeschrijving + delim);
            sb.Append(ModelId.ToString() + delim);
            sb.Append(EnkelVlaams.ToString() + delim);
            sb.Append(SimulatieduurTot.ToString() + delim);
            sb.Append(KlimaatscenarioId.ToString() + delim);
            sb.Append(NPHxml + delim);
            sb.Append(KapregimeVerjongingRegelsXML + delim);
            sb.Append(BeheerToekomstRegelsXML + delim);
            sb.Append(CDBWettelijkToegepast.ToString() + delim);
            sb.Append(CDBNietWettelijkToegepastReden.Replace("'", "''") + delim);
            sb.Append(CDBGebiedsdekkendToegepast.ToString() + delim);
            sb.Append(CDBNietGebiedsdekkendToegepastReden.Replace("'", "''") + delim);
            sb.Append(KostenBatenBereken.ToString() + delim);
            // Written with the invariant culture so the invariant parse in VeldenNaarScenario
            // reads it the same way in any locale; the area limit below is written the same way.
            sb.Append(Disconteringsvoet.ToString(System.Globalization.CultureInfo.InvariantCulture) + delim);
            sb.Append(FormatKostenBatenBedragen(KostenBatenBedragen, "\t", "__t__") + delim);
            // An unset forest is written as the text of int.MinValue, which VeldenNaarScenario
            // turns back into int.MinValue because it isn't positive.
            sb.Append((this.BosId != int.MinValue ? this.BosId.ToString() : int.MinValue.ToString()) + delim);
            sb.Append((this.MaxGekapteOppervlakteHaPerJaar != int.MinValue ? this.MaxGekapteOppervlakteHaPerJaar.ToString(System.Globalization.CultureInfo.InvariantCulture) : int.MinValue.ToString()) + delim);
            sb.Append(this.StartYear.ToString() + delim);
            sb.Append(this.YieldTableRegionYear.ToString() + delim);
            sb.Append(this.ScenarioLandUseId.ToString() + delim);
            sb.Append(this.ScenarioLandUseName.ToString() + delim);            
            return sb;
        }

        /// <summary>
        /// Replaces every occurrence of source with target. It is used to encode tabs on write and
        /// to decode them on read.
        /// </summary>
        private string FormatKostenBatenBedragen(string bedragen, string source, string target)
        {
            if (bedragen.Contains(source))
                bedragen = bedragen.Replace(source, target);
            return bedragen;
        }

        /// <summary>
        /// Reads fields by position, advancing veldIndex once per field. The stored save time is
        /// skipped and replaced by the current time. int.Parse, bool.Parse and Enum.Parse throw on
        /// malformed text, and a row with too few fields throws IndexOutOfRangeException.
        /// </summary>
        public void VeldenNaarScenario(string[] velden)
        {
            int veldIndex = 0;
            this.Naam = velden[veldIndex++];
            this.BewaarTijdstip = DateTime.Now;
            veldIndex++;// BewaarTijdstip
            this.Beschrijving = velden[veldIndex++];
            this.Beslissingsniveau = int.Parse(velden[veldIndex++]);
            this.VraagType = (Parameters.VraagType_enum)Enum.Parse(typeof(Parameters.VraagType_enum), velden[veldIndex++]);
            this.RegioXML = velden[veldIndex++];
            this.RegioBeschrijving = velden[veldIndex++];
            this.StatuutXML = velden[veldIndex++];
            this.StatuutBeschrijving = velden[veldIndex++];
            this.ModelId = int.Parse(velden[veldIndex++]);
            this.EnkelVlaams = bool.Parse(velden[veldIndex++]);
            this.SimulatieduurTot = int.Parse(velden[veldIndex++]);
            this.KlimaatscenarioId = int.Parse(velden[veldIndex++]);
            this.NPHxml = velden[veldIndex++];
            this.KapregimeVerjongingRegelsXML = velden[veldIndex++];
            this.BeheerToekomstRegelsXML = velden[veldIndex++];
            this.CDBWettelijkToegepast = bool.Parse(velden[veldIndex++]);
            this.CDBNietWettelijkToegepastReden = velden[veldIndex++];
            this.CDBGebiedsdekkendToegepast = bool.Parse(velden[veldIndex++]);
            this.CDBNietGebiedsdekkendToegepastReden = velden[veldIndex++];
            this.KostenBatenBereken = bool.Parse(velden[veldIndex++]);
            // Read with the invariant culture like MaxGekapteOppervlakteHaPerJaar. Older rows
            // written in the current culture fall back to it.
            double dv;
            if (!double.TryParse(velden[veldIndex], System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out dv))
                dv = double.Parse(velden[veldIndex]);
            veldIndex++;
            this.Disconteringsvoet = dv;
            // Turns "__t__" back into tabs, undoing the encoding done in ScenarioNaarCSV.
            this.KostenBatenBedragen = FormatKostenBatenBedragen(velden[veldIndex++], "__t__", "\t");

            // An unparsable field leaves p at 0. A field of 0, a negative number or the written
            // "-2147483648" all become int.MinValue, meaning no forest.
            int p = 0;
            int.TryParse(velden[veldIndex++], out p);
            if (p > 0) this.BosId = p;
            else this.BosId = int.MinValue;

            // A failed TryParse sets p2 to 0, which is read as a limit of 0. The written text
            // "-2147483648" parses back to the int.MinValue sentinel, meaning no limit.
            double p2 = 0;
            double.TryParse(velden[veldIndex++], System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out p2);
            this.MaxGekapteOppervlakteHaPerJaar = p2;

            // The last four fields are read only if some field equals exactly "VL 2020" or "NL &
            // VL 1996", the possible yield-table values. A row with another yield-table text takes
            // the defaults below even if those fields are present.
            if (velden.Contains("VL 2020") || velden.Contains("NL & VL 1996"))
            {
                this.StartYear = int.Parse(velden[veldIndex++]);
                this.YieldTableRegionYear = velden[veldIndex++];
                this.ScenarioLandUseId = int.Parse(velden[veldIndex++]);
                this.ScenarioLandUseName = velden[veldIndex++];
            }
            else
            {
                this.StartYear = 2010;
                this.YieldTableRegionYear = "NL & VL 1996";
                this.ScenarioLandUseId = 0;
                this.ScenarioLandUseName = "";
            }
        }
    }
}
