using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Util_Library;


namespace FlexibleYieldTables
{
    public class General
    {

        /// <summary>
        /// Extends the period list, selects the species table and numbers its rows. tdiffbosList is
        /// changed in place, because the extra periods are appended to the caller's list.
        /// </summary>
        public static DataTable GetFlexibleYieldTable(int speciesnr, int kbon, List<int> tdiffbosList)
        {
            // Bepaal flexibleyieldtable

            int biologischeFrequentie = 220;
            // De lijst met tussenperiodes wordt verlengd met tussenperiode = 5

            List<int> tussenList = Enumerable.Repeat(5, biologischeFrequentie / 5).ToList();

            tdiffbosList.AddRange(tussenList); // Voeg een paar jaar toe bij die tussenperiode

            // Each period p becomes p-1 zeros followed by p, so the list marks the years that end
            // a period. For example, the periods [x, 3, 5] become 0,0,0,3,0,0,0,0,5 and a final 0.
            // The first entry of the input list is not used, only replaced by the leading 0.
            List<int> tdiffbosmod = new List<int> { 0 }; // de eerste is nul
            for (int i = 1; i < tdiffbosList.Count; i++)
            {
                // A period of 0 or less adds no zeros here, because a negative count makes
                // Enumerable.Repeat throw.
                tdiffbosmod.AddRange(Enumerable.Repeat(0, tdiffbosList[i] - 1)); // Stop nullen tot 1 minder dan het getal
                tdiffbosmod.Add(tdiffbosList[i]); // stop het getal er achter
            }
            tdiffbosmod.Add(0);

            // Hier wordt bepaald over hoe vele jaar je yt schrijft
            DataTable yt;
            int rapport;

            switch (speciesnr)
            {
                case 3://grove den
                    rapport = 200;
                    yt = YTGroveDenSF.Hoofd(kbon, rapport, tdiffbosmod);
                    break;
                case 57:
                case 58:
                    rapport = 200;
                    yt = YTCorsicaanseDenSF.Hoofd(kbon, rapport, tdiffbosmod);
                    break;
                case 52://douglas
                case 60://laag dunning
                    rapport = 200;
                    yt = YTDouglasLaagDunningSF.Hoofd(kbon, rapport, tdiffbosmod);
                    break;
                case 55://japanse lariks
                    rapport = 200;
                    yt = YTJapanseLariksZuidSF.Hoofd(kbon, rapport, tdiffbosmod);
                    break;
                case 56://fijnspar
                    rapport = 200;
                    yt = YTFijnsparSF.Hoofd(kbon, rapport, tdiffbosmod);
                    break;
                case 33: // zomereik Geel Capelle
                case 34: // zomereik 't Zand
                    rapport = 200;
                    yt = YTZomereikSF.Hoofd(kbon, rapport, tdiffbosmod);
                    break;
                case 35:
                    rapport=200;
                    yt = YTAmerikaanseEikSF.Hoofd(kbon, rapport, tdiffbosmod);
                    break;
                case 2: // beuk
                    rapport = 200;
                    yt = YTBeukSF.Hoofd(kbon, rapport, tdiffbosmod);
                    break;
                case 4:
                case 25: // popunet
                case 26: // Beaupre
                case 27:
                case 62://boelare
                    rapport = 200;
                    yt = YTPopulierBosSF.Hoofd(kbon, rapport, tdiffbosmod); // populierenbos
                    break;
                case 28://Trilpopulier
                    rapport = 200;
                    yt = YTTrilpopulierSF.Hoofd(kbon, rapport, tdiffbosmod);
                    break;
                case 12: //BBER1
                case 13: //BBER2
                    rapport = 200;
                    yt = YTBerkSF.Hoofd(kbon, rapport, tdiffbosmod);
                    break;
                case 20://ES
                case 51://ES_clone
                    rapport = 200;
                    yt = YTEsSF.Hoofd(kbon, rapport, tdiffbosmod);
                    break;
                case 9://Zwarteels_H275
                case 10://Zwarteels_Hoog
                    rapport = 200;
                    yt = YTZwarteElsSF.Hoofd(kbon, rapport, tdiffbosmod);
                    break;
                case 5:
                case 7:
                    rapport = 200;
                    yt = YTEsdoornSF.Hoofd(kbon, rapport, tdiffbosmod);
                    break;
                // Any species number not listed falls back to the Douglas low-thinning table.
                default:
                    rapport = 200;
                    yt = YTDouglasLaagDunningSF.Hoofd(kbon, rapport, tdiffbosmod);
                    break;
            }

            // Nieuwe id kolom erbij
            yt.Columns.Add("mac_id", typeof(int)).SetOrdinal(0); // Maak de kolom aan en zet hem in de eerste kolom

            // Ids start at 22 and increase by 1 for each row, in row order.
            int macstart = 22; // de variabele voor mac begint bij 22

            foreach (DataRow row in yt.Rows)
            {
                row["mac_id"] = macstart;
                macstart++;
            }

            // An empty table is still returned after the message, so callers must handle zero
            // rows.
            if (yt.Rows.Count == 0)
            {
                System.Windows.Forms.MessageBox.Show("Error: flexibleyieldtable heeft 0 rijen" + Util.NL(2) + "Species: " + speciesnr + Util.NL(2) + "Boniteit: " + kbon + Util.NL(2) + "TdiffbosLIst: " + String.Join("\t", tdiffbosList),
                    "Sim4Tree Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }

            return yt;
        }

    }
}
