/*
 * Builds a yearly growth and thinning table for one stand from a fixed parameter vector. Hoofd
 * picks an age-50 height from hOffset and passes it to Htopt, which fits a height-over-age curve
 * and finds the ages at which height reaches 1.3 and 7. Perk steps through the years along that
 * curve, asking Dunning each year for the target spn and ktgr that drive thinning and the growth
 * reduction. Perk returns a row-per-year matrix whose columns 1–27 match the DataTable columns
 * after the first three, and Hoofd keeps only the years flagged in the thinning list.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace FlexibleYieldTables
{
    public class YTFijnsparSF
    {
        /// <summary>
        /// Returns one table for site class nb over nt years; the list is indexed by year from 1
        /// and needs at least nt+2 entries, because Perk reads it up to index nt+1.
        /// </summary>
        public static DataTable Hoofd(int nb, int nt, List<int> yearsBetweenThinningListAllYears)
        {
            double BonitA = 200;
            // Read 1-based by Htopt and Perk (index 0 is not read); in Perk c[44] = 5000 seeds the
            // stem count, c[45] = 7 is the height threshold and c[46] = 0.8 is the floor ratio for
            // the cm and cl heights.
            double[] par = { 0, 1.7858753, 2181.7777369, 29.2173181, 3.845471, 0.148559, 7.2516678, 120.4952596, 40.4054428, 0.0936135, 14.2873893, 0.3884765, 0.0536575, 10.9979202, 0.425425, 0.0742458, 5.1279158, 1.5644403, 0.0616198, 0.0, 0.6709309, 0.0, -0.1894587, 0.0, 0.0068872, 0.9934647, 6.1163245, 0.3880067, 60, 1.722515, 0.0520899, 1.3493317, 0.702044, 0.0005015, 1.1073394, 0.0012134, 0.9931394, 1.75055, 1.10897, -2.8610957, 0.7419436, 1.0031808, 0.8407194, 0, 5000, 7, 0.8 };
            // nb indexes this array to get the age-50 height; only entries 1–5 are nonzero.
            double[] hOffset = { 0, 24.2, 21.2, 18.2, 15.2, 12.2, 0, 0, 0 };
            int m; 
            int k; 
            int n; 
            double t130, t7, h50;

            DataTable dataTable; 
            dataTable = new DataTable();
            dataTable.Clear();
            // After mms_id, kbon and ktgr, the columns follow r[k, 1..27] in order.
            dataTable.Columns.Add("mms_id"); // dim= 0
            dataTable.Columns.Add("kbon"); // dim= 1
            dataTable.Columns.Add("ktgr"); // dim= 2
            dataTable.Columns.Add("iage");// dim= 3
            dataTable.Columns.Add("htop");// dim= 4 
            dataTable.Columns.Add("hdom");// dim= 5 
            dataTable.Columns.Add("ddom");// dim= 6 
            dataTable.Columns.Add("spn");// dim= 7
            dataTable.Columns.Add("fnv");// dim= 8
            dataTable.Columns.Add("gv");// dim= 9
            dataTable.Columns.Add("dv");// dim= 10  
            dataTable.Columns.Add("hgv");// dim= 11
            dataTable.Columns.Add("vv");// dim= 12
            dataTable.Columns.Add("fnd");// dim= 13
            dataTable.Columns.Add("gx");// dim= 14
            dataTable.Columns.Add("dd");// dim= 15
            dataTable.Columns.Add("vd");// dim= 16
            dataTable.Columns.Add("fnnd");// dim= 17
            dataTable.Columns.Add("gnd");// dim= 18
            dataTable.Columns.Add("dnd"); // dim= 19
            dataTable.Columns.Add("hnd");// dim= 20
            dataTable.Columns.Add("vnd");// dim= 21 
            dataTable.Columns.Add("icg");// dim= 22
            dataTable.Columns.Add("img");// dim= 23
            dataTable.Columns.Add("icv");// dim= 24
            dataTable.Columns.Add("imv");// dim= 25
            dataTable.Columns.Add("t");// dim= 26
            dataTable.Columns.Add("Gtot");// dim= 27
            dataTable.Columns.Add("Vtot");// dim= 28
            dataTable.Columns.Add("deltaD");// dim= 29

            // Both loops run exactly once, with n = 3 as ktgr and m = nb.
            for (n = 3; n <= 3; n++)
                for (m = nb; m <= nb; m++)
                {
                    double t001 = hOffset[m];

                    Tuple<double[], double, double, double> htoptResult = Htopt(par, t001, nt);
                    double[] htOptReturn = htoptResult.Item1;
                    t130 = htoptResult.Item2;
                    t7 = htoptResult.Item3;
                    h50 = htoptResult.Item4;

                    // Only the matrix is used; Item1, the imv value at age 50, is discarded here.
                    Tuple<double, double[,]> perkResult = Perk(par, h50, nt, n, htOptReturn, t130, t7, yearsBetweenThinningListAllYears);
                    double[,] r = perkResult.Item2;

                    BonitA = BonitA + 1;
                    for (k = 1; k <= nt; k++)
                    {
                        double iage = r[k, 1], htop = r[k, 2], hdom = r[k, 3], ddom = r[k, 4], spn = r[k, 5], fnv = r[k, 6], gv = r[k, 7], dv = r[k, 8], hgv = r[k, 9],
                        vv = r[k, 10], fnd = r[k, 11], gx = r[k, 12], dd = r[k, 13], vd = r[k, 14], fnnd = r[k, 15], gnd = r[k, 16], dnd = r[k, 17], hnd = r[k, 18], vnd = r[k, 19],
                        icg = r[k, 20], img = r[k, 21], icv = r[k, 22], imv = r[k, 23], t = r[k, 24], Gtot = r[k, 25], Vtot = r[k, 26], DeltaD = r[k, 27];
                        // A year is written only when the list holds a positive value for it; the
                        // first column is always 24.
                        if (yearsBetweenThinningListAllYears[k] > 0)
                            dataTable.Rows.Add(new Object[] { 24, m, n, iage, Math.Round(htop, 1), Math.Round(hdom, 1), Math.Round(ddom, 1), Math.Round(spn, 1), Math.Round(fnv, 0), Math.Round(gv, 1), Math.Round(dv, 1), Math.Round(hgv, 1), Math.Round(vv, 0), Math.Round(fnd, 0), Math.Round(gx, 1), Math.Round(dd, 1), Math.Round(vd, 0), Math.Round(fnnd, 0), Math.Round(gnd, 1), Math.Round(dnd, 1), Math.Round(hnd, 1), Math.Round(vnd), Math.Round(icg, 2), Math.Round(img, 2), Math.Round(icv, 1), Math.Round(imv, 1), Math.Round(t, 0), Math.Round(Gtot, 1), Math.Round(Vtot, 0), Math.Round(DeltaD, 2) });
                    }
                }

            return dataTable;
        }

        public static Tuple<double[], double, double, double> Htopt(double[] c, double s, int nt)
        {

            double A = c[1];
            double B = c[2];
            double R = c[3];
            double I = Math.Pow(50, A);
            double h50 = s;
            double P = h50 - R + Math.Sqrt(Math.Pow(h50 - R, 2) + 2 * B * h50 / I);
            double p = 1.3 / h50 * (I / (I * P + B));

            // Setting h(t) = 1.3 and solving for x = t^A gives x = p·B / (1 − P·p), with p = (1.3
            // / h50)·I / (I·P + B); then t = x^(1/A). The same is done below for height 7.
            double t130 = Math.Pow(-p * B / (P * p - 1), 1 / A);
            p = 7 / h50 * (I / (I * P + B));

            double t7 = Math.Pow(-p * B / (P * p - 1), 1 / A);
            // Slots 1..nt+2 are filled and slot 0 stays 0, so nt must be at most 249. Perk reads
            // up to ht[nt+2] and, in the first year, ht[0].
            double[] xt = new double[252];

            for (int t = 1; t <= nt + 2; t++)
            {
                float ar = t;
                double ht = h50 * Math.Pow(ar, A) * (P * I + B) / (I * (P * Math.Pow(ar, A) + B));
                xt[t] = ht;
            }

            return new Tuple<double[], double, double, double>(xt, t130, t7, h50);
        } 
        
        /// <summary>
        /// Simulates the stand year by year. Each year sets stems, basal area, diameter, heights
        /// and volume before and after an optional thinning, plus cumulative removals. It then
        /// derives the increment columns and returns rows 1..nt together with imv at age 50.
        /// </summary>
        public static Tuple<double, double[,]> Perk(double[] c, double h50, int nt, int ktgr, double[] ht, double t130, double t7, List<int> yearsBetweenThinningListAllYears)
        {
            double b;
            double e;
            double f = 0;
            double g1; 
            double gi; 
            double gk;
            double gs;
            double i;
            double n = 0;
            // Row = year index dc, column = output field; rows 0 and above nt+1 are never written
            // and stay 0.
            double[,] r = new double[260, 28]; 
            double[,] o = new double[1260, 28]; 

            double v;
            double x;
            double y;
            double ba1 = c[10];
            double bb = c[13];
            double bc = 1;
            double bd = ktgr;
            // bf is the starting spn, linked to ktgr by spn = 3·ktgr + 10 (ktgr = 3 gives 19);
            // Dunning's (spern − 10)/3 inverts it.
            double bf = 3 * bd + 10;

            double pi = 3.141592653589;
            // Initial stem count; with Hoofd's par it is 5000, or 3000 when ktgr is 6 or more.
            double bi = c[44];
            if (ktgr >= 6)
                bi = .6 * c[44];

            double bj = bi;

            // bk is the diameter at height 7: the cf formula below divides by its own value at cw
            // − 1.3 = 5.7, so it returns bk when cw = 7.
            double bk = c[6] + c[7] / Math.Sqrt(bj);
            // Basal area of bi circles with diameter bk/100; the first year above height 7 starts
            // from this value.
            double bl = (bi * pi * Math.Pow(bk / 200, 2));

            double ca = bi;

            double cb = 0;

            double cc = 0;
            double cd = 0;
            double ce = 0;
            double cf = 0;
            double cg = 0;
            double ch = 0;

            double ci = 0;
            double cj = 0;
            double ck = 0;
            double cl = 0;
            double cm = 0;
            double cn = 0;
            double co = 0;
            double cp = 0;
            double cq = 0;

            double cr = 107.457 / Math.Sqrt(bi);
            cq = 107.457 / Math.Sqrt(ca);

            double cs;
            double ct;
            int cu;
            double cv;
            double cw;
            double cx;

            for (int da = 1; da <= 251; da++)
                for (int db = 1; db <= 27; db++)
                    o[da, db] = 0;

            for (int da = 1; da <= 51; da++)
                for (int db = 1; db <= 26; db++)
                    r[da, db] = 0;


            Math.Log10(bi);
            cs = bd;
            ct = bd;
            cu = 1;
            cv = 1;
            cw = ht[cu];
            cx = cw - c[24] * Math.Pow(cw, c[25]);
            o[cu, 1] = cv; 
            o[cu, 2] = cw; 
            o[cu, 3] = cx; 
            o[cu, 5] = 10745.7 / (cw * Math.Sqrt(ca)); 
            o[cu, 6] = bi; 
            o[cu, 9] = cw * c[46]; 
            o[cu, 15] = ca; 
            o[cu, 18] = cw * c[46]; 
            o[cu, 26] = cv; 

            // Runs one year past nt so that row nt+1 exists for the central differences taken
            // after the loop.
            for (int dc = 1; dc <= nt + 1; dc++)
            {
                cw = ht[dc];
                double de = cw;
                double df = ht[dc + 1];
                double dg = 0;
                if (yearsBetweenThinningListAllYears[dc] > 0)
                    dg = 1;

                ct = cs;

                // bi still holds the previous year's stem count here; it is set to ca just below.
                // n carries the spern from year to year.
                Tuple<double, double> dunningResult = Dunning(c, dc, dg, bf, n, ct, cs, ht, bi);

                n = dunningResult.Item1;
                ct = dunningResult.Item2;
                cv = dc;
                // Age since breast height; used in the volume exponent and, when ≤ 0, it zeroes
                // ddom.
                double wf = cv - t130;
                double di = cv;
                double dj = cv + 1;
                bi = ca;
                ci = cj;

                // Blends between cw and the reduced height by stem count, e.g. ca = 175 weights
                // each form 75/150 = 0.5.
                if (ca <= 100)
                    cx = cw;
                else if (ca <= 250)
                    cx = (cw - c[24] * Math.Pow(cw, c[25])) * (ca - 100) / 150 + cw * (250 - ca) / 150;
                else
                    cx = cw - c[24] * Math.Pow(cw, c[25]);

                // Below 1.3 there is no diameter or basal area yet, and f is reset.
                if (cw <= 1.3)
                {
                    cg = 0;
                    cf = 0;
                    o[dc, 1] = cv; 
                    o[dc, 2] = cw; 
                    o[dc, 3] = cx; 
                    o[dc, 5] = 10745.7 / (cw * Math.Sqrt(ca)); 
                    o[dc, 6] = bi; 
                    o[dc, 9] = cw * c[46]; 
                    o[dc, 15] = ca; 
                    o[dc, 18] = cw * c[46]; 
                    o[dc, 24] = cv; 
                    f = 0;

                }
                else if (cw <= c[45])
                {
                    cf = bk * Math.Exp(-c[4] * Math.Exp(-c[5] * (cw - 1.3))) / Math.Exp(-c[4] * Math.Exp(-c[5] * (5.7)));
                    ci = bi * pi * Math.Pow(cf / 200, 2);
                    cj = ci;
                    cg = cf;
                    f = 0;
                    // e scales growth down once spn exceeds ba1, e.g. ct = 3 gives b = 19 and e =
                    // 1 − 0.0936·√(19 − 14.287) ≈ 0.797.
                    b = 3 * ct + 10;
                    if (b <= ba1)
                    {
                        e = 1; 
                    }
                    else
                    {
                        e = 1 - c[9] * Math.Sqrt(b - ba1); 
                    }

                    // The exponent wg shrinks as height approaches bb; from height 7 down it is
                    // held at the value for height 7.
                    double xt = bb - de;
                    if (xt < 0) xt = 0;
                    double wg = c[11] + c[12] * Math.Sqrt(xt);
                    if (de <= 7)
                        wg = c[11] + c[12] * Math.Sqrt(c[13] - 7);
                    // Both terms start from the height-7 point (5.7 above 1.3, age t7), so f is
                    // cumulative rather than yearly.
                    g1 = (Math.Pow(df - 1.3, wg) - Math.Pow((5.7), wg));
                    gk = (Math.Pow(dj - t130, wg) - Math.Pow((t7 - t130), wg));
                    gs = c[8] * (c[14] * g1 + (1 - c[14]) * gk); 

                    f = bc * e * gs; 

                    // Mean height from age and top height, never below c[46]·cw.
                    cm = (c[32] + c[33] * cv) * Math.Pow(cw, (c[34] - c[35] * cw)); 
                    i = c[46] * cw;
                    if (cm <= i)
                        cm = i;
                    cl = cm;
                    if (cb < 0.001)
                        cl = cm;
                    // Volume before (cn) and after (co) from stems, diameter and height. If the
                    // difference is negative, both are recomputed from basal area and height.
                    cn = bi * Math.Exp(c[39]) * Math.Pow(cf, c[37]) * Math.Pow(cl, c[38]) / 1000; 
                    co = ca * Math.Exp(c[39]) * Math.Pow(cg, c[37]) * Math.Pow(cm, c[38]) / 1000; 

                    cp = cn - co;
                    if (cp < 0)
                    {
                        cn = c[40] * Math.Pow(ci, c[41]) * Math.Pow(cw, (c[42] + c[43] * wf)); 
                        co = c[40] * Math.Pow(cj, c[41]) * Math.Pow(cw, (c[42] + c[43] * wf)); 
                        cp = cn - co;
                    }
                }
                else if (cw > c[45] && ht[dc - 1] < c[45])
                {
                    ci = bl + f;
                    cj = ci;
                    cf = 200 * Math.Sqrt(ci / bi / pi);
                    cg = cf;
                    ck = 0;
                    ch = 0;
                    cp = 0;
                    ca = bi;
                    cq = 107.457 / Math.Sqrt(ca);
                    cb = 0;
                    b = 3 * ct + 10;
                    if (b <= ba1)
                    {
                        e = 1;
                    }
                    else
                    {
                        e = 1 - c[9] * Math.Sqrt(b - ba1); 
                    }

                    double xt = bb - de;
                    if (xt < 0) xt = 0;
                    double wg = c[11] + c[12] * Math.Sqrt(xt);
                    if (de <= 7)
                        wg = c[11] + c[12] * Math.Sqrt(c[13] - 7);
                    // From here on, g1 and gk span one year (de to df, age di to dj), so f is a
                    // yearly increment.
                    g1 = (Math.Pow(df - 1.3, wg) - Math.Pow((de - 1.3), wg));
                    gk = (Math.Pow((dj - t130), wg) - Math.Pow((di - t130), wg));

                    gs = c[8] * (c[14] * g1 + (1 - c[14]) * gk); 
                    f = bc * e * gs; 

                    cm = (c[32] + c[33] * cv) * Math.Pow(cw, (c[34] - c[35] * cw)); 
                    i = c[46] * cw;
                    if (cm <= i)
                        cm = i;
                    cl = cm;
                    if (cb < 0.001)
                        cl = cm;
                    cn = bi * Math.Exp(c[39]) * Math.Pow(cf, c[37]) * Math.Pow(cl, c[38]) / 1000; 
                    co = ca * Math.Exp(c[39]) * Math.Pow(cg, c[37]) * Math.Pow(cm, c[38]) / 1000; 

                    cp = cn - co;
                    if (cp < 0)
                    {
                        cn = c[40] * Math.Pow(ci, c[41]) * Math.Pow(cw, (c[42] + c[43] * wf)); 
                        co = c[40] * Math.Pow(cj, c[41]) * Math.Pow(cw, (c[42] + c[43] * wf)); 
                        cp = cn - co;
                    }
                }
                else
                {
                    // Later years: add last year's increment to the remaining basal area, then
                    // apply any thinning.
                    ci = cj + f;
                    cj = ci;
                    cf = 200 * Math.Sqrt(ci / bi / pi);
                    b = 3 * ct + 10;
                    if (b <= ba1)
                        e = 1; 
                    else
                        e = 1 - c[9] * Math.Sqrt(b - ba1); 
                    double xt = bb - de;
                    if (xt < 0) xt = 0;
                    double wg = c[11] + c[12] * Math.Sqrt(xt);
                    if (de <= 7)
                        wg = c[11] + c[12] * Math.Sqrt(c[13] - 7);
                    g1 = (Math.Pow(df - 1.3, wg) - Math.Pow((de - 1.3), wg));
                    gi = (Math.Pow((dj - t130), wg) - Math.Pow((di - t130), wg));
                    gs = c[8] * (c[14] * g1 + (1 - c[14]) * gi); 
                    f = bc * e * gs; 
                    cr = 107.457 / Math.Sqrt(bi);
                    ca = bi;
                    cb = 0;
                    ck = 0;
                    cg = cf;
                    ch = 0;
                    co = cn;
                    cp = 0;
                    // Thinning year: Dunning's spern (n) sets the spacing cq, and the new stem
                    // count follows as ca = (107.457 / cq)².
                    if (dg == 1)
                    {
                        cq = cw * n / 100;
                        double xz = c[20] + c[21] * h50 + c[22] * Math.Sqrt(ct) + c[23] * cv;
                        // Diameter after thinning rises with the ratio of new to old spacing and
                        // is floored at the pre-thinning diameter.
                        cg = cf * (xz * cq / cr + 1 - xz);
                        if (cg <= cf)
                            cg = cf;

                        ca = Math.Pow(107.457 / cq, 2);
                        double yv = .9 * bi;
                        // For ktgr 7, a thinning that would keep more than 90% of the stems is
                        // skipped, and the stand is carried over unchanged.
                        if (ca > yv && ktgr == 7)
                        {
                            ca = bi;
                            cj = ci;
                            cg = cf;
                            ch = 0;
                            ck = 0;
                            cb = 0;

                        }
                        else
                        {
                            xz = c[20] + c[21] * h50 + c[22] * Math.Sqrt(ct) + c[23] * cv;
                            cg = cf * (xz * cq / cr + 1 - xz);
                            if (cg <= cf)
                                cg = cf;

                            // cb, ck and ch describe the removed part: stems, basal area and their
                            // mean diameter. ch is set only when both removals are positive.
                            cb = bi - ca;

                            cj = ca * pi * Math.Pow(cg / 200, 2);
                            ck = ci - cj;
                            if (ck > 0 && cb > 0)
                            {
                                ch = 200 * Math.Sqrt(ck / cb / pi);
                            }
                        }
                    }
                    cm = (c[32] + c[33] * cv) * Math.Pow(cw, (c[34] - c[35] * cw)); 
                    // With removals, cl uses the c[36] factor; without them it equals cm.
                    cl = c[36] * cm;
                    if (cb < 0.001)
                        cl = cm;

                    cn = c[40] * Math.Pow(ci, c[41]) * Math.Pow(cw, (c[42] + c[43] * wf)); 
                    co = c[40] * Math.Pow(cj, c[41]) * Math.Pow(cw, (c[42] + c[43] * wf)); 

                    cp = cn - co;
                }

                // vb exceeds 1 only above 80 stems, so for ca ≤ 80 the sqrt(vb − 1) factor makes
                // yg zero.
                double vb = 1;
                if (ca > 80)
                    vb = ca / 80; 

                double xd = cg / c[28];

                // xd scales the remaining diameter by c[28]; v peaks and then decays as xd grows.
                v = c[26] * Math.Pow(h50, c[27]) * Math.Pow(xd, (c[29] - 1)) * Math.Exp(-Math.Pow(xd, c[29])); 

                double yg = v * (1 - c[30] * ktgr); 
                if (ktgr == 7)
                    yg = v * (1 - c[30] * 7);
                if (ca <= 160)
                    yg *= Math.Sqrt(vb - 1);
                double yh = cg + yg;
                double yi = cg * c[31]; 
                // Banded by height, e.g. cw = 8 gives (2·yi + yh)/3; above 11, x is cg when ca ≤
                // 80 and yh otherwise.
                if (cw <= 1.3 || wf <= 0)
                    x = 0;
                else if (cw <= 7)
                    x = yi;
                else if (cw <= 9)
                    x = (2 * yi + 1 * yh) / 3;
                else if (cw <= 11)
                    x = (1 * yi + 2 * yh) / 3;
                else if (ca <= 80)
                    x = cg;
                else
                    x = yh;

                cq = 107.457 / Math.Sqrt(ca);
                // spn: spacing as a percentage of height.
                y = 100 * cq / cw; 

                // Running totals of removed volume and basal area, added to what remains to give
                // Gtot and Vtot.
                cd = cd + cp;
                ce = ce + ck;
                
                double pk = cj + ce;
                double pl = co + cd;

                o[dc, 1] = cv;
                o[dc, 2] = cw;
                o[dc, 3] = cx;
                o[dc, 4] = x;
                o[dc, 5] = y;
                o[dc, 6] = bi;
                o[dc, 7] = ci;
                o[dc, 8] = cf;
                o[dc, 9] = cl;
                o[dc, 10] = cn;
                o[dc, 11] = cb;
                o[dc, 12] = ck;
                o[dc, 13] = ch;
                o[dc, 14] = cp;
                o[dc, 15] = ca;
                o[dc, 16] = cj;
                o[dc, 17] = cg;
                o[dc, 18] = cm;
                o[dc, 19] = co;
                o[dc, 25] = pk;
                o[dc, 26] = pl;
                o[dc, 24] = cv;
                // f, the last computed basal-area growth, goes to the deltaD column.
                o[dc, 27] = f;

                // This year's ktgr becomes next year's old value for Dunning.
                cs = ct;
            }
            cc = 0;
            // Current increments are central differences over two years, halved. At dz = 1, the
            // row-0 zeros take the place of the previous year.
            for (int dz = 1; dz <= nt; dz++)
            {
                cv = dz;
                o[dz, 20] = (o[dz + 1, 25] - o[dz - 1, 25]) / 2;
                o[dz, 21] = o[dz, 25] / cv;
                o[dz, 22] = (o[dz + 1, 26] - o[dz - 1, 26]) / 2;
                o[dz, 23] = o[dz, 26] / cv;
                // cc stays 0 unless nt reaches 50.
                if (cv == 50)
                    cc = o[dz, 23];
            }
            for (int ea = 1; ea <= nt; ea++)
            {
                for (int ec = 1; ec <= 27; ec++)
                {
                    r[ea, ec] = o[ea, ec];
                }
            }
            return new Tuple<double, double[,]>(cc, r);
        }

        /// <summary>
        /// Returns the spn target (spern) and ktgr for year i. Below height 7 it holds the start
        /// value sper; above 7 in thinning years it follows the stand or a rising schedule;
        /// otherwise it keeps the previous values.
        /// </summary>
        public static Tuple<double, double> Dunning(double[] c, int i, double kpr, double sper, double spern, double tgrnew, double tgrold, double[] ht, double fnv)
        {
            double d1 = 107.457 / Math.Sqrt(fnv);
            // d2 is the current spn for fnv stems at height ht[i].
            double d2 = 100 * d1 / ht[i];
            if (ht[i] < 7 && ht[i + 1] < 7)
                spern = sper;
            if (ht[i] < 7 && ht[i + 1] >= 7)
                spern = d2;
            tgrnew = (spern - 10) / 3;
            // Up to year 50, the target is the larger of d2 and sper.
            if (ht[i] > 7 && kpr == 1)
            {
                if (i <= 50 && d2 >= sper)
                    spern = d2;
                else if (i <= 50 && d2 < sper)
                    spern = sper;
                else if (i > 50)
                    spern = sper + c[15] * (i - 50);
                // Inverts spn = 100·107.457/√N/h to get the stem count; below 80 it is clamped to
                // 80 and spern is recomputed, which happens when spern·ht > √80 ·... i.e. exceeds
                // about 1201.
                double g2 = Math.Pow((10745.7 / spern / ht[i]), 2);
                if (g2 < 80)
                {
                    g2 = 80;
                    double d3 = 107.457 / Math.Sqrt(g2);
                    spern = 100 * d3 / ht[i];
                }
                tgrnew = (spern - 10) / 3;
            }
            else if (ht[i] > 7 && kpr == 0)
                tgrnew = tgrold;
            else
                spern = sper;

            return new Tuple<double, double>(spern, tgrnew);
        }

    }
}
