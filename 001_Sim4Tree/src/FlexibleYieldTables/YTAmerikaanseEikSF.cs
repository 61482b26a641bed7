/*
 * Builds a yearly yield table for one site class. Hoofd takes a height from zp by kbon and gets
 * the yearly heights ht and three scalars from YTAmerikaanseEik.Htopt. It passes these, with the
 * thinning list, to Perk. Perk steps the stand through the years in the work array hdz, choosing
 * one of four regimes by height and carrying fnv1, fnvo, gwav, d and spstr1 into the next year.
 * For ktgr up to 6 it calls YTAmerikaanseEik.Dunning every year. After the loop Perk derives
 * yearly differences and means from running sums, and Hoofd rounds the flagged years into a
 * DataTable.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace FlexibleYieldTables
{
    public class YTAmerikaanseEikSF
    {
        /// <summary>
        /// Builds the flexible table of site class kbon (1..5) over ages 1..rapport. Only ages whose
        /// entry in tdiffbosmod is above zero become rows, so the list needs at least rapport + 2
        /// entries. Htopt and Dunning are those of YTAmerikaanseEik.
        /// </summary>
        public static DataTable Hoofd(int kbon, int rapport, List<int> tdiffbosmod)
        {
            // Index 0 is a placeholder, so co[1]..co[33] line up with the numbered groups below.
            // Perk reads co by these indexes, for example co[32] as the starting fnv and co[33] as
            // the height bound between its regimes.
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

            // Columns are added by name only, so each one gets the DataTable default type string
            // and the rounded numbers are stored as text.
            DataTable tabel = new DataTable();
            // The 30 names match the 30 cells of each row: four identifying cells, then Perk
            // columns 2..27.
            foreach (string kolom in new[] { "mms_id", "kbon", "ktgr", "iage", "htop", "hdom", "ddom", "spn", "fnv", "gv", "dv", "hgv", "vv", "fnd", "gx", "dd", "vd",
                "fnnd", "gnd", "dnd", "hnd", "vnd", "icg", "img", "icv", "imv", "t", "Gtot", "Vtot", "deltaD" })
            {
                tabel.Columns.Add(kolom);
            }
            // Decimals per Perk column 2..27, as in YTAmerikaanseEik.Hoofd.
            int[] decimalen = { 1, 1, 1, 1, 0, 1, 1, 1, 0, 0, 1, 1, 0, 0, 1, 1, 1, 0, 2, 2, 1, 1, 0, 1, 0, 2 };

            // Only cluster 3 is run, as in YTAmerikaanseEik.Hoofd.
            int cluster = 3;
            // A kbon outside 0..8 throws IndexOutOfRangeException, and entries 0 and 6..8 of zp
            // are 0.
            Tuple<double[], double, double, double> tmpHtOpt = YTAmerikaanseEik.Htopt(co, zp[kbon], rapport);
            // Item1 becomes ht, Item2 t130, Item3 t7 and Item4 h70; Perk's own Item1 is discarded
            // here.
            double[,] result = Perk(co, tmpHtOpt.Item4, rapport, cluster, tmpHtOpt.Item1, tmpHtOpt.Item2, tmpHtOpt.Item3, tdiffbosmod).Item2;

            // Starts at 1 because row 0 of result is never filled, and result has rapport+1 rows,
            // so i stays inside it.
            for (int i = 1; i <= rapport; i++)
            {
                if (tdiffbosmod[i] > 0)
                {
                    object[] rij = new object[30];
                    rij[0] = 24;
                    rij[1] = kbon;
                    rij[2] = cluster;
                    // Column 1 of Perk holds the year t1, so iage equals i and is not rounded.
                    rij[3] = result[i, 1];
                    // Example: k = 2 writes Perk column 2 (the height) with decimalen[0] = 1
                    // decimal into cell 4, htop; k = 27 writes column 27 (gwav) with decimalen[25]
                    // = 2 decimals into cell 29, deltaD.
                    for (int k = 2; k <= 27; k++)
                    {
                        // Math.Round with a digit count rounds a midpoint to the even digit.
                        rij[k + 2] = Math.Round(result[i, k], decimalen[k - 2]);
                    }
                    tabel.Rows.Add(rij);
                }
            }

            return tabel;
        }

        /// <summary>
        /// Steps the stand forward one year at a time from year 1 to nt+1 and keeps every year 1..nt
        /// in ewg; a year whose entry in tdiffbosmod is above zero is a thinning year. Item1 is the
        /// value of column 23 at age 70, which stays 0 when nt &lt; 70.
        /// </summary>
        public static Tuple<double, double[,]> Perk(double[] co, double h70, int nt, int ktgr, double[] ht, double t130, double t7, List<int> tdiffbosmod)
        {

            double BBA, BBA2, BBAklein, helling, reduction, ntmin;

            // Initialiseer
            double gwav = 0;
            // d keeps the value Dunning returned last and is read by the thinning step of regime
            // 4.
            double d = 0;
            // Row 0 and column 0 stay zero.
            double[,] ewg = new double[nt + 1, 28];
            // Fixed at 252 rows, so nt+1 may be at most 251; a larger nt throws
            // IndexOutOfRangeException inside the loop.
            double[,] hdz = new double[252, 28];
            double x;

            // Constanten
            double ah = co[10],
                kpr = 1,
                typekt = ktgr,
                spmax = 3 * typekt + 10,
                pi = 3.141592653589;
            // With Hoofd's co this is 5000; for ktgr 6 or more it is 60 percent of that, 3000.
            double fnv = co[32];
            if (ktgr >= 6)
            {
                fnv = 0.6 * co[32];
            }
            double fnvs = fnv;
            // With fnvs = 5000, ha = 107.457 / 70.71 ≈ 1.52 and hm ≈ -2.790 + 2.253 + 4.037 ≈
            // 3.50, so go = fnvs·π·(hm/200)² ≈ 4.81, the value regime 2 scales by height.
            double ha = 107.457 / Math.Sqrt(fnvs),
                hm = co[5] + co[6] * Math.Pow(7, 1.5) + co[7] * ha,
                go = fnvs * pi * Math.Pow((hm / 200), 2);


            // Berekeningen die eenmalig gebeuren
            double fnvo = fnv;
            // These carry across years: a value that the current regime does not set keeps last
            // year's value when it is written into hdz.
            double agbij = 0, sum1 = 0, sum2 = 0, go1 = 0, go2 = 0, dbij = 0, gtv = 0, fnv1 = 0,
                hgvbij = 0, nnt = 0, gtv_reduction = 0, fnvo2 = 0, fnvbij = 0, ds = 0, radhang = 0;

            double ha2 = 107.457 / Math.Sqrt(fnv);
            radhang = 107.457 / Math.Sqrt(fnvo);

            // spstr1 holds last year's value and spstr2 this year's; both start at ktgr.
            double spstr1 = typekt;
            double spstr2 = typekt;
            double t1 = 1;

            double x0 = 0;

            // Year 1 runs through the loop as well, so its row is written there.
            for (int t = 1; t <= nt + 1; t++)
            {

                // ht needs at least nt+3 entries, since ht[t+1] is read up to t = nt+1; regime 3
                // may read ht[0] in year 1.
                double ht_t = ht[t];
                double ht_t_ht1 = ht[t + 1];

                // Wordt 1 in elk jaar dat de lijst als dunningsjaar aanduidt
                double spstr3 = 0;
                if (tdiffbosmod[t] > 0)
                {
                    spstr3 = 1;
                }

                // For ktgr above 6 Dunning is skipped, so spstr2 stays at ktgr every year and d
                // stays 0.
                spstr2 = spstr1;
                if (ktgr <= 6)
                {
                    // Dunning gets this year's flag and both previous values. Its Item1 replaces d
                    // and its Item2 replaces spstr2, which then feeds BBA.
                    Tuple<double, double> Dunningpar = YTAmerikaanseEik.Dunning(co, t, spstr3, spmax, d, spstr2, spstr1, ht, fnv);
                    d = Dunningpar.Item1; // spern
                    spstr2 = Dunningpar.Item2; // tgrnew
                }


                t1 = t;

                // t1min is the age counted from t130 and enters the exponent of the fallback
                // formulas for fnvo2 and fnvbij.
                double t1min = t1 - t130;
                double t11 = t1;
                double t12 = t1 + 1;
                // fnv restarts each year from fnvo, the value left after last year's step, so a
                // reduction made by thinning lasts into later years.
                fnv = fnvo;
                gtv = fnv1;
                x0 = 0;

                // Regime 1: height up to 1.3. go1, go2 and gwav are cleared, and gtv keeps last
                // year's fnv1.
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
                    // Regime 2: height above 1.3 up to co[33]. gtv grows from 0 to go as the ratio
                    // reaches 1 at height 7; at ht_t = 4.15 the ratio is 0.5 and, with co[4] = 1,
                    // gtv = go/4.
                    gtv = go * Math.Pow(Math.Pow((ht_t - 1.3) / (7 - 1.3), co[4]), 2);
                    // go1 is the inverse of gtv = fnv·π·(go1/200)².
                    go1 = 200 * Math.Sqrt(gtv / fnv / pi);
                    fnv1 = gtv;
                    go2 = go1;
                    gwav = 0;
                    // BBA2 lowers growth once 3·spstr2+10 exceeds ah. With Hoofd's co, spstr2 = 3
                    // gives 19 ≤ 19.12 and BBA2 = 1; spstr2 = 4 gives 22 and BBA2 = 1 −
                    // 0.0821·√2.88 ≈ 0.86.
                    BBA = 3 * spstr2 + 10;
                    if (BBA <= ah)
                    {
                        BBA2 = 1;
                    }
                    else
                    {
                        BBA2 = 1 - co[9] * Math.Sqrt(BBA - ah);
                    }
                    // In this regime both terms are measured from the reference point at height 7
                    // and age t7, not from this year.
                    BBAklein = Math.Pow(ht_t_ht1 - 1.3, co[11]) - Math.Pow(7 - 1.3, co[11]);
                    helling = Math.Pow(t12 - t130, co[11]) - Math.Pow(t7 - t130, co[11]);
                    // Mixes the height and age terms with weights co[12] and 1 − co[12], scales by
                    // co[8]; gwav becomes next year's increment in regime 3 or 4.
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
                    // Floored at co[23]·ht_t on the next lines.
                    gtv_reduction = (co[19] + co[20] * t1) * Math.Pow(ht_t, co[21] - co[22] * ht_t);
                    ntmin = co[23] * ht_t;
                    if (gtv_reduction <= ntmin)
                    {
                        gtv_reduction = ntmin;
                    }
                    // nnt takes the co[24] factor only in a thinning year with agbij of at least
                    // 0.001; otherwise it is gtv_reduction.
                    nnt = gtv_reduction;
                    if (spstr3 == 1)
                    {
                        nnt = co[24] * gtv_reduction;
                    }
                    if (agbij < 0.001)
                    {
                        nnt = gtv_reduction;
                    }
                    // Same power form twice: once from fnv, go1 and nnt, once from fnvo, go2 and
                    // gtv_reduction; ds is their difference.
                    fnvo2 = fnv * Math.Exp(co[27]) * Math.Pow(go1, co[25]) * Math.Pow(nnt, co[26]) / 1000;
                    fnvbij = fnvo * Math.Exp(co[27]) * Math.Pow(go2, co[25]) * Math.Pow(gtv_reduction, co[26]) / 1000;
                    ds = fnvo2 - fnvbij;
                    // A negative ds switches both to the fallback power of gtv and fnv1 in ht_t.
                    if (ds < 0)
                    {
                        fnvo2 = co[28] * Math.Pow(gtv, co[29]) * Math.Pow(ht_t, co[30] + co[31] * t1min);
                        fnvbij = co[28] * Math.Pow(fnv1, co[29]) * Math.Pow(ht_t, co[30] + co[31] * t1min);
                        ds = fnvo2 - fnvbij;
                    }
                }
                else if (ht_t > co[33] && ht[t - 1] < co[33])
                {
                    // Regime 3: first year above co[33], entered only when the previous height is
                    // strictly below it; gtv restarts from go plus last year's gwav and the
                    // carried thinning values are cleared.
                    gtv = go + gwav;
                    fnv1 = gtv;
                    go1 = 200 * Math.Sqrt(gtv / fnv / pi);
                    go2 = go1;
                    hgvbij = 0;
                    dbij = 0;
                    ds = 0;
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
                    // From here the increment runs from this year to the next: heights ht_t to
                    // ht[t+1], ages t to t+1.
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
                    // Regime 4: every later year, also when the previous height equals co[33]
                    // exactly. gtv adds last year's gwav to last year's fnv1, so growth
                    // accumulates.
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
                    // ha2 uses fnv before thinning and is the reference radhang is compared with.
                    ha2 = 107.457 / Math.Sqrt(fnv);
                    fnvo = fnv;
                    agbij = 0;
                    hgvbij = 0;
                    go2 = go1;
                    dbij = 0;
                    fnvbij = fnvo2;
                    ds = 0;
                    // Thinning year: radhang follows from d and height, go2 is raised by
                    // radhang/ha2 but never below go1, and fnvo becomes (107.457/radhang)².
                    if (spstr3 == 1)
                    {
                        // Example: ht_t = 20 and d = 25 give radhang = 5 and fnvo = (107.457/5)² ≈
                        // 462.
                        radhang = ht_t * d / 100;
                        double parrigheid = co[14] + co[15] * h70 + co[16] * Math.Sqrt(spstr2) + co[17] * t1;
                        go2 = go1 * (parrigheid * radhang / ha2 + 1 - parrigheid);
                        // From spstr2 = 7 on, the fixed weight co[18] replaces parrigheid.
                        if (spstr2 >= 7)
                        {
                            go2 = go1 * (co[18] * radhang / ha2 + 1 - co[18]);
                        }
                        if (go2 <= go1)
                        {
                            go2 = go1;
                        }
                        fnvo = Math.Pow(107.457 / radhang, 2);
                        double fnvbijgrens = 0.9 * fnv;
                        // For ktgr 7 a thinning that would keep more than 90 percent of fnv is
                        // dropped, and fnvo, fnv1 and go2 keep their unthinned values.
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
                            // agbij is the drop from fnv to fnvo, fnv1 the value left at fnvo and
                            // go2, and hgvbij the part of gtv removed.
                            agbij = fnv - fnvo;
                            fnv1 = fnvo * pi * Math.Pow((go2 / 200), 2);
                            hgvbij = gtv - fnv1;
                            // dbij is set only when both are positive, which avoids a division by
                            // zero; otherwise it stays 0.
                            if (hgvbij > 0 && agbij > 0)
                            {
                                dbij = 200 * Math.Sqrt(hgvbij / agbij / pi);
                            }
                        }
                    }

                    // Here gtv_reduction has no floor, and nnt takes co[24] whenever agbij is at
                    // least 0.001.
                    gtv_reduction = (co[19] + co[20] * t1) * Math.Pow(ht_t, co[21] - co[22] * ht_t);
                    nnt = co[24] * gtv_reduction;
                    if (agbij < 0.001)
                    {
                        nnt = gtv_reduction;
                    }
                    fnvo2 = co[28] * Math.Pow(gtv, co[29]) * Math.Pow(ht_t, co[30] + co[31] * t1min);
                    fnvbij = co[28] * Math.Pow(fnv1, co[29]) * Math.Pow(ht_t, co[30] + co[31] * t1min);
                    ds = fnvo2 - fnvbij;
                }



                x = 0;
                // After a thinning this gives back the same radhang, since fnvo was derived from
                // it.
                radhang = 107.457 / Math.Sqrt(fnvo);
                double messum = 100 * radhang / ht_t;
                // gtvsum adds every removal hgvbij so far to the current fnv1, and fnvbijsum adds
                // every ds so far to fnvbij.
                sum1 += ds;
                sum2 += hgvbij;
                double gtvsum = fnv1 + sum2;
                double fnvbijsum = fnvbij + sum1;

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

                // Carries this year's spstr2 into next year.
                spstr1 = spstr2;

            }

            double dbi = 0;
            // Central differences read rows t-1 and t+1, so the loop stops at nt. Row nt+1 exists
            // only to supply this neighbour; row 0 stays zero.
            for (int t = 1; t <= nt; t++)
            {
                t1 = t;
                // Example: column 25 values 0, 10, 14 at rows 0, 1, 2 give column 20 = 7 and
                // column 21 = 10 at row 1.
                hdz[t, 20] = (hdz[t + 1, 25] - hdz[t - 1, 25]) / 2;
                hdz[t, 21] = hdz[t, 25] / t1;
                hdz[t, 22] = (hdz[t + 1, 26] - hdz[t - 1, 26]) / 2;
                hdz[t, 23] = hdz[t, 26] / t1;
                if (t1 == 70)
                {
                    dbi = hdz[t, 23];
                }
            }
            // Row k of ewg is year k. Columns 1 to 27 are copied, including the gwav value in
            // column 27.
            for (int ewgrij = 1; ewgrij <= nt; ewgrij++)
            {
                // Row nt+1 stays out of ewg.
                for (int ewgkolom = 1; ewgkolom <= 27; ewgkolom++)
                {
                    ewg[ewgrij, ewgkolom] = hdz[ewgrij, ewgkolom];
                }
            }

            return new Tuple<double, double[,]>(dbi, ewg);
        }
    }
}
