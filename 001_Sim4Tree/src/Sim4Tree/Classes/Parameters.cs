/*
 * Keeps the settings of one simulation as static state shared across the program and read directly
 * by classes such as NPH and Regio. Dispose puts the fields back to start values that mostly match
 * the field initializers, so a new simulation can begin from a known state. A few read-only
 * properties are derived from the stored values: the number of time steps, the last step number,
 * the step for a given year and the maximum felled area per step. Each of these divides or
 * multiplies by the Model's time step, so Model must be set before any of them is read.
 */
using System.Drawing;
using Util_Library;

namespace Sim4Tree.Classes
{
    /// <summary>
    /// Klasse met de parameters van de simulatie.
    /// </summary>
    public static class Parameters
    {
        /// <summary>
        /// Instellen van alle velden op de startwaarden
        /// </summary>
        public static void Dispose()
        {
            // Only values are reset and nothing is released, so the class stays usable right
            // after. FormSize and the NPH instance are not in this list and keep their values.
            mTestMode = false;

            mFormLocation = new Point(0, 0);

            mBeslissingsniveau = 0;

            mVraagType = VraagType_enum.NotSelected;

            mExistingManagementScenario = false;

            mBosId = int.MinValue;
            mBosNaam = "";
            // Regio, Statuut, Scenarios and the criteria objects get new instances, so references
            // to the old objects held elsewhere no longer see later changes.
            mRegio = new Regio();
            mStatuut = new Statuut(true, false);

            // With Model back to null, the time step properties throw a NullReferenceException
            // until a new Model is set.
            mModel = null;

            mEnkelVlaams = false;
            mScalingFactor = false;
            mSimulatieduurTot = 0;
            mKlimaatscenarioId = 0;
            mRegio_Statuut_Model_Gewijzigd = false;

            // The start year goes back to 2020, the only year in which NPH loads and assigns the
            // restriction pixels.
            mStartYear = 2020;

            mYieldTableRegionYear = "VL 2020";

            mScenarioLandUseId = 0;
            mScenarioLandUseIdOld = 0;
            mScenarioLandUseName = "geen scenario voor landgebruik geselecteerd";

            mNPH_Gewijzigd = false;

            mMaxGekapteOppervlakteBegrensd = false;
            mMaxGekapteOppervlakteHaPerJaar = int.MinValue;
            mKapregimeVerjongingRegels = null;
            mBeheerToekomstRegels = null;
            mSimulatieUitgevoerd = false;

            mCDBWettelijkToegepast = true;
            mCDBNietWettelijkToegepastReden = "";

            mCDBGebiedsdekkendToegepast = true;
            mCDBNietGebiedsdekkendToegepastReden = "";

            mKostenBatenBereken = false;
            // The discount rate is read again from Config here, just as in its field initializer.
            mDisconteringsvoet = Config.Instance.CostBenefit_InterestRate;
            mKostenBatenBedragen = "";

            mScenarios = new Scenarios();

            mHoeCriteria = new HoeCriteria();
            mHoeUitsluitingscriteria = new HoeUitsluitingscriteria();
            mHoeCDB = CDB_enum.NietToegepast;
            mHoeOptieOp1Tijdstap = true;
            mHoeOptieTijdstapJaartal = int.MinValue;
            mHoeTimeStep = int.MinValue;
            mMaxNumberOfIterations = 10;

            mScenarioNaam = "";
            mManagementScenarioDefined = 0;

            {
                // This auto-property is declared at the end of the class and is reset here
                // together with the fields.
                IsGeladenScenario = false;
            }
        }

        // velden
        private static bool mTestMode = false;

        private static Point mFormLocation = new Point(0, 0);
        private static Size mFormSize = new Size(0, 0);

        /// <summary>
        /// At the start value 0 neither IsBeslissingsNiveau1 nor IsBeslissingsNiveau2 returns true.
        /// </summary>
        private static int mBeslissingsniveau = 0;

        private static VraagType_enum mVraagType = VraagType_enum.NotSelected;

        private static bool mExistingManagementScenario = false;

        /// <summary>
        /// Regio.GetQueryCondition puts this id into the forest condition at decision level 2, so
        /// it must be set before queries run at that level.
        /// </summary>
        private static int mBosId = int.MinValue;
        private static string mBosNaam = "";
        private static Regio mRegio = new Regio();
        private static Statuut mStatuut = new Statuut(true, false);

        private static Model mModel = null;

        private static bool mEnkelVlaams = false;
        private static bool mScalingFactor = false;
        private static int mSimulatieduurTot = 0;
        private static int mKlimaatscenarioId = 0;
        private static bool mRegio_Statuut_Model_Gewijzigd = false;

        private static int mStartYear = 2020;

        private static string mYieldTableRegionYear = "VL 2020";

        private static int mScenarioLandUseId = 0;
        private static int mScenarioLandUseIdOld = 0;
        private static string mScenarioLandUseName = "geen scenario voor landgebruik geselecteerd";

        /// <summary>
        /// Created once with the class and left alone by Dispose, so its lists and flags survive a
        /// reset unless ClearPixelsAndList or InitList is called.
        /// </summary>
        private static NPH mNPH = new NPH();
        private static bool mNPH_Gewijzigd = false;

        private static bool mMaxGekapteOppervlakteBegrensd = false;
        private static double mMaxGekapteOppervlakteHaPerJaar = int.MinValue;
        private static KapregimeVerjongingRegels mKapregimeVerjongingRegels = null;
        private static BeheerToekomstRegels mBeheerToekomstRegels = null;
        private static bool mSimulatieUitgevoerd = false;

        private static bool mCDBWettelijkToegepast = true;
        private static string mCDBNietWettelijkToegepastReden = "";

        private static bool mCDBGebiedsdekkendToegepast = true;
        private static string mCDBNietGebiedsdekkendToegepastReden = "";

        private static bool mKostenBatenBereken = false;
        /// <summary>
        /// Being a static initializer, this reads Config when the class is first used, so Config
        /// must be loaded by then.
        /// </summary>
        private static double mDisconteringsvoet = Config.Instance.CostBenefit_InterestRate;
        /// <summary>
        /// A private static auto-property used as the store behind KostenBatenBedragen.
        /// </summary>
        private static string mKostenBatenBedragen { get; set; } = "";

        private static Scenarios mScenarios = new Scenarios();

        private static HoeCriteria mHoeCriteria = new HoeCriteria();
        private static HoeUitsluitingscriteria mHoeUitsluitingscriteria = new HoeUitsluitingscriteria();
        private static CDB_enum mHoeCDB = CDB_enum.NietToegepast;
        private static bool mHoeOptieOp1Tijdstap = true;
        private static int mHoeOptieTijdstapJaartal = int.MinValue;
        private static int mHoeTimeStep = int.MinValue;
        private static int mMaxNumberOfIterations = 10;

        private static string mScenarioNaam = "";
        private static int mManagementScenarioDefined = 0;

        #region Eigenschappen

        public static bool TestMode
        {
            get { return mTestMode; }
            set { mTestMode = value; }
        }

        public static Point FormLocation
        {
            get { return mFormLocation; }
            set { mFormLocation = value; }
        }

        public static Size FormSize
        {
            get { return mFormSize; }
            set { mFormSize = value; }
        }

        /// <summary>
        /// 1: boomsoort
        /// 2: bestand
        /// </summary>
        public static int Beslissingsniveau
        {
            get { return mBeslissingsniveau; }
            set { mBeslissingsniveau = value; }
        }

        public static bool ExistingManagementScenario
        {
            get { return mExistingManagementScenario; }
            set { mExistingManagementScenario = value; }
        }

        public static int BeslissingsniveauPixelOppervlakteAantalDecimalen
        {
            // Counts the decimal places of the pixel area Config gives for the current decision
            // level, reading that area again on every access.
            get { return Util.NumberGetNumberOfDecimalPlaces(
                Config.Instance.Database_PixelArea(mBeslissingsniveau)); }
        }

        public static VraagType_enum VraagType
        {
            get { return mVraagType; }
            set { mVraagType = value; }
        }

        public static int BosId
        {
            get { return mBosId; }
            set { mBosId = value; }
        }

        public static string BosNaam
        {
            get { return mBosNaam; }
            set { mBosNaam = value; }
        }

        public static string ScenarioNaam
        {
            get { return mScenarioNaam; }
            set { mScenarioNaam = value; }
        }

        public static int ManagementScenarioDefined
        {
            get { return mManagementScenarioDefined; }
            set { mManagementScenarioDefined = value; }
        }

        /// <summary>
        /// The setter replaces the object, so code holding the previous Regio keeps seeing the old
        /// region type and ids.
        /// </summary>
        public static Regio Regio
        {
            get { return mRegio; }
            set { mRegio = value; }
        }

        public static Statuut Statuut
        {
            get { return mStatuut; }
            set { mStatuut = value; }
        }

        /// <summary>
        /// Wordt gezet indien Regio, Statuut en/of het Model gewijzigd is t.o.v. een vorige berekening.
        /// </summary>
        public static bool Regio_Statuut_Model_Gewijzigd
        {
            get { return mRegio_Statuut_Model_Gewijzigd; }
            set { mRegio_Statuut_Model_Gewijzigd = value; }
        }

        public static Model Model
        {
            get { return mModel; }
            set { mModel = value; }
        }

        public static bool EnkelVlaams
        {
            get { return mEnkelVlaams; }
            set { mEnkelVlaams = value; }
        }

        public static bool ScalingFactor
        {
            get { return mScalingFactor; }
            set { mScalingFactor = value; }
        }

        /// <summary>
        /// Simulatie zal afgehandeld worden van mStartYear tot mSimulatieduurTot
        /// </summary>
        public static int SimulatieduurTot
        {
            get { return mSimulatieduurTot; }
            set { mSimulatieduurTot = value; }
        }

        public static int KlimaatscenarioId
        {
            get { return mKlimaatscenarioId; }
            set { mKlimaatscenarioId = value; }
        }

        /// <summary>
        /// Startjaar waarmee simulatie begint.
        /// </summary>
        public static int StartYear
        {
            // Base of every time step calculation below: a year minus StartYear, divided by the
            // model's time step.
            get { return mStartYear; }
            set { mStartYear = value; }
        }

        /// <summary>
        /// Zoals in yield_table_region_year.
        /// 2016 of 2020
        /// </summary>
        public static string YieldTableRegionYear
        {
            get { return mYieldTableRegionYear; }
            set { mYieldTableRegionYear = value; }
        }

        public static int ScenarioLandUseId
        {
            get { return mScenarioLandUseId; }
            set { mScenarioLandUseId = value; }
        }

        public static int ScenarioLandUseIdOld
        {
            get { return mScenarioLandUseIdOld; }
            set { mScenarioLandUseIdOld = value; }
        }

        public static string ScenarioLandUseName
        {
            get { return mScenarioLandUseName; }
            set { mScenarioLandUseName = value; }
        }

        public static bool NPH_Gewijzigd
        {
            get { return mNPH_Gewijzigd; }
            set { mNPH_Gewijzigd = value; }
        }

        public static NPH NPH
        {
            get { return mNPH; }
            set { mNPH = value; }
        }

        public static bool MaxGekapteOppervlakteBegrensd
        {
            get { return mMaxGekapteOppervlakteBegrensd; }
            set { mMaxGekapteOppervlakteBegrensd = value; }
        }

        public static double MaxGekapteOppervlakteHaPerJaar
        {
            get { return mMaxGekapteOppervlakteHaPerJaar; }
            set { mMaxGekapteOppervlakteHaPerJaar = value; }
        }

        public static double MaxGekapteOppervlakteHaPerTijdStap
        {
            // Multiplies the yearly limit by the model's time step: 50 ha per year with a 5-year
            // step gives 250 ha per step.
            get { return mMaxGekapteOppervlakteHaPerJaar * mModel.Simulation_time_step; }
        }

        /// <summary>
        /// Waarden die aangeduid werden in het logboek.
        /// </summary>
        public static KapregimeVerjongingRegels KapregimeVerjongingRegels
        {
            get { return mKapregimeVerjongingRegels; }
            set { mKapregimeVerjongingRegels = value; }
        }

        /// <summary>
        /// Waarden die aangeduid werden in het logboek.
        /// </summary>
        public static BeheerToekomstRegels BeheerToekomstRegels
        {
            get { return mBeheerToekomstRegels; }
            set { mBeheerToekomstRegels = value; }
        }

        /// <summary>
        /// Wordt op true gezet na het starten van een simulatie.
        /// </summary>
        public static bool SimulatieUitgevoerd
        {
            get { return mSimulatieUitgevoerd; }
            set { mSimulatieUitgevoerd = value; }
        }

        /// <summary>
        /// Het aantal tijdstappen tussen startjaar en eindjaar.
        /// </summary>
        public static int SimulatieAantalTijdstappen
        {
            // Counts both ends: start 2020, end 2050 and a 10-year step give (2050 - 2020) / 10 =
            // 3, plus 1, so 4 steps numbered 0 to 3.
            get { return System.Convert.ToInt32(System.Math.Round((double)((mSimulatieduurTot - StartYear) / mModel.Simulation_time_step), 0)) + 1; }
        }

        /// <summary>
        /// Nummer van de laatste tijdsstap. Optelling gestart vanaf 0
        /// </summary>
        public static int SimulatieLaatsteTijdstapNr
        {
            // With the example above this returns 3.
            get { return SimulatieAantalTijdstappen - 1; }
        }

        /// <summary>
        /// Geeft het nr van de tijdstap in functie van het ingegeven jaar startend vanaf 0
        /// </summary>
        public static int YearToTimeStep(int year)
        {
            // The same division as the step count but without the +1: year 2040 with start 2020
            // and a 10-year step gives step 2, and the start year itself gives 0.
            return System.Convert.ToInt32(System.Math.Round((double)((year - StartYear) / mModel.Simulation_time_step), 0));
        }

        /// <summary>
        /// Type of HoeCDB, whose start value is NietToegepast.
        /// </summary>
        public enum CDB_enum
        {
            NietToegepast,
            WettelijkToegepast,
            GebiedsdekkendToegepast
        }

        /// <summary>
        /// Starts as true with an empty reason string; Dispose restores both pairs to that state.
        /// </summary>
        public static bool CDBWettelijkToegepast
        {
            get { return mCDBWettelijkToegepast; }
            set { mCDBWettelijkToegepast = value; }
        }

        public static string CDBNietWettelijkToegepastReden
        {
            get { return mCDBNietWettelijkToegepastReden; }
            set { mCDBNietWettelijkToegepastReden = value; }
        }

        public static bool CDBGebiedsdekkendToegepast
        {
            get { return mCDBGebiedsdekkendToegepast; }
            set { mCDBGebiedsdekkendToegepast = value; }
        }

        public static string CDBNietGebiedsdekkendToegepastReden
        {
            get { return mCDBNietGebiedsdekkendToegepastReden; }
            set { mCDBNietGebiedsdekkendToegepastReden = value; }
        }

        public static bool KostenBatenBereken
        {
            get { return mKostenBatenBereken; }
            set { mKostenBatenBereken = value; }
        }

        public static double Disconteringsvoet
        {
            get { return mDisconteringsvoet; }
            set { mDisconteringsvoet = value; }
        }

        public static string KostenBatenBedragen
        {
            get { return mKostenBatenBedragen; }
            set { mKostenBatenBedragen = value; }
        }

        public static Scenarios Scenarios
        {
            get { return mScenarios; }
            set { mScenarios = value; }
        }

        public static HoeCriteria HoeCriteria
        {
            get { return mHoeCriteria; }
            set { mHoeCriteria = value; }
        }

        public static HoeUitsluitingscriteria HoeUitsluitingscriteria
        {
            get { return mHoeUitsluitingscriteria; }
            set { mHoeUitsluitingscriteria = value; }
        }

        public static CDB_enum HoeCDB
        {
            get { return mHoeCDB; }
            set { mHoeCDB = value; }
        }

        public static bool HoeOptieOp1Tijdstap
        {
            get { return mHoeOptieOp1Tijdstap; }
            set { mHoeOptieOp1Tijdstap = value; }
        }

        public static int HoeOptieTijdstapJaartal
        {
            get { return mHoeOptieTijdstapJaartal; }
            set { mHoeOptieTijdstapJaartal = value; }
        }

        public static int HoeTimeStep
        {
            get { return mHoeTimeStep; }
            set { mHoeTimeStep = value; }
        }

        public static int MaxNumberOfIterations
        {
            get { return mMaxNumberOfIterations; }
            set { mMaxNumberOfIterations = value; }
        }

        #endregion Eigenschappen

        #region Funcy's

        /// <summary>
        /// Is het beslissingsniveau boomsoort
        /// </summary>
        public static bool IsBeslissingsNiveau1()
        {
            // Reads through the Beslissingsniveau property, so a value other than 1 or 2 makes
            // both checks false.
            return (Beslissingsniveau == 1);
        }

        /// <summary>
        /// Is het beslissingsniveau bestand
        /// </summary>
        public static bool IsBeslissingsNiveau2()
        {
            return (Beslissingsniveau == 2);
        }

        #endregion Funcy's

        /// <summary>
        /// Type of VraagType; NotSelected is the start value used by the initializer and by
        /// Dispose.
        /// </summary>
        public enum VraagType_enum
        {
            NotSelected,
            WatIndien,
            Hoe,
            Waar,
            HoeLang
        }

        /// <summary>
        /// Has no backing field of its own, but Dispose resets it with the fields.
        /// </summary>
        public static bool IsGeladenScenario { get; set; } = false;
    }
}
