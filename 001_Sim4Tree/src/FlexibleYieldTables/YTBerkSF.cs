/*
 * Builds a yield table for one height class and one fixed ktgr of 4. Hoofd looks up a height at
 * age 50 in h50 by nb, and Htopt turns that height into a yearly top-height curve plus the ages at
 * which the curve reaches 1.3 m and 7 m. Perk steps the stand forward one year at a time,
 * computing stems, basal area, diameter, height and volume before and after thinning. When ktgr is
 * at most 6, Perk asks Dunning each year for the target relative spacing, then derives yearly
 * increments. Hoofd copies only the rows of thinning years into a DataTable. The coefficient
 * vector c is shared by all methods, and yearsBetweenThinningListAllYears is indexed by age, so it
 * needs at least nt+2 entries.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace FlexibleYieldTables
{
    public class YTBerkSF
    {
        public static DataTable Hoofd(int nb, int nt,List<int> yearsBetweenThinningListAllYears)
        {
            double mms_id = 200;

            // Coefficient vector read by index in Htopt, Perk and Dunning; index 0 is unused.
            // c[32] is Perk's starting fnv and c[33] is the height boundary between Perk's
            // juvenile and later branches.
            double[] c = { 0,1.3197868,1065.6372072,16.4603389,0.7913983,5.7658959,0,0,1.3952287,0.0541752,19.4648395,
                0.5623588,0.4383531,0.0955607,0.2417788,0,0,0,0.2417788,1.1265511,0.0003495,0.8382756,-0.0042439,0.8,0.9928645,
                1.54291,1.24235,-2.66506,0.8452046,0.9552705,0.7921849,0,5000,7};

                // Heights at age 50, selected by nb; only indices 1..5 hold nonzero heights, and a
                // height of 0 would make Htopt divide by zero.
                double[] h50 = { 0, 23.2, 20.4, 17.6, 14.8, 12, 0, 0, 0 };
            
            DataTable dt = new DataTable();

            dt.Clear();
            // Row values are added by position, so this column order must match the order of
            // values in the Rows.Add call below.
            dt.Columns.Add("mms_id");
            dt.Columns.Add("kbon");
            dt.Columns.Add("ktgr");
            dt.Columns.Add("iage");
            dt.Columns.Add("htop");
            dt.Columns.Add("hdom");
            dt.Columns.Add("ddom");
            dt.Columns.Add("spn");
            dt.Columns.Add("fnv");
            dt.Columns.Add("gv");
            dt.Columns.Add("dv");
            dt.Columns.Add("hgv");
            dt.Columns.Add("vv"); 
            dt.Columns.Add("fnd");
            dt.Columns.Add("gx");
            dt.Columns.Add("dd");
            dt.Columns.Add("vd");
            dt.Columns.Add("fnnd");
            dt.Columns.Add("gnd");
            dt.Columns.Add("dnd");
            dt.Columns.Add("hnd");
            dt.Columns.Add("vnd");
            dt.Columns.Add("icg");
            dt.Columns.Add("img");
            dt.Columns.Add("icv");
            dt.Columns.Add("imv");
            dt.Columns.Add("t");
            dt.Columns.Add("Gtot");
            dt.Columns.Add("Vtot");
            dt.Columns.Add("deltaD");



            // Runs once with i = 4; that value reaches Perk as ktgr, giving a target relative
            // spacing of 3*4+10 = 22 there.
            for (int i = 4; i <= 4; i++)
            {
                for (int j = nb; j <= nb; j++)
                {
                    double ht25 = h50[j];
                    // Item1 of the result (the asymptotic height) is not read here; only the curve
                    // and the ages at 1.3 m and 7 m are passed on to Perk.
                    Tuple<double, double[], double, double> ht = Htopt(c, nt, ht25);

                    double[] ht2 = ht.Item2;
                    double t1 = ht.Item3;
                    double t2 = ht.Item4;
                    
                    Tuple<double, double[,]> tupletResult = Perk(c, ht25, nt, i, ht2, t1, t2, yearsBetweenThinningListAllYears);
                    
                    double[,] tuppvHt = tupletResult.Item2;

                    mms_id = mms_id + 1;
                    // Row k of Perk's array holds age k; rows 1..nt are filled.
                    for (int k = 1; k <= nt; k++)
                    {
                        // The local names do not follow the column meanings: Perk column n lands
                        // in table column n+3 (for example Perk column 9, hr, goes to "hgv").
                        double a = tuppvHt[k, 1];
                        double b = tuppvHt[k, 2];
                        double c2 = tuppvHt[k, 3];
                        double d = tuppvHt[k, 4];
                        double e = tuppvHt[k, 5];
                        double f = tuppvHt[k, 6];
                        double g = tuppvHt[k, 7];
                        double h = tuppvHt[k, 8];
                        double imk = tuppvHt[k, 9];
                        double j2 = tuppvHt[k, 10];
                        double dv = tuppvHt[k, 11];
                        double dd = tuppvHt[k, 12];
                        double dndt = tuppvHt[k, 13];
                        double vndt = tuppvHt[k, 14];
                        double gv = tuppvHt[k, 15];
                        double gd = tuppvHt[k, 16];
                        double dnd = tuppvHt[k, 17];
                        double ic = tuppvHt[k, 18];
                        double mm = tuppvHt[k, 19];
                        double vcv = tuppvHt[k, 20];
                        double vcd = tuppvHt[k, 21];
                        double dvcv = tuppvHt[k, 22];
                        double dvcd = tuppvHt[k, 23];
                        double t = tuppvHt[k, 24];
                        double gtot = tuppvHt[k, 25];
                        double vtot = tuppvHt[k, 26];
                        double dt2 = tuppvHt[k, 27];

                        // Only years flagged in the list (value > 0) become rows, so the table
                        // lists thinning years only.
                        if (yearsBetweenThinningListAllYears[k] > 0)
                        {
                            dt.Rows.Add(new object[] { 24, j, i, a, Math.Round(b, 1), Math.Round(c2, 1), Math.Round(d, 1), Math.Round(e, 1), Math.Round(f, 0), Math.Round(g, 1), Math.Round(h, 1),
                              Math.Round(imk, 1), Math.Round(j2, 0), Math.Round(dv, 0), Math.Round(dd, 1), Math.Round(dndt, 1), Math.Round(vndt, 0), Math.Round(gv, 0), Math.Round(gd, 1),
                              Math.Round(dnd, 1), Math.Round(ic, 1), Math.Round(mm), Math.Round(vcv, 2), Math.Round(vcd, 2), Math.Round(dvcv, 1), Math.Round(dvcd, 1), Math.Round(t, 0), Math.Round(gtot, 1), Math.Round(vtot, 0), Math.Round(dt2, 2)});
                        
                        }
                    }
                }
            }

            return dt;
            
        }


        /// <summary>
        /// Fits a height-age curve through h50 at age 50; the array result is filled from index 1
        /// to nt+2, because Perk reads ht[j+1] for j up to nt+1.
        /// </summary>
        public static Tuple<double, double[], double, double> Htopt(double[] c, int nt, double h50)
        {
            double c2 = c[1];
            double c3 = c[2];
            double c4 = c[3];

            double dd25 = Math.Pow(50, c2);
            // h is the positive root of h^2 - 2(h50-c4)h - 2*c3*h50/dd25 = 0.
            double  h = h50 - c4 + Math.Sqrt(Math.Pow((h50 - c4), 2) + 2 * c3 * h50 / dd25);
            // Limit of the curve below as t grows without bound, since t^c2 dominates both
            // numerator and denominator.
            double  htstar = h50 * (h * dd25 + c3) / (h * dd25);
            // pp1 rearranges the curve so that t^c2 = -pp1*c3/(h*pp1-1) gives the age at which
            // height equals 1.3; the same is repeated with 7 for t2.
            double pp1 = 1.3 / h50 * (dd25 / (dd25 * h + c3));
            double t1 = Math.Pow(-pp1 * c3 / (h * pp1 - 1), 1 / c2);
            pp1 = 7 / h50 * (dd25 / (dd25 * h + c3));
            double t2 = Math.Pow(-pp1 * c3 / (h * pp1 - 1), 1 / c2);
            // Size 252 limits nt+2 to 251, so nt must not exceed 249.
            double[] hoogteTs = new double[252];
            
            for (int i = 1; i <= nt+2; i++)
            {
                float t = i;
                // At t = 50, t^c2 equals dd25, so the expression reduces to exactly h50.
                double h2 = h50 * Math.Pow(t, c2) * (h * dd25 + c3) / (dd25 * (h * Math.Pow(t, c2) + c3));
                hoogteTs[i] = h2;
            }

            return new Tuple<double, double[], double, double>(htstar, hoogteTs, t1, t2);

        }



        //Uitvoer tabellen
        public static Tuple<double, double[,]> Perk(double[] c, double h50, int nt, int ktgr, double[] ht, double t130, double t7, List<int> yearsBetweenThinningListAllYears)               
        {
            // Perk simulates ages 1..nt+1 using the height curve ht, t130 and t7 from Htopt, and
            // the thinning flags. Each year's state is written to row j of tafel, increments are
            // derived afterwards, and rows 1..nt are returned together with the mean volume
            // increment at age 50.
            double let1, pp, hInc, ageInc, kl, xp;
            double gInc = 0;
            double spern = 0;
            double[,] opvhtg = new double[260, 28];
            double[,] tafel = new double[1260, 28];

            double xx = c[10];
            double dd1 = 1;
            double dgn = ktgr;
            // Target relative spacing; Dunning inverts it with (spern-10)/3 to get tgrnew.
            double sper = 3 * dgn + 10;
            double pi = 3.141592653589;
            double fnv = c[32];

            // For ktgr of 6 or more, the stand starts with 60% of c[32].
            if (ktgr >= 6)
            { fnv = 0.6 * c[32]; }

            double ar1 = c[5];
            // Basal area of fnv stems of diameter c[5] (d in cm, hence /200); the juvenile formula
            // reaches this value at htop = 7.
            double gd1 = fnv * pi * Math.Pow(ar1 / 200, 2);

            double fnnd = fnv;
            double fnd = 0;
            double vdSum = 0;
            double gdSum = 0;
            double dv = 0;
            double dr = 0;
            double dnd = 0;
            double gv = 0;
            double gr = 0;
            double gnd = 0;
            double hr = 0;
            double hgv = 0;
            double vv = 0;
            double vr = 0;
            double vd = 0;
            double spNew = 0;
            double spOld = 0;

            for (int j = 1; j <= 251; j++)
            {
                for (int k = 1; k <= 27; k++)
                {
                    tafel[j, k] = 0;
                }
            }

            for (int k = 1; k <= 51; k++)
            {
                for (int j = 1; j <= 26; j++)
                {
                    opvhtg[k, j] = 0;
                }
            }

            double tgrold = dgn;
            double tgrnew = dgn;

            // The loop runs to nt+1 so that the central differences below have a row nt+1.
            for (int j = 1; j <= nt + 1; j++)
            {
                double htop = ht[j];
                double h1 = htop;
                double h2 = ht[j + 1];
                double kpr = 0;
                if (yearsBetweenThinningListAllYears[j] > 0)
                {
                    kpr = 1;
                }

                tgrnew = tgrold;
                // Dunning is only called for ktgr up to 6; above that, spern stays 0 and tgrnew
                // keeps its starting value.
                if (ktgr <= 6)
                {
                    Tuple<double, double> dunning = Dunning(c, j, kpr, sper, spern, tgrnew, tgrold, ht, fnv);
                    spern = dunning.Item1;
                    tgrnew = dunning.Item2;
                }

                double iage = j;
                double ageBh = iage - t130;
                double t1 = iage;
                double t2 = iage + 1;
                // The stems and basal area left after last year's thinning become this year's
                // starting values.
                fnv = fnnd;
                gv = gr;
                double hdom = 0;

                // Below 1.3 m, nothing is computed; gInc is reset so later branches do not inherit
                // a stale increment.
                if (htop <= 1.3)
                {
                    dr = 0;
                    dv = 0;
                    gInc = 0;
                }
                else if (htop <= c[33])
                {
                    // Worked example: htop = 4.15 gives (2.85/5.7) = 0.5, and 0.5^(2*0.7914) ≈
                    // 0.334, so gv ≈ 0.334*gd1; at htop = 7 the ratio is 1 and gv = gd1.
                    gv = gd1 * Math.Pow(Math.Pow((htop - 1.3) / 5.7, c[4]), 2);
                    dv = 200 * Math.Sqrt(gv / fnv / pi);
                    gr = gv;
                    dr = dv;

                    let1 = 3 * tgrnew + 10;
                    // pp reduces growth once let1 exceeds xx; for let1 = 22, 1 -
                    // 0.0541752*sqrt(22-19.4648) ≈ 0.914.
                    if (let1 <= xx)
                    { pp = 1; }
                    else
                    { pp = 1 - c[9] * Math.Sqrt(let1 - xx); }

                    // Measured from the 7 m point (5.7 above 1.3, age t7), so gInc is the
                    // cumulative growth since 7 m; the crossing branch adds it to gd1.
                    hInc = Math.Pow(h2 - 1.3, c[11]) - Math.Pow(5.7, c[11]);
                    ageInc = Math.Pow(t2 - t130, c[11]) - Math.Pow(t7 - t130, c[11]);
                    kl = c[8] * (c[12] * hInc + (1 - c[12]) * ageInc);
                    gInc = dd1 * pp * kl * Math.Sqrt(h50);

                    if (kpr == 1)
                    {
                        // fnv was just set from fnnd, so fnd is 0 here and gr, dr end up equal to
                        // gv, dv.
                        fnd = fnv - fnnd;
                        gnd = fnd * pi * Math.Pow(dnd / 200, 2);
                        gr = gv - gnd;
                        if (gr <= 0)
                        { gr = gv; }
                        dr = 200 * Math.Sqrt(gr / fnnd / pi);
                    }

                    // Height of the mean stem, floored at c[23]*htop.
                    hgv = (c[19] + c[20] * iage) * Math.Pow(htop, c[21] - c[22] * htop);
                    xp = c[23] * htop;
                    if (hgv <= xp)
                    { hgv = xp; }
                    hr = hgv;
                    if (kpr == 1)
                    { hr = c[24] * hgv; }
                    if (fnd < 0.001)
                    { hr = hgv; }

                    // Stem-based volume; if it yields negative removal, both volumes are
                    // recomputed with the basal-area formula.
                    vv = fnv * Math.Exp(c[27]) * Math.Pow(dv, c[25]) * Math.Pow(hr, c[26]) / 1000;
                    vr = fnnd * Math.Exp(c[27]) * Math.Pow(dr, c[25]) * Math.Pow(hgv, c[26]) / 1000;
                    vd = vv - vr;
                    if (vd < 0)
                    {
                        vv = c[28] * Math.Pow(gv, c[29]) * Math.Pow(htop, c[30] + c[31] * ageBh);
                        vr = c[28] * Math.Pow(gr, c[29]) * Math.Pow(htop, c[30] + c[31] * ageBh);
                        vd = vv - vr;
                    }
                }
                else if (htop > c[33] && ht[j - 1] < c[33])
                {
                    // First year above c[33] (for j = 1, ht[0] is 0): basal area is gd1 plus the
                    // previous year's cumulative gInc.
                    gv = gd1 + gInc;
                    gr = gv;
                    dv = 200 * Math.Sqrt(gv / fnv / pi);
                    dr = dv;
                    gnd = 0;
                    dnd = 0;
                    vd = 0;
                    fnnd = fnv;
                    spNew = 107.457 / Math.Sqrt(fnnd);
                    fnd = 0;

                    let1 = 3 * tgrnew + 10;
                    if (let1 <= xx)
                    { pp = 1; }
                    else
                    { pp = 1 - c[9] * Math.Sqrt(let1 - xx); }

                    // From here on, gInc is a one-year increment between this age/height and the
                    // next.
                    hInc = Math.Pow(h2 - 1.3, c[11]) - Math.Pow(h1 - 1.3, c[11]);
                    ageInc = Math.Pow(t2 - t130, c[11]) - Math.Pow(t1 - t130, c[11]);
                    kl = c[8] * (c[12] * hInc + (1 - c[12]) * ageInc);
                    gInc = dd1 * pp * kl * Math.Sqrt(h50);

                    if (kpr == 1)
                    {
                        fnd = fnv - fnnd;
                        gnd = fnd * pi * Math.Pow(dnd / 200, 2);
                        gr = gv - gnd;
                        if (gr <= 0)
                        { gr = gv; }
                        dr = 200 * Math.Sqrt(gr / fnnd / pi);
                    }

                    hgv = (c[19] + c[20] * iage) * Math.Pow(htop, c[21] - c[22] * htop);
                    xp = c[23] * htop;
                    if (hgv <= xp)
                    { hgv = xp; }
                    hr = hgv;
                    if (kpr == 1)
                    { hr = c[24] * hgv; }
                    if (fnd < 0.001)
                    { hr = hgv; }

                    vv = fnv * Math.Exp(c[27]) * Math.Pow(dv, c[25]) * Math.Pow(hr, c[26]) / 1000;
                    vr = fnnd * Math.Exp(c[27]) * Math.Pow(dr, c[25]) * Math.Pow(hgv, c[26]) / 1000;
                    vd = vv - vr;
                    if (vd < 0)
                    {
                        vv = c[28] * Math.Pow(gv, c[29]) * Math.Pow(htop, c[30] + c[31] * ageBh);
                        vr = c[28] * Math.Pow(gr, c[29]) * Math.Pow(htop, c[30] + c[31] * ageBh);
                        vd = vv - vr;
                    }
                }
                else
                {
                    // gInc here is the value computed last year, because it is recomputed only
                    // afterwards.
                    gv = gr + gInc;
                    gr = gv;
                    dv = 200 * Math.Sqrt(gv / fnv / pi);

                    let1 = 3 * tgrnew + 10;
                    if (let1 <= xx)
                    { pp = 1; }
                    else
                    { pp = 1 - c[9] * Math.Sqrt(let1 - xx); }

                    hInc = Math.Pow(h2 - 1.3, c[11]) - Math.Pow(h1 - 1.3, c[11]);
                    ageInc = Math.Pow(t2 - t130, c[11]) - Math.Pow(t1 - t130, c[11]);
                    kl = c[8] * (c[12] * hInc + (1 - c[12]) * ageInc);
                    gInc = dd1 * pp * kl * Math.Sqrt(h50);

                    // Current spacing from the stems present before thinning.
                    spOld = 107.457 / Math.Sqrt(fnv);
                    fnnd = fnv;
                    fnd = 0;
                    gnd = 0;
                    dr = dv;
                    dnd = 0;
                    vr = vv;
                    vd = 0;

                    if (kpr == 1)
                    {
                        // Converts Dunning's relative spacing back to absolute spacing at the
                        // current top height.
                        spNew = htop * spern / 100;
                        // With Hoofd's vector, c[15], c[16] and c[17] are 0, so cdk equals c[14].
                        double cdk = c[14] + c[15] * h50 + c[16] * Math.Sqrt(tgrnew) + c[17] * iage;
                        // Worked example: spNew/spOld = 1.2 gives dr = dv*(1 + 0.2418*0.2) ≈
                        // 1.048*dv; dr is floored at dv.
                        dr = dv * (cdk * spNew / spOld + 1 - cdk);
                        if (tgrnew >= 7)
                        { dr = dv * (c[18] * spNew / spOld + 1 - c[18]); }
                        if (dr <= dv)
                        { dr = dv; }

                        // Inverse of spacing = 107.457/sqrt(stems).
                        fnnd = Math.Pow(107.457 / spNew, 2);
                        double fnLimit = 0.9 * fnv;

                        // For ktgr 7, a thinning that would remove less than 10% of the stems is
                        // skipped and the stand is kept whole.
                        if (fnnd > fnLimit && ktgr == 7)
                        {
                            fnnd = fnv;
                            gr = gv;
                            dr = dv;
                            dnd = 0;
                            gnd = 0;
                            fnd = 0;
                        }
                        else
                        {
                            cdk = c[14] + c[15] * h50 + c[16] * Math.Sqrt(tgrnew) + c[17] * iage;
                            dr = dv * (cdk * spNew / spOld + 1 - cdk);
                            if (tgrnew >= 7)
                            { dr = dv * (c[18] * spNew / spOld + 1 - c[18]); }
                            if (dr <= dv)
                            { dr = dv; }

                            fnd = fnv - fnnd;
                            // The remaining basal area comes from the remaining stems at diameter
                            // dr; the difference is the removed basal area.
                            gr = fnnd * pi * Math.Pow(dr / 200, 2);
                            gnd = gv - gr;
                            if (gnd > 0 && fnd > 0)
                            {
                                // Mean diameter of the removed stems, computed only when both the
                                // removed area and the removed count are positive.
                                dnd = 200 * Math.Sqrt(gnd / fnd / pi);
                            }
                        }
                    }

                    hgv = (c[19] + c[20] * iage) * Math.Pow(htop, c[21] - c[22] * htop);
                    hr = c[24] * hgv;
                    if (fnd < 0.001)
                    { hr = hgv; }

                    // In this branch, volumes always use the basal-area formula.
                    vv = c[28] * Math.Pow(gv, c[29]) * Math.Pow(htop, c[30] + c[31] * ageBh);
                    vr = c[28] * Math.Pow(gr, c[29]) * Math.Pow(htop, c[30] + c[31] * ageBh);
                    vd = vv - vr;
                }

                double ddom = 0;
                spNew = 107.457 / Math.Sqrt(fnnd);
                // Relative spacing: spacing as a percentage of top height, the same measure
                // Dunning uses.
                double spn = 100 * spNew / htop;
                // Removed basal area and volume accumulate over the years, so gtot and vtot give
                // total production.
                vdSum += vd;
                gdSum += gnd;
                double gtot = gr + gdSum;
                double vtot = vr + vdSum;

                tafel[j, 1] = iage;
                tafel[j, 2] = htop;
                tafel[j, 3] = hdom;
                tafel[j, 4] = ddom;
                tafel[j, 5] = spn;
                tafel[j, 6] = fnv;
                tafel[j, 7] = gv;
                tafel[j, 8] = dv;
                tafel[j, 9] = hr;
                tafel[j, 10] = vv;
                tafel[j, 11] = fnd;
                tafel[j, 12] = gnd;
                tafel[j, 13] = dnd;
                tafel[j, 14] = vd;
                tafel[j, 15] = fnnd;
                tafel[j, 16] = gr;
                tafel[j, 17] = dr;
                tafel[j, 18] = hgv;
                tafel[j, 19] = vr;
                tafel[j, 25] = gtot;
                tafel[j, 26] = vtot;
                // Column 24 repeats the age; column 27 keeps the increment to be applied next
                // year.
                tafel[j, 24] = iage;
                tafel[j, 27] = gInc;

                tgrold = tgrnew;
            }

            //Lopende en gemiddelde bijgroei
            double imv50 = 0;
            for (int k = 1; k <= nt; k++)
            {
                double iage = k;
                // Central differences give current annual increments; at k = 1, row 0 is all
                // zeros, so the result is row 2 divided by 2.
                tafel[k, 20] = (tafel[k + 1, 25] - tafel[k - 1, 25]) / 2;
                tafel[k, 21] = tafel[k, 25] / iage;
                tafel[k, 22] = (tafel[k + 1, 26] - tafel[k - 1, 26]) / 2;
                tafel[k, 23] = tafel[k, 26] / iage;
                // imv50 stays 0 when nt is below 50.
                if (iage == 50)
                {
                    imv50 = tafel[k, 23];
                }
            }

            for (int k = 1; k <= nt; k++)
            {
                // Only columns 1..27 are copied into the output array.
                for (int l = 1; l <= 27; l++)
                {
                    opvhtg[k, l] = tafel[k, l];
                }
            }

            return new Tuple<double, double[,]>(imv50, opvhtg);

        }

        
        /// <summary>
        /// Returns the relative spacing spern and the matching tgrnew for year i, where ht is the
        /// height curve indexed by age; before 7 m it sets spern from sper or from the current
        /// spacing, and in thinning years above 7 m it picks a target and clamps the implied stem
        /// count.
        /// </summary>
        public static Tuple<double, double> Dunning(double[] c, int i,double kpr, double sper, double spern, double tgrnew,double tgrold, double[] ht, double fnv)
        {
            double sp1 = 107.457 / Math.Sqrt(fnv);
            // Current relative spacing: spacing as a percentage of height.
            double sp2 = 100 * sp1 / ht[i];

            // Both this year and next below 7 m: use the target spacing.
            if (ht[i] < 7 && ht[i + 1] < 7)
            {
                spern = sper;
            }
            // Crossing 7 m next year: adopt the spacing the stand already has.
            if (ht[i] < 7 && ht[i + 1] >= 7 )
            {
                spern = sp2;
            }
            tgrnew = (spern - 10) / 3;


            // When ht[i] is exactly 7, neither branch applies and the tgrnew computed above
            // stands.
            if (ht[i] > 7 && kpr == 1)
            {
                // Up to age 50, spern is the larger of the current and target spacing; for
                // example, with sper 22, sp2 = 25 keeps 25 and sp2 = 18 gives 22.
                if (i <= 50 && sp2 >= sper)
                {
                    spern = sp2;
                }
                else if (i <= 50 && sp2 < sper)
                {
                    spern = sper;
                }
                else if (i>50)
                {
                    // After age 50, the target widens linearly: at age 60, 22 + 0.0955607*10 ≈
                    // 22.96.
                    spern = sper + c[13] * (i - 50);
                }

                // Stem count that would give relative spacing spern at height ht[i] (10745.7 =
                // 100*107.457).
                double fnz2 = Math.Pow(10745.7 / spern / ht[i], 2);
                // A target needing more stems than are present is capped at fnv, and spern is
                // recomputed from it.
                if (fnz2 > fnv)
                {
                    fnz2 = fnv;
                    double sp3 = 107.457 / Math.Sqrt(fnz2);
                    spern = 100 * sp3 / ht[i];
                }
                // Applied after the fnv cap, so the floor of 80 stems wins even if fnv is below
                // 80.
                if (fnz2 < 80)
                {
                    fnz2 = 80;
                    double sp1n = 107.457 / Math.Sqrt(fnz2);
                    spern = 100 * sp1n / ht[i];
                }
                tgrnew = ( spern - 10 ) / 3;

            }
            else if (ht[i] > 7 && kpr == 0 )
            {
                // Non-thinning years above 7 m keep the previous tgrnew, and spern returns
                // unchanged.
                tgrnew = tgrold;
            }

            return new Tuple<double, double>(spern, tgrnew);
        }

    }
}
