/*
 * Builds a yield table for one stand by simulating growth year by year for five height-curve
 * classes. Hoofd takes each class's final height from zp and asks Htopt for the yearly top-height
 * curve, the ages at 1.3 m and 7 m, and the height at age 70. Perk then steps through years 2 to
 * 121 with these, calling Dunning each year to update the thinning target and density class, and
 * carries basal area, stem counts and diameters forward in local variables. Every fifth year is
 * sampled into a small array, which Hoofd rounds into a [class, row, column] table.
 */
using System;

namespace FlexibleYieldTables
{
    public class YTAmerikaanseEik
    {
        public static double[,,] Hoofd()
        {


            // Used as an id counter, not as a site index: it is incremented before each density
            // class, so classes 1 to 5 get 201 to 205, and every row of a class carries the same
            // value.
            double b = 200;  // KBON
            // Read by position from 1 upward, and index 0 is a placeholder, so co[k] is
            // coefficient k in Htopt, Perk and Dunning; inserting or removing an entry shifts
            // every formula. co[32] is the starting stem count in Perk and co[33] is the height
            // boundary Perk compares against, while Htopt and Dunning hard-code the same 7.
            double[] co = {0, 0.0199126, 5.2935829, 0.1461847, 1, -2.7904851,
        0.1216332, 2.6566876, 4.0326302, 0.0821071, 19.1176632,
        0.7262387, 0.2906659, 0.2307776, 1.0091407, -0.0108162, -0.1250919,
        -0.0039512, 0.3151962, 0.6378945, 0.0001179, 1.1504443, 0.0008994,
        0.8, 0.9917606, 1.8393200, 0.9724000, -2.7187700, 0.8823818,
        0.9294221, 0.8583376, -0.0002857, 5000, 7};
            // co1 tot en met co12  # De bonitering: curven
            // co13 tot en met co18 # Bestandsdichtheid: lijnen
            // co19 tot en met co22 # Boomgetal: lijnen
            // co23 tot en met co24 # Boomgetal: lijnen
            // co25 tot en met co31 # Logistische gtv-functie
            // co32 tot en met co33 # Boundary

            // Hoogte-eindleeftijdcurve
            double[] zp = {0, 32.23, 30.646, 28.896, 26.937, 24.711, 0, 0, 0};

            // Htopt fills ht up to year rapport + 2 = 122 because Perk reads ht[t + 1] for t up to
            // 121, and Perk's second pass needs row 121 for its differences at year 120.
            int rapport = 120;
            int maxKtg = 5; //typekt
            // 120 / 5 is integer division, giving 24 five-year rows; row i of the table is year
            // 5i.
            double ssl = rapport / 5;   // De steltable krijtgt een stap van 5

            // De flexibleyieldtable
            double[,,] tabel = new double[maxKtg + 1, (int)(ssl + 1), 30];

            // Loop over ClusterID
            for (int cluster = 3; cluster <= 3; cluster++)
            {

                // Loop over Dichtheidsklasse
                for (int ktgr = 1; ktgr <= maxKtg; ktgr++)
                {

                    // Only entries 1 to 5 of zp are read here, so index 0 and the trailing zeros
                    // are never used as heights.
                    double dh = zp[ktgr];

                    // Call Htopt
                    Tuple<double[], double, double, double> tmpHtOpt = Htopt(co, dh, rapport);
                    // The tuple order is (curve, age at 1.3 m, age at 7 m, height at age 70), so
                    // Item2 feeds Perk's t130 argument and Item4 feeds its h70.
                    double[] ht = tmpHtOpt.Item1;
                    double t1 = tmpHtOpt.Item2;
                    double t7 = tmpHtOpt.Item3;
                    double h70 = tmpHtOpt.Item4;

                    // Call Perk
                    Tuple<double, double[,]> tmpPerk = Perk(co, h70, rapport, cluster, ht, t1, t7);
                    // Perk receives cluster (3) in its ktgr position, so inside Perk typekt is 3
                    // and spmax is 19. Item1 is the column-23 value of Perk's year-70 row.
                    double h70p = tmpPerk.Item1;
                    double[,] result = tmpPerk.Item2;

                    // Incremented before the row loop, so the first class gets 201.
                    b++; // Mac-id

                    // Fill the huge array
                    for (int i = 1; i <= ssl; i++)
                    {
                        // Row i of result holds year 5i, for example i = 24 is year 120, and its
                        // columns follow the hdz layout written in Perk.
                        double t = result[i, 1];
                        double hd = result[i, 2];
                        double dqm = result[i, 3];
                        double gs = result[i, 4];
                        double sob = result[i, 5];
                        double fnv = result[i, 6];
                        double hgvh = result[i, 7];
                        double d = result[i, 8];
                        double go = result[i, 9];
                        double go2 = result[i, 10];
                        double nnt = result[i, 11];
                        double hgvoi = result[i, 12];
                        double hgvbij = result[i, 13];
                        double hgv = result[i, 14];
                        double fnvo = result[i, 15];
                        double fnvbij = result[i, 16];
                        double dbijv = result[i, 17];
                        double ntbij = result[i, 18];
                        double ntd = result[i, 19];
                        double dbb = result[i, 20];
                        double hbb = result[i, 21];
                        double v1 = result[i, 22];
                        double V2 = result[i, 23];
                        double bg1 = result[i, 24];
                        double bg2 = result[i, 25];
                        double tgr = result[i, 26];
                        double ad = result[i, 27];

                        // Columns 0 to 2 hold id, class and cluster, and columns 3 to 29 are
                        // rounded copies of result columns 1 to 27. Math.Round rounds midpoints to
                        // even by default.
                        tabel[ktgr, i, 0] = b;
                        tabel[ktgr, i, 1] = ktgr;
                        tabel[ktgr, i, 2] = cluster;
                        tabel[ktgr, i, 3] = t;
                        tabel[ktgr, i, 4] = Math.Round(hd, 1);
                        tabel[ktgr, i, 5] = Math.Round(dqm, 1);
                        tabel[ktgr, i, 6] = Math.Round(gs, 1);
                        tabel[ktgr, i, 7] = Math.Round(sob, 1);
                        tabel[ktgr, i, 8] = Math.Round(fnv, 0);
                        tabel[ktgr, i, 9] = Math.Round(hgvh, 1);
                        tabel[ktgr, i, 10] = Math.Round(d, 1);
                        tabel[ktgr, i, 11] = Math.Round(go, 1);
                        tabel[ktgr, i, 12] = Math.Round(go2, 0);
                        tabel[ktgr, i, 13] = Math.Round(nnt, 0);
                        tabel[ktgr, i, 14] = Math.Round(hgvoi, 1);
                        tabel[ktgr, i, 15] = Math.Round(hgvbij, 1);
                        tabel[ktgr, i, 16] = Math.Round(hgv, 0);
                        tabel[ktgr, i, 17] = Math.Round(fnvo, 0);
                        tabel[ktgr, i, 18] = Math.Round(fnvbij, 1);
                        tabel[ktgr, i, 19] = Math.Round(dbijv, 1);
                        tabel[ktgr, i, 20] = Math.Round(ntbij, 1);
                        tabel[ktgr, i, 21] = Math.Round(ntd);
                        tabel[ktgr, i, 22] = Math.Round(dbb, 2);
                        tabel[ktgr, i, 23] = Math.Round(hbb, 2);
                        tabel[ktgr, i, 24] = Math.Round(v1, 1);
                        tabel[ktgr, i, 25] = Math.Round(V2, 1);
                        tabel[ktgr, i, 26] = Math.Round(bg1, 0);
                        tabel[ktgr, i, 27] = Math.Round(bg2, 1);
                        tabel[ktgr, i, 28] = Math.Round(tgr, 0);
                        tabel[ktgr, i, 29] = Math.Round(ad, 2);

                    }
                }
            }


            // Slice 0 in the first two dimensions is never written and stays zero.
            return tabel;
        }

        /// <summary>
        /// Evaluates a Chapman-Richards curve h(t) = dh·(1 − e^(−a·t))^be, where the shape exponent
        /// shrinks as the final height dh grows, and inverts it to get the ages at which the curve
        /// reaches 1.3 m and 7 m.
        /// </summary>
        public static Tuple<double[], double, double, double> Htopt(double[] co, double dh, int nt)
        {

            double a = co[1];
            // Example: for dh = 32.23, be = 5.2935829 − 0.1461847·32.23 ≈ 0.582; for dh = 24.711,
            // be ≈ 1.681.
            double be = co[2] - co[3] * dh;
            // Height at age 70, returned as Item4; for dh = 32.23 this comes to about 27.3 m.
            double hc = dh * Math.Pow(1 - Math.Exp(-a * 70), be);
            // Inverse of the curve at 7 m; for dh = 32.23 this gives about 3.8 years. If dh is 7
            // or less, the log argument is not positive and the result is NaN.
            double t7 = -Math.Log(1 - Math.Pow(7 / dh, 1 / be)) / a;
            double t1 = -Math.Log(1 - Math.Pow(1.3 / dh, 1 / be)) / a;
            // Index 0 stays 0 and years 1 to nt + 2 are filled, so nt may be at most 249.
            double[] ht = new double[252];

            for (int t = 1; t <= nt + 2; t++)
            {
                float leeftijd = t;
                double ht_t = dh * Math.Pow(1 - Math.Exp(-a * leeftijd), be);
                ht[t] = ht_t;
            }

            return new Tuple<double[], double, double, double>(ht, t1, t7, hc);

        }

        /// <summary>
        /// Simulates one stand year by year along the height curve ht and returns the year-70 value
        /// of column 23 together with an array sampled every fifth year. Heights up to 1.3 m,
        /// heights up to co[33], the first year above it, and later years each use their own
        /// branch. Dunning sets the thinning spacing each year, and thinning is applied only in
        /// years divisible by 5.
        /// </summary>
        public static Tuple<double, double[,]> Perk(double[] co, double h70, int nt, int ktgr, double[] ht, double t130, double t7)
        {

            double BBA, BBA2, BBAklein, helling, reduction, ntmin;

            // Initialiseer
            double gwav = 0;
            double d = 0;
            double[,] ewg = new double[52, 28];
            double[,] hdz = new double[252, 28];
            double x;

            // Constanten
            double ah = co[10],
                kpr = 1,
                typekt = ktgr,
                spmax = 3 * typekt + 10,
                pi = 3.141592653589;
            // Starting stem count of 5000; density classes 6 and up start at 60 percent, 3000.
            double fnv = co[32];
            if (ktgr >= 6)
            {
                fnv = 0.6 * co[32];
            }
            double fnvs = fnv;
            // With 5000 stems, ha = 107.457/√5000 ≈ 1.520 and hm ≈ −2.790 + 0.1216·18.52 +
            // 2.6567·1.520 ≈ 3.50, so go = 5000·π·(3.50/200)² ≈ 4.81, the basal area reached at
            // the 7 m boundary.
            double ha = 107.457 / Math.Sqrt(fnvs),
                hm = co[5] + co[6] * Math.Pow(7, 1.5) + co[7] * ha,
                go = fnvs * pi * Math.Pow((hm / 200), 2);


            // Berekeningen die eenmalig gebeuren
            double fnvo = fnv;
            // These persist across loop iterations: fnv1, gwav, dbij, fnvo, fnvo2, sum1 and sum2
            // from one year feed the next, so the branches cannot be reordered or run out of
            // sequence.
            double agbij = 0, sum1 = 0, sum2 = 0, go1 = 0, go2 = 0, dbij = 0, gtv = 0, fnv1 = 0,
                hgvbij = 0, nnt = 0, gtv_reduction = 0, fnvo2 = 0, fnvbij = 0, ds = 0, radhang = 0;

            double ha2 = 107.457 / Math.Sqrt(fnv);
            radhang = 107.457 / Math.Sqrt(fnvo);

            // Zet eerst alles naar nul
            for (int i = 1; i <= 251; i++)
            {
                for (int j = 1; j <= 27; j++)
                {
                    hdz[i, j] = 0;
                }
            }

            for (int i = 1; i <= 51; i++)
            {
                for (int j = 1; j <= 26; j++)
                {
                    ewg[i, j] = 0;
                }
            }

            // Density class carried from year to year: Dunning returns the new class in spstr2,
            // and it is copied to spstr1 at the end of each year.
            double spstr1 = typekt;
            double spstr2 = typekt;
            double t1 = 1;

            // Row 1 is seeded from the year-1 height; its columns 25 and 26 stay 0, and the
            // central difference for year 2 reads them.
            double hd = ht[Convert.ToInt32(t1)];
            double x0 = 0;

            hdz[Convert.ToInt32(t1), 1] = t1;
            hdz[Convert.ToInt32(t1), 2] = hd;
            hdz[Convert.ToInt32(t1), 3] = x0;
            // 10745.7/(hd·√n) equals 100·(107.457/√n)/hd, the same ratio that is later stored as
            // messum.
            hdz[Convert.ToInt32(t1), 5] = 10745.7 / (hd * Math.Sqrt(fnvo));
            hdz[Convert.ToInt32(t1), 6] = fnv;
            hdz[Convert.ToInt32(t1), 9] = hd * co[23];
            hdz[Convert.ToInt32(t1), 15] = fnvo;
            hdz[Convert.ToInt32(t1), 18] = hd * co[23];
            hdz[Convert.ToInt32(t1), 26] = t1;

            // Runs to nt + 1 so the second pass can take a central difference at year nt.
            for (int t = 2; t <= nt + 1; t++)
            {

                double ht_t = ht[t];
                double ht_t_ht1 = ht[t + 1];

                // Wordt na iedere vijfde iteratie 1
                double rijhogervijf = t - 5 * (t / 5);
                double spstr3 = 0;
                if (rijhogervijf == 0)
                {
                    spstr3 = 1;
                }

                spstr2 = spstr1;
                if (ktgr <= 6)
                {
                    // Dunning receives spstr3 as its kpr, spmax as its base ratio, the current d
                    // as its starting ratio, and fnv as it stood at the end of the previous year;
                    // it returns the new ratio d and the new class.
                    Tuple<double, double> Dunningpar = Dunning(co, t, spstr3, spmax, d, spstr2, spstr1, ht, fnv);
                    d = Dunningpar.Item1; // spern
                    spstr2 = Dunningpar.Item2; // tgrnew
                }


                t1 = t;

                double t1min = t1 - t130;
                double t11 = t1;
                double t12 = t1 + 1;
                // fnv is reset to the count left after the last thinning, so fnv − fnvo is the
                // number of stems removed in this year.
                fnv = fnvo;
                gtv = fnv1;
                x0 = 0;

                // At or below 1.3 m there is no basal area yet: go1, go2 and gwav are zeroed, so
                // the first year above 1.3 m starts from nothing.
                if (ht_t <= 1.3)
                {
                    go2 = 0;
                    go1 = 0;
                    hdz[t, 1] = t1;
                    hdz[Convert.ToInt32(t1), 2] = ht_t;
                    hdz[Convert.ToInt32(t1), 3] = x0;
                    hdz[Convert.ToInt32(t1), 5] = 10745.7 / (ht_t * Math.Sqrt(fnvo));
                    hdz[Convert.ToInt32(t1), 6] = fnv;
                    hdz[Convert.ToInt32(t1), 9] = ht_t * co[23];
                    hdz[Convert.ToInt32(t1), 15] = fnvo;
                    hdz[Convert.ToInt32(t1), 18] = ht_t * co[23];
                    hdz[Convert.ToInt32(t1), 24] = t1;
                    gwav = 0;
                }
                else if (ht_t <= co[33])
                {
                    // With co[4] = 1, basal area grows with the square of progress from 1.3 m to 7
                    // m; at 4.15 m the ratio is 0.5, so gtv = 4.81·0.25 ≈ 1.20.
                    gtv = go * Math.Pow(Math.Pow((ht_t - 1.3) / (7 - 1.3), co[4]), 2);
                    // Inverts n·π·(d/200)² for d; with co[4] = 1 this equals hm·(ht − 1.3)/5.7,
                    // for example 1.75 at 4.15 m.
                    go1 = 200 * Math.Sqrt(gtv / fnv / pi);
                    fnv1 = gtv;
                    go2 = go1;
                    gwav = 0;
                    // BBA maps the class back to a ratio (class 3 gives 19). At or below ah ≈
                    // 19.12 no reduction applies; class 4 gives 22, so BBA2 = 1 − 0.0821·√2.88 ≈
                    // 0.861.
                    BBA = 3 * spstr2 + 10;
                    if (BBA <= ah)
                    {
                        BBA2 = 1;
                    }
                    else
                    {
                        BBA2 = 1 - co[9] * Math.Sqrt(BBA - ah);
                    }
                    // Measured from the 7 m point (height 7, age t7) to next year, so the gwav
                    // left by the last year at or below 7 is the increment from that point, which
                    // the crossing branch adds to go.
                    BBAklein = Math.Pow(ht_t_ht1 - 1.3, co[11]) - Math.Pow(7 - 1.3, co[11]);
                    helling = Math.Pow(t12 - t130, co[11]) - Math.Pow(t7 - t130, co[11]);
                    reduction = co[8] * (co[12] * BBAklein + (1 - co[12]) * helling);
                    gwav = kpr * BBA2 * reduction;
                    if (spstr3 == 1)
                    {
                        agbij = fnv - fnvo;
                        hgvbij = agbij * pi * Math.Pow((dbij / 200), 2);
                        fnv1 = gtv - hgvbij;
                        if (fnv1 <= 0)
                        {
                            fnv1 = gtv;
                        }
                        go2 = 200 * Math.Sqrt(fnv1 / fnvo / pi);
                    }
                    // Example at height 20 and year 40: (0.6379 + 0.0047)·20^(1.1504 − 0.0180) ≈
                    // 19.1, above the floor of 0.8·20 = 16, so the floor does not apply.
                    gtv_reduction = (co[19] + co[20] * t1) * Math.Pow(ht_t, co[21] - co[22] * ht_t);
                    ntmin = co[23] * ht_t;
                    if (gtv_reduction <= ntmin)
                    {
                        gtv_reduction = ntmin;
                    }
                    nnt = gtv_reduction;
                    // In thinning years nnt is scaled by co[24], but any year with fewer than
                    // 0.001 stems removed falls back to the unscaled value.
                    if (spstr3 == 1)
                    {
                        nnt = co[24] * gtv_reduction;
                    }
                    if (agbij < 0.001)
                    {
                        nnt = gtv_reduction;
                    }
                    // fnvo2 uses the count, diameter and nnt before thinning, and fnvbij uses the
                    // same after thinning; ds is their difference.
                    fnvo2 = fnv * Math.Exp(co[27]) * Math.Pow(go1, co[25]) * Math.Pow(nnt, co[26]) / 1000;
                    fnvbij = fnvo * Math.Exp(co[27]) * Math.Pow(go2, co[25]) * Math.Pow(gtv_reduction, co[26]) / 1000;
                    ds = fnvo2 - fnvbij;
                    // A negative difference switches both values to the second power formula,
                    // which depends on basal area, height and age since 1.3 m.
                    if (ds < 0)
                    {
                        fnvo2 = co[28] * Math.Pow(gtv, co[29]) * Math.Pow(ht_t, co[30] + co[31] * t1min);
                        fnvbij = co[28] * Math.Pow(fnv1, co[29]) * Math.Pow(ht_t, co[30] + co[31] * t1min);
                        ds = fnvo2 - fnvbij;
                    }
                }
                else if (ht_t > co[33] && ht[t - 1] < co[33])
                {
                    // The first year above the boundary starts from go plus the increment computed
                    // the year before. The test on the previous year is strict, so if that year
                    // was exactly 7 this year goes to the last branch instead.
                    gtv = go + gwav;
                    fnv1 = gtv;
                    go1 = 200 * Math.Sqrt(gtv / fnv / pi);
                    go2 = go1;
                    hgvbij = 0;
                    dbij = 0;
                    ds = 0;
                    // Counts and removals are reset so that thinning bookkeeping starts fresh
                    // above the boundary.
                    fnvo = fnv;
                    radhang = 107.457 / Math.Sqrt(fnvo);
                    agbij = 0;
                    BBA = 3 * spstr2 + 10;
                    if (BBA <= ah)
                    {
                        BBA2 = 1;
                    }
                    else
                    {
                        BBA2 = 1 - co[9] * Math.Sqrt(BBA - ah);
                    }
                    // From here on the increment is measured from this year's height and age to
                    // next year's, and it is added to the basal area in the following year.
                    BBAklein = Math.Pow(ht_t_ht1 - 1.3, co[11]) - Math.Pow(ht_t - 1.3, co[11]);
                    helling = Math.Pow(t12 - t130, co[11]) - Math.Pow(t11 - t130, co[11]);
                    reduction = co[8] * (co[12] * BBAklein + (1 - co[12]) * helling);
                    gwav = kpr * BBA2 * reduction;
                    if (spstr3 == 1)
                    {
                        agbij = fnv - fnvo;
                        hgvbij = agbij * pi * Math.Pow((dbij / 200), 2);
                        fnv1 = gtv - hgvbij;
                        if (fnv1 <= 0)
                        {
                            fnv1 = gtv;
                        }
                        go2 = 200 * Math.Sqrt(fnv1 / fnvo / pi);
                    }
                    gtv_reduction = (co[19] + co[20] * t1) * Math.Pow(ht_t, co[21] - co[22] * ht_t);
                    ntmin = co[23] * ht_t;
                    if (gtv_reduction <= ntmin)
                    {
                        gtv_reduction = ntmin;
                    }
                    nnt = gtv_reduction;
                    if (spstr3 == 1)
                    {
                        nnt = co[24] * gtv_reduction;
                    }
                    if (agbij < 0.001)
                    {
                        nnt = gtv_reduction;
                    }
                    fnvo2 = fnv * Math.Exp(co[27]) * Math.Pow(go1, co[25]) * Math.Pow(nnt, co[26]) / 1000;
                    fnvbij = fnvo * Math.Exp(co[27]) * Math.Pow(go2, co[25]) * Math.Pow(gtv_reduction, co[26]) / 1000;
                    ds = fnvo2 - fnvbij;
                    if (ds < 0)
                    {
                        fnvo2 = co[28] * Math.Pow(gtv, co[29]) * Math.Pow(ht_t, co[30] + co[31] * t1min);
                        fnvbij = co[28] * Math.Pow(fnv1, co[29]) * Math.Pow(ht_t, co[30] + co[31] * t1min);
                        ds = fnvo2 - fnvbij;
                    }
                }
                else
                {
                    // Basal area is last year's remaining basal area plus last year's increment.
                    gtv = fnv1 + gwav;
                    fnv1 = gtv;
                    go1 = 200 * Math.Sqrt(gtv / fnv / pi);
                    BBA = 3 * spstr2 + 10;
                    if (BBA <= ah)
                    {
                        BBA2 = 1;
                    }
                    else
                    {
                        BBA2 = 1 - co[9] * Math.Sqrt(BBA - ah);
                    }
                    BBAklein = Math.Pow(ht_t_ht1 - 1.3, co[11]) - Math.Pow(ht_t - 1.3, co[11]);
                    helling = Math.Pow(t12 - t130, co[11]) - Math.Pow(t11 - t130, co[11]);
                    reduction = co[8] * (co[12] * BBAklein + (1 - co[12]) * helling);
                    gwav = kpr * BBA2 * reduction;
                    // ha2 is the spacing for the count before thinning; it is compared with the
                    // target spacing below.
                    ha2 = 107.457 / Math.Sqrt(fnv);
                    fnvo = fnv;
                    agbij = 0;
                    hgvbij = 0;
                    go2 = go1;
                    dbij = 0;
                    fnvbij = fnvo2;
                    ds = 0;
                    if (spstr3 == 1)
                    {
                        // Target spacing from Dunning's ratio, for example d = 19 at 20 m gives
                        // 3.8.
                        radhang = ht_t * d / 100;
                        // Example at h70 = 27.3, class 3 and year 40: 1.0091 − 0.2953 − 0.2167 −
                        // 0.1580 ≈ 0.339. With ha2 = 3.40 and radhang = 3.8, go2 ≈ go1·1.040.
                        double parrigheid = co[14] + co[15] * h70 + co[16] * Math.Sqrt(spstr2) + co[17] * t1;
                        go2 = go1 * (parrigheid * radhang / ha2 + 1 - parrigheid);
                        if (spstr2 >= 7)
                        {
                            go2 = go1 * (co[18] * radhang / ha2 + 1 - co[18]);
                        }
                        // The mean diameter of the remaining stems is never allowed to fall below
                        // the diameter before thinning.
                        if (go2 <= go1)
                        {
                            go2 = go1;
                        }
                        // Count implied by the target spacing; 3.8 gives (107.457/3.8)² ≈ 800
                        // stems.
                        fnvo = Math.Pow(107.457 / radhang, 2);
                        double fnvbijgrens = 0.9 * fnv;
                        // Thinning is skipped only for class 7 when less than 10 percent of the
                        // stems would go; with Hoofd passing 3, the else branch runs.
                        if (fnvo > fnvbijgrens && ktgr == 7)
                        {
                            fnvo = fnv;
                            fnv1 = gtv;
                            go2 = go1;
                            dbij = 0;
                            hgvbij = 0;
                            agbij = 0;
                        }
                        else
                        {
                            parrigheid = co[14] + co[15] * h70 + co[16] * Math.Sqrt(spstr2) + co[17] * t1;
                            go2 = go1 * (parrigheid * radhang / ha2 + 1 - parrigheid);
                            if (spstr2 >= 7)
                            {
                                go2 = go1 * (co[18] * radhang / ha2 + 1 - co[18]);
                            }
                            if (go2 <= go1)
                            {
                                go2 = go1;
                            }
                            // agbij is the number of removed stems, fnv1 the remaining basal area
                            // at diameter go2, and hgvbij the removed basal area.
                            agbij = fnv - fnvo;
                            fnv1 = fnvo * pi * Math.Pow((go2 / 200), 2);
                            hgvbij = gtv - fnv1;
                            // dbij is the mean diameter of the removed stems; it stays 0 unless
                            // both the removed basal area and the removed count are positive.
                            if (hgvbij > 0 && agbij > 0)
                            {
                                dbij = 200 * Math.Sqrt(hgvbij / agbij / pi);
                            }
                        }
                    }

                    // Unlike the two earlier branches, no 0.8·height floor is applied here.
                    gtv_reduction = (co[19] + co[20] * t1) * Math.Pow(ht_t, co[21] - co[22] * ht_t);
                    nnt = co[24] * gtv_reduction;
                    if (agbij < 0.001)
                    {
                        nnt = gtv_reduction;
                    }
                    // This branch always uses the second power formula for both values.
                    fnvo2 = co[28] * Math.Pow(gtv, co[29]) * Math.Pow(ht_t, co[30] + co[31] * t1min);
                    fnvbij = co[28] * Math.Pow(fnv1, co[29]) * Math.Pow(ht_t, co[30] + co[31] * t1min);
                    ds = fnvo2 - fnvbij;
                }



                x = 0;
                // radhang is recomputed from the count after thinning, so messum is this year's
                // spacing as a percentage of height.
                radhang = 107.457 / Math.Sqrt(fnvo);
                double messum = 100 * radhang / ht_t;
                // Running totals: gtvsum is remaining plus all removed basal area, and fnvbijsum
                // is fnvbij plus all earlier ds values.
                sum1 += ds;
                sum2 += hgvbij;
                double gtvsum = fnv1 + sum2;
                double fnvbijsum = fnvbij + sum1;

                // Row t layout: 1 age, 2 height, 5 messum, 6–9 count, basal area, diameter and
                // nnt, 11–14 removals, 15–19 values after thinning, 24 age, 25–26 totals, 27
                // increment. Columns 20 to 23 are filled in the second pass.
                hdz[t, 1] = t1;
                hdz[t, 2] = ht_t;
                hdz[t, 3] = x0;
                hdz[t, 4] = x;
                hdz[t, 5] = messum;
                hdz[t, 6] = fnv;
                hdz[t, 7] = gtv;
                hdz[t, 8] = go1;
                hdz[t, 9] = nnt;
                hdz[t, 10] = fnvo2;
                hdz[t, 11] = agbij;
                hdz[t, 12] = hgvbij;
                hdz[t, 13] = dbij;
                hdz[t, 14] = ds;
                hdz[t, 15] = fnvo;
                hdz[t, 16] = fnv1;
                hdz[t, 17] = go2;
                hdz[t, 18] = gtv_reduction;
                hdz[t, 19] = fnvbij;
                hdz[t, 25] = gtvsum;
                hdz[t, 26] = fnvbijsum;
                hdz[t, 24] = t1;
                hdz[t, 27] = gwav;

                // The class chosen this year becomes the previous class for next year's Dunning
                // call.
                spstr1 = spstr2;

            }

            // Stays 0 unless nt is at least 70.
            double dbi = 0;
            for (int t = 2; t <= nt; t++)
            {
                t1 = t;
                // Columns 20 and 22 are central differences of the totals, for example (row 11 −
                // row 9)/2 at year 10; columns 21 and 23 are the totals divided by age.
                hdz[t, 20] = (hdz[t + 1, 25] - hdz[t - 1, 25]) / 2;
                hdz[t, 21] = hdz[t, 25] / t1;
                hdz[t, 22] = (hdz[t + 1, 26] - hdz[t - 1, 26]) / 2;
                hdz[t, 23] = hdz[t, 26] / t1;
                // t1 comes from an int, so the equality with 70 is exact.
                if (t1 == 70)
                {
                    dbi = hdz[t, 23];
                }
            }
            // Row k of ewg is year 5k, for example row 24 is year 120. Columns 1 to 27 are
            // copied, including the gwav value in column 27.
            for (int ewgrij = 5; ewgrij <= nt; ewgrij = ewgrij + 5)
            {
                // Year 5k goes to row k, so nt may be at most 255 for the 52-row array.
                int ewgij = ewgrij / 5;
                for (int ewgkolom = 1; ewgkolom <= 27; ewgkolom++)
                {
                    ewg[ewgij, ewgkolom] = hdz[ewgrij, ewgkolom];
                }
            }

            // Hoofd reads ewg rows 1 to 24, matching nt = 120.
            return new Tuple<double, double[,]>(dbi, ewg);
        }

        /// <summary>
        /// Returns the spacing-to-height ratio to aim for in year i and the density class derived
        /// from it as (ratio − 10)/3. The ratio is fixed at sper below 7 m, set from the actual
        /// stand in the year it crosses 7 m, and adjusted only in thinning years (kpr = 1) above 7
        /// m.
        /// </summary>
        public static Tuple<double, double> Dunning(double[] co, int i, double kpr, double sper, double spern, double tgrnew, double tgrold, double[] ht, double fnv)
        {

            // hm is the current spacing as a percentage of height, using the count fnv.
            double ha = 107.457 / Math.Sqrt(fnv),
                hm = 100 * ha / ht[i];

            // While both this year and the next stay below 7 m, the ratio is the base value sper.
            if (ht[i] < 7 && ht[i + 1] < 7)
            {
                spern = sper;
            }

            // In the year before crossing 7 m, the stand's actual ratio is adopted.
            if (ht[i] < 7 && ht[i + 1] >= 7)
            {
                spern = hm;
            }

            // Inverse of ratio = 3·class + 10: a ratio of 19 gives class 3.
            tgrnew = (spern - 10) / 3;

            // Heights of exactly 7 match none of these branches, so the incoming ratio is returned
            // with the class derived from it. When kpr is 0 above 7 m, the incoming ratio is also
            // returned unchanged.
            if (ht[i] > 7 && kpr == 1)
            {
                // Up to year 35 the ratio is the larger of the actual ratio and sper.
                if (i <= 35 && hm >= sper)
                {
                    spern = hm;
                }
                else if (i <= 35 && hm < sper)
                {
                    spern = sper;
                }
                else if (i > 35)
                {
                    // After year 35 the ratio rises by co[13] per year; for year 40 this is 19 +
                    // 0.2308·5 ≈ 20.15.
                    spern = sper + co[13] * (i - 35);
                }

                // Count implied by the ratio; 19 at 20 m gives (10745.7/19/20)² ≈ 800. A count
                // above the current fnv is capped to it, and the ratio is recomputed so that no
                // stems are added.
                double fnvbij = Math.Pow(10745.7 / spern / ht[i], 2);
                double fnvgrens = fnv;
                if (fnvbij > fnvgrens)
                {
                    fnvbij = fnvgrens;
                    double hagrens = 107.457 / Math.Sqrt(fnvbij);
                    spern = 100 * hagrens / ht[i];
                }

                // The count is held at 80 stems or more; a lower count resets the ratio to the one
                // matching 80 stems.
                double fnvmin = 80;
                if (fnvbij < fnvmin)
                {
                    fnvbij = fnvmin;
                    double hamax = 107.457 / Math.Sqrt(fnvbij);
                    spern = 100 * hamax / ht[i];
                }

                tgrnew = (spern - 10) / 3;

            }
            else if (ht[i] > 7 && kpr == 0)
            {
                // Outside thinning years the class is left as it was.
                tgrnew = tgrold;
            }

            return new Tuple<double, double>(spern, tgrnew);

        }
    }
}
