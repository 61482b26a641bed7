/*
 * Builds a yield table for one site class. It derives a height-growth curve from the height at age
 * 50, then runs a year-by-year stand simulation that steps tree numbers, basal area, diameters and
 * volumes along that curve. The rows for thinning years are returned as a DataTable. Hoofd must
 * call Htopt before Perk, because Perk needs its yearly heights and the ages at which the curve
 * reaches 1.3 m and 7 m. Perk calls Dunning once per year and carries the spacing target and grade
 * it returns into the next year. The coefficient array c is read from index 1 by all three
 * methods.
 */
using System;
using System.Collections.Generic;

namespace FlexibleYieldTables
{
    public class YTEsdoornSF
    {
        /// <summary>
        /// Adds one row for each year from 1 to nt where yearsBetweenThinningListAllYears holds a
        /// value above zero. nb indexes indexsp1, so it must lie between 0 and 8. The list needs at
        /// least nt+2 entries because Perk reads it up to index nt+1. nt may be at most 249, since
        /// Htopt fills ht up to index nt+2 in a 252-long array.
        /// </summary>
        public static System.Data.DataTable Hoofd(int nb, int nt, List<int> yearsBetweenThinningListAllYears)
        {
            double iage = 200;  //Startleeftijd
            // The methods below read this array by index: for example, c[32] seeds ggn in Perk and
            // c[33] is the height at which Perk switches growth formulas.
            double[] c = { 0,//dummy, c hierbij wordt dus 1 t/m 33
            1.488143,
            3.2366527913E+03,
            1.00831475E+01,
            0.9559997,
            0.0,
            4.14776820E+00,
            1.18656826E+02,
            2.45929202E+01,
            0.05539780,
            1.62815513E+01,
            0.449058800E+00,
            0.324323200E+00,
            0.04664890,
            0.1829542,
            0.0,
            0.0,
            0.0,
            0.1829542,
            0.8197956,
            -0.000787800E+00,
            1.06468150E+00,
            0.0,
            0.80,
            9.96066400E-01,
            1.7768100,
            1.14282,
            -3.07536,
            0.6841748,
            0.9648502,
            0.9034014,
            -0.000626,
            5000.0,
            7.0};

            // Height at age 50 for each kbon value; for example, kbon 2 gives 22.6, while indices
            // 0 and 6 to 8 hold 0.0.
            var indexsp1 = new double[] { 0.0, 25.4, 22.6, 19.8, 17.0, 14.2, 0.0, 0.0, 0.0 };


            // Rows.Add below fills these columns by position, in the order they are added here.
            System.Data.DataTable bigtable = new System.Data.DataTable();
            bigtable.Clear();
            bigtable.Columns.Add("mms_id");
            bigtable.Columns.Add("kbon");
            bigtable.Columns.Add("ktgr");
            bigtable.Columns.Add("iage");
            bigtable.Columns.Add("htop");
            bigtable.Columns.Add("hdom");
            bigtable.Columns.Add("ddom");
            bigtable.Columns.Add("spn");
            bigtable.Columns.Add("fnv");
            bigtable.Columns.Add("gv");
            bigtable.Columns.Add("dv");
            bigtable.Columns.Add("hgv");
            bigtable.Columns.Add("vv");
            bigtable.Columns.Add("fnd");
            bigtable.Columns.Add("gx");
            bigtable.Columns.Add("dd");
            bigtable.Columns.Add("vd");
            bigtable.Columns.Add("fnnd");
            bigtable.Columns.Add("gnd");
            bigtable.Columns.Add("dnd");
            bigtable.Columns.Add("hnd");
            bigtable.Columns.Add("vnd");
            bigtable.Columns.Add("icg");
            bigtable.Columns.Add("img");
            bigtable.Columns.Add("icv");
            bigtable.Columns.Add("imv");
            bigtable.Columns.Add("t");
            bigtable.Columns.Add("Gtot");
            bigtable.Columns.Add("Vtot");
            bigtable.Columns.Add("deltaD");

            // Both loops run once: ktgr is fixed at 4 and kbon equals nb.
            for (int ktgr = 4; ktgr <= 4; ktgr++)
            {
                for (int kbon = nb; kbon <= nb; kbon++)
                {
                    double h50k = indexsp1[kbon];
                    var Tp5htopt = Htopt(c, nt, h50k);
                    double htopt = Tp5htopt.Item1;
                    double[] ht = Tp5htopt.Item2;
                    var t130 = Tp5htopt.Item3;
                    double t7 = Tp5htopt.Item4;
                    // y holds rows 1 to nt and columns 1 to 27; row 0 and column 0 are not read
                    // here.
                    var TpPerk = Perk(c, h50k, nt, ktgr, ht, t130, t7, yearsBetweenThinningListAllYears);
                    double bonk30 = TpPerk.Item1;
                    double[,] y = TpPerk.Item2;
                    iage = iage + 1;
                    for (int i = 1; i <= nt; i++)
                    {

                        double icage = y[i, 1];
                        double htop = y[i, 2];
                        double hdom = y[i, 3];
                        double ddom = y[i, 4];
                        double spn = y[i, 5];
                        double fnv = y[i, 6];
                        double gv = y[i, 7];
                        double dv = y[i, 8];
                        double hgv = y[i, 9];
                        double vv = y[i, 10];
                        double fnd = y[i, 11];
                        double gx = y[i, 12];
                        double dd = y[i, 13];
                        double vd = y[i, 14];
                        double fnnd = y[i, 15];
                        double gnd = y[i, 16];
                        double dnd = y[i, 17];
                        double hnd = y[i, 18];
                        double vnd = y[i, 19];
                        double icg = y[i, 20];
                        double img = y[i, 21];
                        double icv = y[i, 22];
                        double imv = y[i, 23];
                        double t = y[i, 24];
                        double Gtot = y[i, 25];
                        double Vtot = y[i, 26];
                        double deltaD_cumul = y[i, 27];

                        // Only thinning years become rows; Perk also computes the other years, but
                        // they are dropped here.
                        if(yearsBetweenThinningListAllYears[i] > 0)
                        {
                            // Values go in by position: the constant 24, kbon, ktgr, then y
                            // columns 1 to 27, so y column k lands at zero-based table position
                            // k+2.
                            bigtable.Rows.Add(24, kbon, ktgr, icage,
                            Math.Round(htop, 1), Math.Round(hdom, 1), Math.Round(ddom, 1), Math.Round(spn, 1), Math.Round(fnv, 0), Math.Round(gv, 1), Math.Round(dv, 1), Math.Round(hgv, 1),
                            Math.Round(vv, 0), Math.Round(fnd, 0), Math.Round(gx, 1), Math.Round(dd, 1), Math.Round(vd, 0), Math.Round(fnnd, 0), Math.Round(gnd, 1), Math.Round(dnd, 1), Math.Round(hnd, 1), Math.Round(vnd), Math.Round(icg, 2),
                            Math.Round(img, 2), Math.Round(icv, 1), Math.Round(imv, 1), Math.Round(t, 0), Math.Round(Gtot, 1), Math.Round(Vtot, 0), Math.Round(deltaD_cumul, 2));
                        }
                    }
                }
            }
            return bigtable;
        }

        /// <summary>
        /// Returns the asymptote hmax, the yearly heights, and the ages at 1.3 m and 7 m. The curve
        /// is h(t) = h50·t^b·(alpha·im+imax)/(im·(alpha·t^b+imax)), with b = c[1] and im = 50^b. At
        /// t = 50, t^b equals im, so the fraction cancels and h = h50. As t grows, h tends to hmax.
        /// </summary>
        public static Tuple<double, double[], double, double> Htopt(double[] c, int nt, double h50)
        {
            //Calculate t130 (t7) and hoogteontwikkeling
            var lnb = c[1];
            var imax = c[2];
            var u0 = c[3];
            var im = Math.Pow(50, lnb);
            // alpha is the larger root of alpha² − 2(h50−u0)·alpha − 2·imax·h50/im = 0.
            var alpha = h50 - u0 + Math.Sqrt(Math.Pow(h50 - u0, 2) + 2 * imax * h50 / im);
            var hmax = (h50 * ((alpha * im) + imax) / (alpha * im));
            //calculate t130
            var eps = 1.3 / h50 * (im / (im * alpha + imax));
            var t130 = Math.Pow(-(eps * imax / (alpha * eps - 1)), 1 / lnb);
            eps = 7.0 / h50 * (im / (im * alpha + imax));
            var t7 = Math.Pow(-(eps * imax / (alpha * eps - 1)), 1 / lnb);

            var htopt = hmax;
            // Index 0 stays 0; indices 1 to nt+2 hold the height at that age, because Perk reads
            // one year beyond nt+1.
            double[] ht = new double[252];
            for (int ktg = 1; ktg <= nt + 2; ktg++)
            {
                var ktg1 = (float) ktg;
                var htop = h50 * Math.Pow((ktg1), lnb) * (alpha * im + imax) / (im * (alpha * Math.Pow((ktg1), lnb) + imax));
                ht[ktg] = htop;
            }

            return new System.Tuple<double, double[], double, double>
                (htopt, ht, t130, t7);
        }
        /// <summary>
        /// Runs the stand year by year from 1 to nt+1 and stores one row per year in t. It then
        /// derives the increments and copies rows 1 to nt, columns 1 to 27, into the returned
        /// array. The first item returned is the mean yearly volume at year 50, or 0 when nt is
        /// below 50.
        /// </summary>
        public static Tuple<double, double[,]> Perk(double[] c, double h50, int nt, int ktgr, double[] ht,
            double t130, double t7, List<int> yearsBetweenThinningListAllYears)
        {
            var ctg = 0.0;
            var spern = 0.0;
            // ii is the array that is returned; t is the working table, indexed [year, column].
            double[,] ii = new double[260, 28];
            double[,] t = new double[1260, 28];

            var bij = c[10];
            var p1 = 1.0;
            double s1 = ktgr;
            // bg (3·ktgr+10) is passed to Dunning as its sper argument; for ktgr 4 it is 22, and
            // Dunning's (x−10)/3 maps it back to 4.
            var bg = 3.0 * s1 + 10.0;
            var pi = 3.141592653589;
            // ggn starts at c[32], or 60% of it from ktgr 6 on; basal area is divided by this
            // count whenever a mean diameter is derived.
            var ggn = c[32];
            if(ktgr >= 6)
            {
                ggn = 0.6 * c[32];
            }
            var ggv = ggn;

            var h = c[6] + c[7] / Math.Sqrt(ggv);
            // Basal area of ggn circles of diameter h, where pi·(h/200)² is one circle's area in
            // square metres for h in centimetres; the stand reaches this value at height c[33].
            var deltad = ggn * pi * Math.Pow(h / 200, 2);
            var ggnd = ggn;
            var gx = 0.0;
            var hv = 0.0;
            var vdv = 0.0;
            var vd = 0.0;
            var vnd = 0.0;
            var vv = 0.0;
            var gv = 0.0;
            var hnd = 0.0;
            var hgv = 0.0;
            var dcg2 = 0.0;
            var dcg1 = 0.0;
            var cv1 = 0.0;
            var dcv2 = 0.0;
            var cle = 0.0;
            // bon30 and anbn use the same transform, 107.457/√N; anbn is recomputed from ggnd at
            // the end of every year, and bon30 in the tallest branch.
            var bon30 = 107.457 / Math.Sqrt(ggn);
            var anbn = 107.457 / Math.Sqrt(ggnd);
            for (int L = 1; L <= 251; L++)
            {
                for (int kolom = 1; kolom <= 27; kolom++)
                {
                    t[L, kolom] = 0.0;
                }
            }
            for (int L = 1; L <= 51; L++)
            {
                for (int kolom = 1; kolom <= 26; kolom++)
                {
                    ii[L, kolom] = 0.0;
                }
            }
            var tgo = s1;
            var tgn = s1;
            var ktg = 1;
            var sper = 1.0;
            // Row 1 is seeded here, but the loop overwrites it on its first pass.
            var h11 = ht[ktg];
            var spernOut = 0.0;
            t[ktg, 1] = sper;
            t[ktg, 2] = h11;
            t[ktg, 3] = spernOut;
            t[ktg, 5] = 10745.7 / (h11 * Math.Sqrt(ggnd));
            t[ktg, 6] = ggn;
            t[ktg, 9] = h11 * c[23];
            t[ktg, 15] = ggnd;
            t[ktg, 18] = h11 * c[23];
            t[ktg, 26] = sper;
            // Runs to nt+1 so that row nt+1 exists for the central differences after the loop. The
            // increment ctg computed in one year is added to basal area in the next; spern and tgo
            // feed the next Dunning call; hv and vdv accumulate removals.
            for (int ktg1 = 1; ktg1 <= nt + 1; ktg1++)
            {
                h11 = ht[ktg1];
                var h2 = h11;
                var hplus = ht[ktg1 + 1];
                var kpr = 0.0;
                // A year counts as a thinning year (kpr 1) when the list holds a value above zero
                // at that index.
                if(yearsBetweenThinningListAllYears[ktg1] > 0) { kpr = 1.0; }
                tgn = tgo;
                if (ktgr <= 6)
                {
                    // Dunning receives bg in its sper slot and the current ggn, and returns the
                    // updated spacing target spern and grade tgn used for bgt below.
                    var tpDunning = Dunning(c, ktg1, kpr, bg, spern, tgn, tgo, ht, ggn);
                    spern = tpDunning.Item1;
                    tgn = tpDunning.Item2;
                }
                sper = ktg1;
                var hsper = sper - t130;
                var s2 = sper;
                var s3 = sper + 1;
                // ggn takes last year's remaining count. In the two middle branches ggnd is not
                // changed before gx = ggn − ggnd is taken, so gx and hgv are 0 there and hnd stays
                // gv.
                ggn = ggnd;
                gv = hnd;
                spernOut = 0.0;
                double d50ot;
                double fbda;
                double bgt;
                // Below 1.3 m every column written here is written again after the branches. ctg
                // is reset so that no increment carries into the next year.
                if (h11 <= 1.3)
                {
                    vnd = 0.0;
                    vd = 0.0;
                    t[ktg1, 1] = sper;
                    t[ktg1, 2] = h11;
                    t[ktg1, 3] = spernOut;
                    t[ktg1, 5] = 10745.7 / (h11 * Math.Sqrt(ggnd));
                    t[ktg1, 6] = ggn;
                    t[ktg1, 9] = h11 * c[23];
                    t[ktg1, 15] = ggnd;
                    t[ktg1, 18] = h11 * c[23];
                    t[ktg1, 24] = sper;
                    ctg = 0.0;
                }

                //boomvolume ====================================================================================================
                else if (h11 <= c[33])
                {
                    // Basal area grows from 0 at 1.3 m to deltad at 7 m. At h11 = 7 the ratio
                    // (h11−1.3)/5.7 is 1, giving deltad. At h11 = 4.15 the ratio is 0.5, giving
                    // deltad·0.5^(2·c[4]).
                    gv = deltad * Math.Pow(Math.Pow((h11 - 1.3) / 5.7, c[4]), 2.0);
                    // Mean diameter in centimetres, the inverse of basal area = count·pi·(d/200)².
                    vd = 200.0 * Math.Sqrt(gv / ggn / pi);
                    hnd = gv;
                    vnd = vd;
                    ctg = 0.0;
                    // The grade reduces the increment once 3·tgn+10 exceeds bij (c[10] ≈ 16.28).
                    // For example, tgn 4 gives bgt 22 and d50ot = 1 − 0.0554·√5.72 ≈ 0.87.
                    bgt = 3.0 * tgn + 10.0;
                    if (bgt <= bij)
                    {
                        d50ot = 1;
                    }
                    else
                    {
                        d50ot = 1.0 - c[9] * Math.Sqrt(bgt - bij);
                    }
                    // The increment blends a height term and an age term, weighted by c[12]. Here
                    // both run from the 7 m point (5.7 m above 1.3 m, and age t7) to next year, so
                    // ctg covers growth since reaching 7 m.
                    var fbbU1 = Math.Pow((hplus - 1.3), c[11]) - Math.Pow(5.7, c[11]);
                    var fbbO1 = Math.Pow((s3 - t130), c[11]) - Math.Pow((t7 - t130), c[11]);
                    fbda = c[8] * (c[12] * fbbU1 + (1 - c[12]) * fbbO1);
                    ctg = p1 * d50ot * fbda;
                    if (kpr == 1.0)
                    {
                        gx = ggn - ggnd;
                        hgv = gx * pi * Math.Pow(vv / 200, 2.0);
                        hnd = gv - hgv;
                        if (hnd <= 0) { hnd = gv; }
                        vnd = 200.0 * Math.Sqrt(hnd / ggnd / pi);
                    }
                    // The dcg1 factor depends on age s2 and height, and is floored at c[23]·h11,
                    // which is 0.8·h11.
                    dcg1 = (c[19] + (c[20] * s2)) * Math.Pow((h11), (c[21] - c[22] * h11));
                    cle = c[23] * h11;
                    if (dcg1 <= cle)
                    {
                        dcg1 = cle;
                    }
                    dcg2 = dcg1;
                    if (kpr == 1.0) { dcg2 = c[24] * dcg1; }
                    if (gx < 0.001) { dcg2 = dcg1; } //' alleen na dunnen & dus wel gaten nd=0 dan dcg2=dcg1
                    // Volume is count·e^c[27]·d^c[25]·dcg^c[26]/1000, computed before (cv1) and
                    // after (dcv2) thinning; cle is the difference between them.
                    cv1 = ggn * Math.Exp(c[27]) * Math.Pow(vd, c[25]) * Math.Pow(dcg2, c[26]) / 1000.0; // end formule voor bomen verdwijnend in onderstand
                    dcv2 = ggnd * Math.Exp(c[27]) * Math.Pow(vnd, c[25]) * Math.Pow(dcg1, c[26]) / 1000.0; ///'% verschil met bomen verdwijnend in bovenstand
                    cle = cv1 - dcv2;
                    if (cle < 0) // % d50,ot alternatieve (buiten bereik) evRisman Equation
                    {
                        cv1 = c[28] * Math.Pow(gv, c[29]) * Math.Pow(h11, c[30] + c[31] * hsper);
                        dcv2 = c[28] * Math.Pow(hnd, c[29]) * Math.Pow(h11, c[30] + c[31] * hsper);
                        cle = cv1 - dcv2;
                    }
                }
                else if (h11 > c[33] && ht[ktg1 - 1] < c[33])
                {
                    // First year above c[33]: basal area restarts from deltad plus the ctg
                    // computed last year, and the count is reset to the unthinned ggn. At ktg1 =
                    // 1, ht[0] is 0, so a curve already above c[33] in year 1 also lands here.
                    gv = deltad + ctg;
                    hnd = gv;
                    vd = 200.0 * Math.Sqrt(gv / ggn / pi);
                    vnd = vd;
                    hgv = 0.0;
                    vv = 0.0;
                    cle = 0.0;
                    ggnd = ggn;
                    anbn = 107.457 / Math.Sqrt(ggnd);
                    gx = 0.0;
                    bgt = 3.0 * tgn + 10.0;
                    if (bgt <= bij)
                    {
                        d50ot = 1.0;
                    }
                    else
                    {
                        d50ot = 1.0 - c[9] * Math.Sqrt(bgt - bij);
                    }

                    // From here on, the increment covers one year, from this year's height and age
                    // to next year's.
                    var fbbU1 = Math.Pow(((hplus) - 1.3), c[11]) - Math.Pow((h2 - 1.3), c[11]);
                    var fbbO1 = Math.Pow((s3 - t130), c[11]) - Math.Pow((s2 - t130), c[11]);
                    //'% d50,ot
                    fbda = c[8] * (c[12] * fbbU1 + (1 - c[12]) * fbbO1);
                    ctg = p1 * d50ot * fbda;
                    if (kpr == 1.0)
                    {
                        gx = ggn - ggnd;
                        hgv = gx * pi * Math.Pow(vv / 200, 2.0);
                        hnd = gv - hgv;
                        if (hnd <= 0) { hnd = gv; }
                        vnd = 200.0 * Math.Sqrt(hnd / ggnd / pi);
                    }

                    dcg1 = (c[19] + (c[20] * s2)) * Math.Pow((h11), (c[21] - c[22] * h11));
                    cle = c[23] * h11;
                    if (dcg1 <= cle)
                    {
                        dcg1 = cle;
                    }
                    dcg2 = dcg1;
                    if (kpr == 1.0) { dcg2 = c[24] * dcg1; }
                    if (gx < 0.001) { dcg2 = dcg1; } //' alleen na dunnen & dus wel gaten nd=0 dan dcg2=dcg1

                    cv1 = ggn * Math.Exp(c[27]) * Math.Pow(vd, c[25]) * Math.Pow(dcg2, c[26]) / 1000.0; // end formule voor bomen verdwijnend in onderstand
                    dcv2 = ggnd * Math.Exp(c[27]) * Math.Pow(vnd, c[25]) * Math.Pow(dcg1, c[26]) / 1000.0; ///'% verschil met bomen verdwijnend in bovenstand
                    cle = cv1 - dcv2;
                    if (cle < 0) // % d50,ot alternatieve (buiten bereik) evRisman Equation
                    {
                        cv1 = c[28] * Math.Pow(gv, c[29]) * Math.Pow(h11, c[30] + c[31] * hsper);
                        dcv2 = c[28] * Math.Pow(hnd, c[29]) * Math.Pow(h11, c[30] + c[31] * hsper);
                        cle = cv1 - dcv2;
                    }
                }
                else
                {
                    // Adds last year's increment ctg to last year's remaining basal area; ctg is
                    // then recomputed for the next year.
                    gv = hnd + ctg;
                    hnd = gv;
                    vd = 200.0 * Math.Sqrt(gv / ggn / pi);
                    bgt = 3 * tgn + 10;
                    if (bgt <= bij)
                    {
                        d50ot = 1;
                    }
                    else
                    {
                        d50ot = 1 - c[9] * Math.Sqrt(bgt - bij);
                    }

                    var fbbU2 = Math.Pow(((hplus) - 1.3), c[11]) - Math.Pow((h2 - 1.3), c[11]);
                    var fbbO2 = Math.Pow((s3 - t130), c[11]) - Math.Pow((s2 - t130), c[11]);
                    //% d50,ot
                    fbda = c[8] * (c[12] * fbbU2 + (1 - c[12]) * fbbO2);
                    ctg = p1 * d50ot * fbda;
                    // bon30 is the spacing of the current count, used as the reference in the
                    // thinning ratio below.
                    bon30 = 107.457 / Math.Sqrt(ggn);
                    ggnd = ggn;
                    gx = 0.0;
                    hgv = 0.0;
                    vnd = vd;
                    vv = 0.0;
                    dcv2 = cv1;
                    cle = 0.0;
                    //Equation for bgn within thinning
                    if (kpr == 1.0)
                    {
                        // anbn is the target spacing, spern percent of the height; for example,
                        // spern 22 at 20 m gives 4.4.
                        anbn = ht[ktg1] * spern / 100;
                        var k1temp = c[14] + c[15] * h50 + c[16] * Math.Sqrt(tgn) + c[17] * sper;
                        // The diameter after thinning rises with the ratio of target to current
                        // spacing, weighted by k1temp (or by c[18] from grade 7 on), and is kept
                        // at or above vd.
                        vnd = vd * (k1temp * anbn / bon30 + 1 - k1temp);
                        if (tgn >= 7) { vnd = vd * (c[18] * anbn / bon30 + 1 - c[18]); }
                        if (vnd <= vd) { vnd = vd; }
                        // Count after thinning, the inverse of anbn = 107.457/√N.
                        ggnd = Math.Pow(107.457 / anbn, 2.0);
                        double oud_ggn = 0.9 * ggn;
                        // For ktgr 7, a thinning that would keep more than 90% of the trees is
                        // skipped, and the stand continues unthinned.
                        if (ggnd > oud_ggn && ktgr == 7)
                        {
                            ggnd = ggn;
                            hnd = gv;
                            vnd = vd;
                            vv = 0;
                            hgv = 0;
                            gx = 0;
                        }
                        else
                        {
                            // Recomputes vnd as above, then derives the removed count gx, the
                            // remaining basal area hnd, the removed basal area hgv, and vv only
                            // when both removals are positive.
                            k1temp = c[14] + c[15] * h50 + c[16] * Math.Sqrt(tgn) + c[17] * sper;
                            vnd = vd * (k1temp * anbn / bon30 + 1 - k1temp);
                            if (tgn >= 7) { vnd = vd * (c[18] * anbn / bon30 + 1 - c[18]); }
                            if (vnd <= vd) { vnd = vd; }
                            gx = ggn - ggnd;
                            hnd = ggnd * pi * Math.Pow((vnd / 200), 2);
                            hgv = gv - hnd;
                            if (hgv > 0 && gx > 0) { vv = 200 * Math.Sqrt((hgv) / gx / pi); }
                        }
                    }

                    dcg1 = (c[19] + (c[20] * s2)) * Math.Pow(h11, (c[21] - c[22] * h11));
                    // dcg2 applies the factor c[24] unless fewer than 0.001 trees were removed.
                    dcg2 = c[24] * dcg1;
                    if (gx < 0.001) { dcg2 = dcg1; } //if geen gaten -> dcg2 = dcg1
                    // In this branch, volumes come only from the c[28]..c[31] equation; cle is the
                    // removed volume.
                    cv1 = c[28] * Math.Pow(gv, c[29]) * Math.Pow(h11, c[30] + c[31] * hsper);
                    dcv2 = c[28] * Math.Pow(hnd, c[29]) * Math.Pow(h11, c[30] + c[31] * hsper);
                    cle = cv1 - dcv2;
                }
                var deltatgv2 = 0.0;
                anbn = 107.457 / Math.Sqrt(ggnd);
                // Spacing as a percentage of height; for example, 4.4 m at 20 m gives 22.
                var ggn30 = 100 * anbn / ht[ktg1];
                // hv and vdv sum the removed volume and basal area, so hcdc2 and vcdc2 are
                // standing plus all removed amounts to date.
                hv = hv + cle;
                vdv = vdv + hgv;
                var hcdc2 = hnd + vdv;
                var vcdc2 = dcv2 + hv;

                // Columns 1 to 19 and 24 to 27 are set each year, while columns 20 to 23 are
                // filled after the loop; columns 3 and 4 receive 0 here.
                t[ktg1, 1] = sper;
                t[ktg1, 2] = ht[ktg1];
                t[ktg1, 3] = spernOut;
                t[ktg1, 4] = deltatgv2;
                t[ktg1, 5] = ggn30;
                t[ktg1, 6] = ggn;
                t[ktg1, 7] = gv;
                t[ktg1, 8] = vd;
                t[ktg1, 9] = dcg2;
                t[ktg1, 10] = cv1;
                t[ktg1, 11] = gx;
                t[ktg1, 12] = hgv;
                t[ktg1, 13] = vv;
                t[ktg1, 14] = cle;
                t[ktg1, 15] = ggnd;
                t[ktg1, 16] = hnd;
                t[ktg1, 17] = vnd;
                t[ktg1, 18] = dcg1;
                t[ktg1, 19] = dcv2;
                t[ktg1, 25] = hcdc2;
                t[ktg1, 26] = vcdc2;
                t[ktg1, 24] = sper;
                t[ktg1, 27] = ctg; //delta D per year
                tgo = tgn;
            }
            // % Now fill the empty cells and adjust some values
            var icv = 0.0;
            // Current increments are central differences of the running totals, and mean
            // increments are totals divided by age. At L = 1 the lower neighbour is row 0, which
            // stays 0. For example, totals of 100 at year 9 and 120 at year 11 give 10 for year
            // 10.
            for (int L = 1; L <= nt; L++)
            {
                sper = L;
                t[L, 20] = (t[L + 1, 25] - t[L - 1, 25]) / 2;
                t[L, 21] = t[L, 25] / sper;
                t[L, 22] = (t[L + 1, 26] - t[L - 1, 26]) / 2;
                t[L, 23] = t[L, 26] / sper;
                if (sper == 50.0) { icv = t[L, 23]; }
            }

            // Rows beyond nt, including row nt+1 used only for the differences, are not copied.
            for (int L = 1; L <= nt; L++)
            {
                for (int col = 1; col <= 27; col++)
                {
                    ii[L, col] = t[L, col];
                }
            }
            return new Tuple<double, double[,]>
                    (icv, ii);
        }
        /// <summary>
        /// Returns the spacing target spern and the grade derived from it. Below 7 m, spern takes
        /// sper; in the year the height passes 7 m, it takes the spacing gd30 of fnv trees. In a
        /// thinning year above 7 m, spern is max(sper, gd30) up to year 50, then sper +
        /// c[13]·(i−50) (22 at year 60 gives ≈22.47). Otherwise spern keeps its incoming value.
        /// </summary>
        public static Tuple<double, double> Dunning(double[] c, int i, double kpr, double sper, double spern, double tgrnew,
            double tgrold, double[] ht, double fnv)
        {
            var hgd30 = 107.457 / Math.Sqrt(fnv);
            var gd30 = 100 * hgd30 / ht[i];
            if ((ht[i] < 7) && ((ht[i + 1] < 7)))
            {
                spern = sper;
            }
            if ((ht[i] < 7) && ((ht[i + 1] >= 7)))
            {
                spern = gd30;
            }
            // (spern − 10)/3 inverts bg = 3·ktgr+10, so spern 22 gives 4. Both later branches need
            // ht[i] above 7, so at exactly 7 this value is the one returned.
            tgrnew = (spern - 10) / 3;
            if ((ht[i] > 7) && (kpr == 1))
            {
                if ((i <= 50) && (gd30 >= sper))
                {
                    spern = gd30;
                }
                else if ((i <= 50) && (gd30 < sper))
                {
                    spern = sper;
                }
                else if (i > 50)
                {
                    spern = sper + (c[13] * (i - 50));
                }

                // Count whose spacing at height ht[i] equals spern. If this count exceeds fnv or
                // falls below 80, it is clamped and spern recomputed from it, so a thinning never
                // adds trees.
                var ggv = Math.Pow((10745.7 / spern / ht[i]), 2.0);
                if (ggv > fnv)
                {
                    ggv = fnv;
                    var hh30 = 107.457 / Math.Sqrt(ggv);
                    spern = 100 * hh30 / ht[i];
                }
                if (ggv < 80)
                {
                    ggv = 80;
                    var hh30 = 107.457 / Math.Sqrt(ggv);
                    spern = 100 * hh30 / ht[i];
                }
                tgrnew = (spern - 10) / 3;
            }
            else if ((ht[i] > 7) && (kpr == 0))
            {
                // Without thinning, the grade stays at the value from the previous year.
                tgrnew = tgrold;
            }
            return new Tuple<double, double>
                (spern, tgrnew);
        }
    }
}
