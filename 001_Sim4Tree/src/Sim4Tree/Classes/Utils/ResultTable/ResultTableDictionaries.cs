using System.Collections.Generic;

namespace Sim4Tree.Classes.Utils.ResultTable
{
    /// <summary>
    /// Groeperingen per regio of statuut. frmResultsTable zet de sleutel om naar
    /// DataSim4Tree.ResultsData_RegioStatuut_enum: op niveau 1 van Per_IHDgebied (0) tot
    /// Per_eigenaarscategorie (6), op niveau 2 Per_zone (0) en Per_bestand (1).
    /// </summary>
    public class PerRegioDictionary : AbstractMaakDictionary<int, string>
    {
        private readonly int mBeslissingsniveau;

        public PerRegioDictionary(int beslissingsniveau)
        {
            mBeslissingsniveau = beslissingsniveau;
        }

        public override IDictionary<int, string> MaakDictionary()
        {
            if (mBeslissingsniveau == 1)
            {
                return new Dictionary<int, string>()
                {
                    {0, "Per SBZ-gebied"},
                    {1, "Per provincie"},
                    {2, "Per ecoregio"},
                    {3, "Per beheerregio"},
                    {4, "Per bosgroep"},
                    {5, "Per VEN / niet-VEN"},
                    {6, "Per eigenaarscategorie"}
                };
            }
            return new Dictionary<int, string>()
            {
                {0, "Per zone"},
                {1, "Per bestand"}
            };
        }
    }

    /// <summary>
    /// Focus op één regio, statuut of diameterklasse. De sleutel volgt
    /// DataSim4Tree.ResultsData_RegioStatuut_Focus_enum; 0 is geen focus. Op niveau 2 zijn 1, 2
    /// en 3 één zone, één bestand en één diameterklasse.
    /// </summary>
    public class PerRegioFocusDictionary : AbstractMaakDictionary<int, string>
    {
        private readonly int mBeslissingsniveau;

        public PerRegioFocusDictionary(int beslissingsniveau)
        {
            mBeslissingsniveau = beslissingsniveau;
        }

        public override IDictionary<int, string> MaakDictionary()
        {
            if (mBeslissingsniveau == 1)
            {
                return new Dictionary<int, string>()
                {
                    {0, "Geen focus"},
                    {1, "Eén SBZ-gebied"},
                    {2, "Eén provincie"},
                    {3, "Eén ecoregio"},
                    {4, "Eén beheerregio"},
                    {5, "Eén bosgroep"},
                    {6, "Eén eigenaarscategorie"},
                    {7, "Statuut SBZ"},
                    {8, "Statuut niet-SBZ"},
                    {9, "Statuut VEN"},
                    {10, "Statuut niet-VEN"},
                    {11, "Eén diameterklasse"}
                };
            }
            return new Dictionary<int, string>()
            {
                {0, "Geen focus"},
                {1, "Eén zone"},
                {2, "Eén bestand"},
                {3, "Eén diameterklasse"}
            };
        }
    }

    /// <summary>
    /// Kaartvariabelen; sleutel 0 tot 5 wordt DataSim4Tree.ResultsData_KaartVariabele_enum
    /// Soortenverdeling tot Inheems.
    /// </summary>
    public class KaartVariabelenDictionary : AbstractMaakDictionary<int, string>
    {
        public override IDictionary<int, string> MaakDictionary()
        {
            return new Dictionary<int, string>()
            {
                {0, "Soortenverdeling"},
                {1, "Leeftijd"},
                {2, "Groeiplaatsgeschiktheid"},
                {3, "Diameterklasse"},
                {4, "Loofhout / naaldhout"},
                {5, "Inheems / exoot"}
            };
        }
    }

    /// <summary>
    /// Gelijkmatigheidsvariabelen; sleutel 0 tot 4 wordt Gelijkmatigheid.GelijkmatigheidVariabele_enum
    /// Soorten_spreidingsmaat tot Tijdelijke_open_plekken. Enkel de diversiteit ligt niet tussen 0 en 1.
    /// </summary>
    public class GelijkVariabelenDictionary : AbstractMaakDictionary<int, string>
    {
        public override IDictionary<int, string> MaakDictionary()
        {
            return new Dictionary<int, string>()
            {
                {0, "Soorten-spreidingsmaat"},
                {1, "Soortendiversiteit"},
                {2, "Leeftijdsklassen"},
                {3, "Oogst"},
                {4, "Tijdelijke open plekken"}
            };
        }
    }
}
