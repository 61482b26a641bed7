/*
 * Builds a yield table for one site class and returns it as a DataTable. Hoofd takes h50 from
 * h50N[nb] and has Htopt build a height-by-age curve, along with the ages at which that curve
 * reaches 1.3 and 7. Perk then walks ages 1 to nt+1 on that curve, calling Dunning each year to
 * update a spacing target, and fills a numbered-column year table. Perk adds centred differences
 * and per-age means of the running totals at the end. Hoofd turns the years flagged in
 * yearsBetweenThinningListAllYears into rounded table rows, and all values pass between the
 * methods as arguments and tuples rather than shared state.
 */
using System;

namespace FlexibleYieldTables
{
    public class YTEsSF
    {
        /// <summary>
        /// Returns one row for each age iage in 1..nt whose entry in
        /// yearsBetweenThinningListAllYears is positive. nb must be a valid index into h50N (0..8),
        /// and only 1..5 give a nonzero h50. The list must hold at least nt+2 entries, because Perk
        /// reads it up to index nt+1.
        /// </summary>
        public static System.Data.DataTable Hoofd(int nb, int nt, System.Collections.Generic.List<int> yearsBetweenThinningListAllYears)
        {
            double mmsId = 200;

            // Coefficients read by index from 1 to 33 in Htopt, Perk and Dunning; slot 0 is not
            // read.
            double[] c = new double[]{0.0, 1.7148893, 1587.7789596, 25.9558412,
                    1.0, 1.1860215, 0.1386738, 1.3875823, 25.572086, 0.1015361,
                    16.7301886, 0.3924226, 0.0, 0.0466489, 1.1939833, -0.0351206,
                    -0.0652929, 0.0, 0.1846652, 0.5915776, 0.0001627, 1.1550175,
                    0.0010071, 0.8, 0.9872113, 1.77681, 1.14282, -3.07536, 1.0414154,
                    0.9484433, 0.7454336, 0.0002929, 5000.0, 7.0};

            // Indexed by kbon; for example nb = 2 gives h50 = 24.
            double[] h50N = new double[]{0.0, 27.0, 24.0, 21.0, 18.0, 15.0, 0.0,
                    0.0, 0.0};

            // Columns added by name alone get string type, so each number placed in a row is
            // stored in its string form. Row values are matched to columns by position, not by
            // name.
            System.Data.DataTable econdis = new System.Data.DataTable();
            econdis.Clear();
            econdis.Columns.Add("mms_id");
            econdis.Columns.Add("kbon");
            econdis.Columns.Add("ktgr");
            econdis.Columns.Add("iage");
            econdis.Columns.Add("htop");
            econdis.Columns.Add("hdom");
            econdis.Columns.Add("ddom");
            econdis.Columns.Add("spn");
            econdis.Columns.Add("fnv");
            econdis.Columns.Add("gv");
            econdis.Columns.Add("dv");
            econdis.Columns.Add("hgv");
            econdis.Columns.Add("vv");
            econdis.Columns.Add("fnd");
            econdis.Columns.Add("gx");
            econdis.Columns.Add("dd");
            econdis.Columns.Add("vd");
            econdis.Columns.Add("fnnd");
            econdis.Columns.Add("gnd");
            econdis.Columns.Add("dnd");
            econdis.Columns.Add("hnd");
            econdis.Columns.Add("vnd");
            econdis.Columns.Add("icg");
            econdis.Columns.Add("img");
            econdis.Columns.Add("icv");
            econdis.Columns.Add("imv");
            econdis.Columns.Add("t");
            econdis.Columns.Add("Gtot");
            econdis.Columns.Add("Vtot");
            econdis.Columns.Add("deltaD");

            // Both loops run exactly once, because ktgr is fixed at 3 and kbon at nb.
            for (int ktgr = 3; ktgr <= 3; ktgr++)
            {
                for (int kbon = nb; kbon <= nb; kbon++)
                {
                    double h50 = h50N[kbon];

                    // Of the Htopt tuple, only the height curve and the ages at heights 1.3 and 7
                    // are used here.
                    var results = Htopt(c, nt, h50);
                    double[] ht = results.Item2;
                    double t130 = results.Item3;
                    double t7 = results.Item4;


                    // Item2 is the nt-row copy of the year table, and its columns 1..27 map in
                    // order onto the table columns iage through deltaD.
                    var resultsPerk = Perk(c, h50, nt, ktgr, ht, t130, t7, yearsBetweenThinningListAllYears);
                    double[,] sYT = resultsPerk.Item2;

                    mmsId = mmsId + 1;


                    for (int iage = 1; iage <= nt; iage++)
                    {
                        double v1 = sYT[iage, 1];
                        double v2 = sYT[iage, 2];
                        double v3 = sYT[iage, 3];
                        double v4 = sYT[iage, 4];
                        double v5 = sYT[iage, 5];
                        double v6 = sYT[iage, 6];
                        double v7 = sYT[iage, 7];
                        double v8 = sYT[iage, 8];
                        double v9 = sYT[iage, 9];
                        double v10 = sYT[iage, 10];
                        double v11 = sYT[iage, 11];
                        double v12 = sYT[iage, 12];
                        double v13 = sYT[iage, 13];
                        double v14 = sYT[iage, 14];
                        double v15 = sYT[iage, 15];
                        double v16 = sYT[iage, 16];
                        double v17 = sYT[iage, 17];
                        double v18 = sYT[iage, 18];
                        double v19 = sYT[iage, 19];
                        double v20 = sYT[iage, 20];
                        double v21 = sYT[iage, 21];
                        double v22 = sYT[iage, 22];
                        double v23 = sYT[iage, 23];
                        double v24 = sYT[iage, 24];
                        double v25 = sYT[iage, 25];
                        double v26 = sYT[iage, 26];
                        double v27 = sYT[iage, 27];

                        // Only flagged years become rows; the other ages are still computed,
                        // because later years depend on them.
                        if (yearsBetweenThinningListAllYears[iage] > 0)
                        {
                            // The first value fills mms_id, then kbon and ktgr, and v1..v27 follow
                            // in column order, so v15 lands in the fnnd column and v27 in deltaD.
                            // Each value is rounded to the digit count shown, and v19 is rounded
                            // to a whole number.
                            econdis.Rows.Add(24, kbon, ktgr, v1, System.Math.Round(v2, 1), System.Math.Round(v3, 1), System.Math.Round(v4, 1), System.Math.Round(v5, 1), System.Math.Round(v6, 0), System.Math.Round(v7, 1), System.Math.Round(v8, 1), System.Math.Round(v9, 1), System.Math.Round(v10, 0), System.Math.Round(v11, 0), System.Math.Round(v12, 1), System.Math.Round(v13, 1), System.Math.Round(v14, 0), System.Math.Round(v15, 0), System.Math.Round(v16, 1), System.Math.Round(v17, 1), System.Math.Round(v18, 1), System.Math.Round(v19), System.Math.Round(v20, 2), System.Math.Round(v21, 2), System.Math.Round(v22, 1), System.Math.Round(v23, 1), System.Math.Round(v24, 0), System.Math.Round(v25, 1), System.Math.Round(v26, 0), System.Math.Round(v27, 2));
                        }
                    }
                }
            }
            return econdis;
        }

        /// <summary>
        /// Builds ht[t] = h50 * t^a * (hgg*50^a + b) / (50^a * (hgg*t^a + b)), with a, b and d
        /// taken from c[1..3]. At t = 50 the t^a and 50^a factors cancel, so ht[50] equals h50
        /// whatever hgg is, while hgg, set from h50 and d, shapes the rest of the curve. Returns
        /// the curve's limit for large t, the array, and the ages t130 and t7 at which the curve
        /// equals 1.3 and 7.
        /// </summary>
        public static System.Tuple<double, double[], double, double> Htopt(double[] c, int nt, double h50)
        {
            double a = c[1];
            double b = c[2];
            double d = c[3];
            double haa = System.Math.Pow(50, a);

            double hgg = h50 - d + System.Math.Sqrt(System.Math.Pow((h50 - d), 2) + 2 * b * h50 / haa);
            // This is the limit of ht as t grows, since hgg*t^a then dominates the denominator.
            double vattop = (h50 * (hgg * haa + b) / (hgg * haa));
            double btop = 1.3 / h50 * (haa / (haa * hgg + b));
            // Solving ht(t) = 1.3 for t^a gives -btop*b/(hgg*btop - 1), where btop = 1.3 /
            // (h50*(hgg*haa + b)/haa), and raising that to 1/a gives the age. The next two lines
            // repeat the same steps for height 7.
            double t130 = System.Math.Pow(-btop * b / (hgg * btop - 1), 1 / a);
            btop = 7.0 / h50 * (haa / (haa * hgg + b));
            double t7 = System.Math.Pow(-btop * b / (hgg * btop - 1), 1 / a);
            // Fixed length 252, with index 0 left at 0, so nt may be at most 249. Perk reads
            // entries up to nt+2, and reads ht[0] as the previous year of age 1.
            double[] ht = new double[252];
            for (int itd = 1; itd <= (nt + 2); itd++)
            {
                // The age is cast to float before it goes into Math.Pow.
                float dblitd = itd; // convert to float
                double rop = h50 * System.Math.Pow(dblitd, a) * (hgg * haa + b) / (haa * (hgg * System.Math.Pow(dblitd, a) + b));
                ht[itd] = rop;
            }
            return Tuple.Create(vattop, ht, t130, t7);
        }


        /// <summary>
        /// Runs the year-by-year model for one ktgr and returns the column-23 value at age 70 (0 if
        /// nt &lt; 70), together with rows 1..nt of the year table. Each pass of the main loop
        /// hands fn, gnd, vhulp, Dunnq, tHulp and the running sums to the next pass, so the years
        /// must be computed in order.
        /// </summary>
        public static System.Tuple<double, double[,]> Perk(double[] c, double h50, int nt, int ktgr, double[] ht, double t130, double t7, System.Collections.Generic.List<int> yearsBetweenThinningListAllYears)
        {
            double e;
            double i;
            double l;
            double m;
            double gg;
            double fnnd;

            double vhulp = 0;
            double Dunnq = 0;
            // Both arrays are used from index 1 in each dimension; row 0 stays zero and acts as
            // the previous year of age 1 in the difference columns.
            double[,] dunningformulae = new double[260, 28];
            double[,] sYT = new double[1260, 28];
            double fad = c[10];
            double dry = 1;
            double ktgrdbl = ktgr;
            // Spacing value tied to ktgr; Dunning inverts it with (s - 10) / 3, so ktgr 3 gives 19
            // and 19 gives 3 back.
            double spnkat = 3 * ktgrdbl + 10;
            double pi = 3.141592653589;
            // This is the starting fnv; ktgr 6 and above start from 60% of it.
            double fnv = c[32];
            if (ktgr >= 6)
            {
                fnv = 0.6 * c[32];
            }
            double fnq = fnv;
            // 107.457 / sqrt(n) pairs with spn = 100 * that / height, and the pair is inverted
            // later as n = (107.457 / x)^2.
            double foqfyne = 107.457 / System.Math.Sqrt(fnq);
            double spb = c[5] + c[6] * System.Math.Pow(7, 1.5) + c[7] * foqfyne;
            // bavat = fnv * pi * (spb/200)^2, the same count-and-diameter relation that dv, dnd
            // and dd invert with 200*sqrt(g/n/pi).
            double bavat = fnv * pi * System.Math.Pow((spb / 200), 2);
            double fn = fnv;
            double fnd = 0;
            double cur = 0;
            double vdSum = 0;
            double gxSum = 0;
            double dv = 0;
            double dnd = 0;
            double dd = 0;
            double gv = 0;
            double gnd = 0;
            double gx = 0;
            double hgv = 0;
            double hnd = 0;
            double vv = 0;
            double vnd = 0;
            double vd = 0;
            double htanov;
            double t;
            double hov;
            double tHulp;
            foqfyne = 107.457 / Math.Sqrt(fnv);
            double toqfyne = 107.457 / Math.Sqrt(fn);


            for (int i1 = 1; i1 <= 251; i1++)
            {
                for (int j1 = 1; j1 <= 27; j1++)
                {
                    sYT[i1, j1] = 0;
                }
            }
            for (int i1 = 1; i1 <= 51; i1++)
            {
                for (int j1 = 1; j1 <= 26; j1++)
                {
                    dunningformulae[i1, j1] = 0;
                }
            }

            // tHulp holds the previous year's ktgr-scale value, which is passed to Dunning as both
            // the current and the old value.
            tHulp = ktgrdbl;
            double tNew = ktgrdbl;
            // Row 1 is pre-filled here, but the first loop pass rewrites it.
            int iage = 1;
            t = 1.0;
            htanov = ht[iage];
            hov = 0;
            sYT[iage, 1] = t;
            sYT[iage, 2] = htanov;
            sYT[iage, 3] = hov;
            sYT[iage, 5] = (10745.7 / (htanov * Math.Sqrt(fn)));
            sYT[iage, 6] = fnv;
            sYT[iage, 9] = (htanov * c[23]);
            sYT[iage, 15] = fn;
            sYT[iage, 18] = (htanov * c[23]);
            sYT[iage, 26] = t;

            // Runs to nt+1 so that row nt+1 exists for the centred differences computed for row nt
            // after the loop.
            for (int iage1 = 1; iage1 <= (nt + 1); iage1++)
            {
                htanov = ht[iage1];
                var htanviouYr = htanov;
                double htanovp1 = ht[iage1 + 1];
                var ovlydv = 0.0;
                // This flag drives both Dunning's update and the split steps in the branches
                // below.
                if (yearsBetweenThinningListAllYears[iage1] > 0)
                {
                    ovlydv = 1;
                }
                tNew = tHulp;
                if (ktgr <= 6)
                {
                    // Dunning receives fnv before fnv is reset from fn below, so it sees the
                    // previous pass's value. It returns the updated Dunnq and ktgr-scale value, or
                    // the inputs unchanged while ht is at most 7.
                    var dunningRes = Dunning(c, iage1, ovlydv, spnkat, Dunnq, tNew, tHulp, ht, fnv);
                    Dunnq = dunningRes.Item1;
                    tNew = dunningRes.Item2;
                }
                t = iage1;
                double lm7 = t - t130;
                double ageYrs = t;
                double ageYrsUse = t + 1.0;
                // fnv and gv start each pass as the previous pass's fn and gnd.
                fnv = fn;
                gv = gnd;
                hov = 0;
                // Four regimes by height follow: up to 1.3, up to c[33], the first year above
                // c[33], and all later years.
                if (htanov <= 1.3)
                {
                    dnd = 0;
                    dv = 0;
                    sYT[iage1, 1] = t;
                    sYT[iage1, 2] = htanov;
                    sYT[iage1, 3] = hov;
                    sYT[iage1, 5] = (10745.7 / (htanov * Math.Sqrt(fn)));
                    sYT[iage1, 6] = fnv;
                    sYT[iage1, 9] = (htanov * c[23]);
                    sYT[iage1, 15] = fn;
                    sYT[iage1, 18] = (htanov * c[23]);
                    sYT[iage1, 24] = t;
                    vhulp = 0;
                }
                else if (htanov <= c[33])
                {
                    // (htanov - 1.3)/5.7 equals 1 when htanov is 7, so gv equals bavat at that
                    // height; lower heights scale bavat by that ratio raised to 2*c[4].
                    gv = bavat * Math.Pow((Math.Pow(((htanov - 1.3) / 5.7), c[4])), 2);
                    dv = 200 * Math.Sqrt(gv / fnv / pi);
                    gnd = gv;
                    dnd = dv;
                    vhulp = 0;
                    // gg maps tNew back onto the spacing scale, for example tNew 3 gives gg 19.
                    // fnnd is 1 while gg is at most fad, and drops by c[9]*sqrt(gg - fad) above
                    // it.
                    gg = 3 * tNew + 10;
                    if (gg <= fad)
                    {
                        fnnd = 1;
                    }
                    else
                    {
                        fnnd = 1 - (c[9] * Math.Sqrt(gg - fad));
                    }
                    // In this regime i and e are measured from height 7 and age t7 rather than
                    // from the previous year. The resulting vhulp is kept and feeds gv in the
                    // first year above c[33].
                    i = Math.Pow((htanovp1 - 1.3), c[11]) - Math.Pow(5.7, c[11]);
                    e = Math.Pow(ageYrsUse - t130, c[11]) - Math.Pow((t7 - t130), c[11]);
                    // l blends the height term i and the age term e with weights c[12] and 1 -
                    // c[12], then scales the result by c[8].
                    l = ((c[8]) * ((c[12]) * (i) + (1 - (c[12])) * (e)));
                    vhulp = dry * fnnd * l;
                    if (ovlydv == 1)
                    {
                        fnd = fnv - fn;
                        gx = fnd * pi * Math.Pow((dd / 200), 2);
                        gnd = gv - gx;
                        if (gnd <= 0)
                        {
                            gnd = gv;
                        }
                        dnd = 200 * Math.Sqrt(gnd / fn / pi);
                    }
                    // hnd is floored at c[23]*htanov in this regime and the next one only.
                    hnd = (c[19] + c[20] * t) * Math.Pow(htanov, (c[21] - c[22] * htanov));
                    m = c[23] * htanov;
                    if (hnd <= m)
                    {
                        hnd = m;
                    }
                    hgv = hnd;
                    if (ovlydv == 1)
                    {
                        hgv = c[24] * hnd;
                    }
                    // When fnd is below 0.001, hgv falls back to hnd, even in a flagged year.
                    if (fnd < 0.001)
                    {
                        hgv = hnd;
                    }
                    // The dv/hgv form is tried first for vv and vnd. If it makes vnd exceed vv,
                    // the power form on gv, gnd and htanov, with exponent c[30] + c[31]*(t -
                    // t130), is used instead.
                    vv = fnv * Math.Exp(c[27]) * Math.Pow(dv, c[25]) * Math.Pow(hgv, c[26]) / 1000;
                    vnd = fn * Math.Exp(c[27]) * Math.Pow(dnd, c[25]) * Math.Pow(hnd, c[26]) / 1000;
                    vd = vv - vnd;
                    if (vd < 0)
                    {
                        vv = c[28] * Math.Pow((gv), c[29]) * Math.Pow(htanov, (c[30] + c[31] * lm7));
                        vnd = c[28] * Math.Pow((gnd), c[29]) * Math.Pow(htanov, (c[30] + c[31] * lm7));
                        vd = vv - vnd;
                    }
                }
                else if (htanov > c[33] && ht[iage1 - 1] < c[33])
                {
                    // First year past c[33] whose previous year was below it; for age 1, ht[0] = 0
                    // counts as the previous year. gv becomes bavat plus the vhulp built in the
                    // last pass, and the split values start at zero.
                    gv = bavat + vhulp;
                    gnd = gv;
                    dv = 200 * Math.Sqrt(gv / fnv / pi);
                    dnd = dv;
                    gx = 0;
                    dd = 0;
                    vd = 0;
                    fn = fnv;
                    toqfyne = 107.457 / Math.Sqrt(fn);
                    fnd = 0;
                    gg = 3 * tNew + 10;
                    if (gg <= fad)
                    {
                        fnnd = 1;
                    }
                    else
                    {
                        fnnd = 1 - (c[9] * Math.Sqrt(gg - fad));
                    }
                    // From here on i and e are one-year steps: height from this year to next, and
                    // age from t to t+1.
                    i = Math.Pow(htanovp1 - 1.3, c[11]) - Math.Pow((htanviouYr - 1.3), c[11]);
                    e = Math.Pow(ageYrsUse - t130, c[11]) - Math.Pow(ageYrs - t130, c[11]);
                    l = ((c[8]) * ((c[12]) * (i) + (1 - (c[12])) * (e)));
                    vhulp = dry * fnnd * l;
                    if (ovlydv == 1)
                    {
                        fnd = fnv - fn;
                        gx = fnd * pi * Math.Pow((dd / 200), 2);
                        gnd = gv - gx;
                        if (gnd <= 0)
                        {
                            gnd = gv;
                        }
                        dnd = 200 * Math.Sqrt(gnd / fn / pi);
                    }
                    hnd = (c[19] + c[20] * t) * Math.Pow(htanov, (c[21] - c[22] * htanov));
                    m = c[23] * htanov;
                    if (hnd <= m)
                    {
                        hnd = m;
                    }
                    hgv = hnd;
                    if (ovlydv == 1)
                    {
                        hgv = c[24] * hnd;
                    }
                    if (fnd < 0.001)
                    {
                        hgv = hnd;
                    }
                    vv = fnv * Math.Exp(c[27]) * Math.Pow(dv, c[25]) * Math.Pow(hgv, c[26]) / 1000;
                    vnd = fn * Math.Exp(c[27]) * Math.Pow(dnd, c[25]) * Math.Pow(hnd, c[26]) / 1000;
                    vd = vv - vnd;
                    if (vd < 0)
                    {
                        vv = c[28] * Math.Pow((gv), c[29]) * Math.Pow(htanov, (c[30] + c[31] * lm7));
                        vnd = c[28] * Math.Pow((gnd), c[29]) * Math.Pow(htanov, (c[30] + c[31] * lm7));
                        vd = vv - vnd;
                    }
                }
                else
                {
                    // Later years: gv is the previous remaining gnd plus last pass's vhulp, and
                    // the split values start from no split.
                    gv = gnd + vhulp;
                    gnd = gv;
                    dv = 200 * Math.Sqrt(gv / fnv / pi);
                    gg = 3 * tNew + 10;
                    if (gg <= fad)
                    {
                        fnnd = 1;
                    }
                    else
                    {
                        fnnd = 1 - (c[9] * Math.Sqrt(gg - fad));
                    }
                    i = Math.Pow((htanovp1 - 1.3), c[11]) - Math.Pow((htanviouYr - 1.3), c[11]);
                    e = Math.Pow(ageYrsUse - t130, c[11]) - Math.Pow(ageYrs - t130, c[11]);
                    l = (c[8]) * ((c[12]) * (i) + (1 - (c[12])) * (e));
                    vhulp = dry * fnnd * l;
                    foqfyne = 107.457 / Math.Sqrt(fnv);
                    fn = fnv;
                    fnd = 0;
                    gx = 0;
                    dnd = dv;
                    dd = 0;
                    vnd = vv;
                    vd = 0;
                    if (ovlydv == 1)
                    {
                        // toqfyne = htanov * Dunnq / 100 inverts spn = 100*toqfyne/htanov, and fn
                        // = (107.457/toqfyne)^2 turns it back into a count. For example, Dunnq 20
                        // at htanov 20 gives toqfyne 4 and fn about 721.7.
                        toqfyne = htanov * Dunnq / 100;
                        double qw2 = c[14] + c[15] * h50 + c[16] * (Math.Sqrt(tNew)) + c[17] * t;
                        // dnd = dv * (1 + qw2*(toqfyne/foqfyne - 1)), with c[18] as the weight
                        // once tNew reaches 7; dnd is never allowed below dv.
                        dnd = dv * (qw2 * toqfyne / foqfyne + 1 - qw2);
                        if (tNew >= 7)
                        {
                            dnd = dv * (((c[18]) * toqfyne / foqfyne) + 1 - (c[18]));
                        }
                        if (dnd <= dv)
                        {
                            dnd = dv;
                        }
                        fn = Math.Pow((107.457 / toqfyne), 2);
                        // For ktgr 7 only, a target count above 90% of fnv leaves the year
                        // unsplit.
                        var fnq_fad = 0.9 * fnv;
                        if (fn > fnq_fad && ktgr == 7)
                        {
                            fn = fnv;
                            gnd = gv;
                            dnd = dv;
                            dd = 0;
                            gx = 0;
                            fnd = 0;
                        }
                        else
                        {
                            qw2 = c[14] + c[15] * h50 + c[16] * (Math.Sqrt(tNew)) + c[17] * t;
                            dnd = dv * (qw2 * toqfyne / foqfyne + 1 - qw2);
                            if (tNew >= 7)
                            {
                                dnd = dv * (((c[18]) * toqfyne / foqfyne) + 1 - (c[18]));
                            }
                            if (dnd <= dv)
                            {
                                dnd = dv;
                            }
                            // gnd is rebuilt from fn and dnd, and gx is the rest of gv. dd is set
                            // only when both gx and fnd are positive; otherwise it keeps the 0 set
                            // earlier in this pass.
                            fnd = fnv - fn;
                            gnd = fn * pi * Math.Pow((dnd / 200), 2);
                            gx = gv - gnd;
                            if (gx > 0 && fnd > 0)
                            {
                                dd = 200 * Math.Sqrt(gx / fnd / pi);
                            }
                        }
                    }
                    // There is no floor at c[23]*htanov in this regime, and volumes always use the
                    // power form.
                    hnd = ((c[19]) + (c[20]) * t) * Math.Pow((htanov), ((c[21]) - (c[22]) * htanov));
                    hgv = ((c[24]) * hnd);
                    if (fnd < 0.001)
                    {
                        hgv = hnd;
                    }
                    vv = (c[28]) * Math.Pow((gv), (c[29])) * Math.Pow(htanov, ((c[30]) + (c[31]) * lm7));
                    vnd = (c[28]) * Math.Pow((gnd), (c[29])) * Math.Pow(htanov, ((c[30]) + (c[31]) * lm7));
                    vd = vv - vnd;
                }

                double ddom = 0;
                // spn is recomputed from the pass's final fn, so a flagged year records the value
                // after the split.
                toqfyne = 107.457 / Math.Sqrt(fn);
                double spn = 100 * toqfyne / htanov;
                // vdSum and gxSum accumulate over every pass, and Gtot and Vtot add them to the
                // remaining gnd and vnd.
                vdSum = vdSum + vd;
                gxSum = gxSum + gx;
                double gtot = gnd + gxSum;
                double vtot = vnd + vdSum;

                // These column numbers fix the column order of the table in Hoofd; columns 20..23
                // are filled after the loop.
                sYT[iage1, 1] = t;
                sYT[iage1, 2] = htanov;
                sYT[iage1, 3] = hov;
                sYT[iage1, 4] = ddom;
                sYT[iage1, 5] = spn;
                sYT[iage1, 6] = fnv;
                sYT[iage1, 7] = gv;
                sYT[iage1, 8] = dv;
                sYT[iage1, 9] = hgv;
                sYT[iage1, 10] = vv;
                sYT[iage1, 11] = fnd;
                sYT[iage1, 12] = gx;
                sYT[iage1, 13] = dd;
                sYT[iage1, 14] = vd;
                sYT[iage1, 15] = fn;
                sYT[iage1, 16] = gnd;
                sYT[iage1, 17] = dnd;
                sYT[iage1, 18] = hnd;
                sYT[iage1, 19] = vnd;
                sYT[iage1, 25] = gtot;
                sYT[iage1, 26] = vtot;
                sYT[iage1, 24] = t;
                sYT[iage1, 27] = vhulp;
                // Carried into the next pass as Dunning's old value.
                tHulp = tNew;
            }

            cur = 0;

            for (int atel = 1; atel <= nt; atel++)
            {
                t = atel;
                // Centred differences of Gtot and Vtot over the neighbouring years, plus per-year
                // means total/t. For example, Vtot 500 at age 69 and 520 at age 71 give 10 for age
                // 70. For age 1 the lower neighbour is the zero row 0.
                sYT[atel, 20] = (sYT[atel + 1, 25] - sYT[atel - 1, 25]) / 2;
                sYT[atel, 21] = sYT[atel, 25] / t;
                sYT[atel, 22] = (sYT[atel + 1, 26] - sYT[atel - 1, 26]) / 2;
                sYT[atel, 23] = sYT[atel, 26] / t;
                // cur stays 0 unless nt reaches 70.
                if (t == 70)
                {
                    cur = sYT[atel, 23];
                }
            }

            // Copies rows 1..nt into the 260-row array that is returned, so nt must stay below
            // 260.
            for (int itd = 1; itd <= nt; itd++)
            {
                for (int jtd = 1; jtd <= 27; jtd++)
                {
                    dunningformulae[itd, jtd] = sYT[itd, jtd];
                }
            }

            return Tuple.Create(cur, dunningformulae);
        }

        /// <summary>
        /// Updates the spacing target spern and the ktgr-scale value for year i, and changes
        /// nothing while ht[i] is at most 7. Above 7, kpr 1 recomputes the target; kpr 0 resets the
        /// ktgr-scale value to tgrold and passes spern through unchanged.
        /// </summary>
        public static System.Tuple<double, double> Dunning(double[] c, int i, double kpr, double sper, double spern,
            double tgrnew, double tgrold, double[] ht, double fnv)
        {
            double tgrn;  // Temporary
            double foqfyne = 107.457 / System.Math.Sqrt(fnv);
            // The current value on the same scale, 100*107.457/(sqrt(fnv)*ht[i]).
            double qdm = 100 * foqfyne / ht[i];
            if ((ht[i] > 7) && (kpr == 1))
            {
                // Up to year 50 the target is the larger of qdm and sper; after year 50 it is sper
                // plus c[13] for each year beyond 50.
                if (i <= 50 && qdm >= sper)
                {
                    spern = qdm;
                }
                else if (i <= 50 && qdm < sper)
                {
                    spern = sper;
                }
                else if (i > 50)
                {
                    spern = sper + c[13] * (i - 50);
                }
                // gg is the count whose qdm would equal spern. It is clamped to fnv first and then
                // raised to at least 80, and spern is recomputed from the clamped count, so the 80
                // bound wins when fnv is below 80.
                double gg = System.Math.Pow((10745.7 / spern / ht[i]), 2);
                if (gg > fnv)
                {
                    gg = fnv;
                    double ff = 107.457 / System.Math.Sqrt(gg);
                    spern = 100 * ff / ht[i];
                }
                if (gg < 80)
                {
                    gg = 80;
                    double gff = 107.457 / System.Math.Sqrt(gg);
                    spern = 100 * gff / ht[i];
                }
                // This inverts 3*ktgr + 10, so spern 19 gives 3.
                tgrn = (spern - 10) / 3;
                tgrnew = tgrn;
            }
            else if ((ht[i] > 7) && (kpr == 0))
            {
                tgrnew = tgrold;
            }
            return Tuple.Create(spern, tgrnew);

        }
    }
}
